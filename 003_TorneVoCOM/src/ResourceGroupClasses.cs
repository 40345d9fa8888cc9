/*
 * Declares the .NET view of a set of COM classes for resource groups, employees, fixed assets,
 * daily capacity and their parameter objects, so managed code can create and call them. Each class
 * is marked ComImport with FCanCreate, so `new` creates the COM object registered under the class
 * Guid, and its extern InternalCall methods carry no body: the runtime forwards each call to the
 * matching COM interface. The single-object classes share an XML round trip: To* writes state out,
 * and From* reads it back in. The collection classes add indexed access, Add, enumeration and, in
 * two of them, Remove. ResourceGroupsServiceClass ties these together: parameter objects go into
 * Get and Delete, Add returns one, and GetList returns a collection of them.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid identifies this enum in the type library. The numbers 0 to 6 are what crosses the
    /// COM boundary, so renumbering or reordering members would silently change which value the COM
    /// side receives.
    /// </summary>
    [Guid("08BB3F92-45ED-4018-A61F-E8FCE769E6D3")]
    public enum ResourceDailyCapacityWeekdayEnum
    {
        rdcwFirst = 0,
        rdcwSecond = 1,
        rdcwThird = 2,
        rdcwFourth = 3,
        rdcwFifth = 4,
        rdcwSixth = 5,
        rdcwSeventh = 6,
    }

    /// <summary>
    /// Daily-capacity object. ClassInterface None means no extra class interface is generated, so
    /// calls go through the declared interfaces listed after the colon.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("3D339930-6F4C-44F8-9449-52BFB8653D7E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ResourceDailyCapacityClass : IResourceDailyCapacity, ResourceDailyCapacity
    {
        /// <summary>
        /// The DispId is the identifier that late-bound callers use to reach this member through
        /// IDispatch. Changing it breaks those callers even though early-bound calls still compile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The BStr marshaling turns the returned COM BSTR into a managed string and frees the
        /// native buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// FromXMLFile and FromXMLString mirror ToXMLFile and ToXMLString. One takes a file name
        /// and the other takes the XML text itself, both passed as BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Employee object with the same five-member XML surface and DispId layout as the
    /// daily-capacity class.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A8EDE96E-17E3-4E28-A533-53960D395B17"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ResourceEmployeeClass : IResourceEmployee, ResourceEmployee
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Employee collection. DefaultMember("Item") lets languages with default-member syntax reach
    /// Item without naming it. Implementing IEnumerable lets C# `foreach` walk the items.
    /// </summary>
    [ComImport, Guid("8C8A0013-018F-4EC2-8C8B-3431C6ABCDE8"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class ResourceEmployeesClass : IResourceEmployees, ResourceEmployees, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM "new enumerator" slot, and FRestricted hides it from
        /// browsing tools. The custom marshaler wraps the COM IEnumVARIANT in a managed
        /// IEnumerator, so each step of a foreach calls back into COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 marks the default value member. The index is marshaled as a VARIANT
        /// (UnmanagedType.Struct), so the caller may pass a number or another variant type; the COM
        /// object decides which kinds of index it accepts and what a bad index does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ResourceEmployee Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Add takes no arguments and returns the new element's interface, so the caller fills in
        /// the returned object after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ResourceEmployee Add();
        /// <summary>
        /// The collection serializes to XML but, unlike the single-object classes, has no From*
        /// import member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// Remove takes the same VARIANT index form as Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
    }

    /// <summary>
    /// Fixed-asset object with the same XML round trip and DispIds 1–5 as the employee class.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("B8B78256-2D54-45D7-9999-EE61F92B4BF9"), ClassInterface(ClassInterfaceType.None)]
    public class ResourceFixedAssetClass : IResourceFixedAsset, ResourceFixedAsset
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Fixed-asset collection. Its members, DispIds and enumerator marshaling match the employee
    /// collection one for one, but it is typed to ResourceFixedAsset.
    /// </summary>
    [ComImport, Guid("915B4266-CF56-4DFC-A137-65848F48AA5F"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ResourceFixedAssetsClass : IResourceFixedAssets, ResourceFixedAssets, IEnumerable
    {
        /// <summary>
        /// As in the employee collection, -4 plus the custom marshaler is what makes `foreach` work
        /// over this COM collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ResourceFixedAsset Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ResourceFixedAsset Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
    }

    /// <summary>
    /// Resource group object. Instances are passed to the service's Add and Update and returned by
    /// its Get.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("F4AFD779-2DAB-4C1B-917C-A93518804025"), ClassInterface(ClassInterfaceType.None)]
    public class ResourceGroupClass : IResourceGroup, ResourceGroup
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Selects which empty data object GetDataInterface creates. As with the other enums, the
    /// integer values are what COM receives, so they must stay as they are.
    /// </summary>
    [Guid("FB2ED67C-1DBF-4154-BB9C-7DFE0C6972B0")]
    public enum ResourceGroupsServiceDataInterfaces
    {
        rgsdiResourceGroup = 0,
        rgsdiResourceGroupParamsCollection = 1,
        rgsdiResourceGroupParams = 2,
    }

    /// <summary>
    /// Service entry point for resource groups. Its DispIds jump from 3 to 10, so any new member
    /// must avoid both ranges already in use.
    /// </summary>
    [ComImport, Guid("E0F536A2-2095-445C-8182-3FDF8FF5F833"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class ResourceGroupsServiceClass : IResourceGroupsService, ResourceGroupsService
    {
        /// <summary>
        /// The result is marshaled as IDispatch and surfaces as object. For example, asking for
        /// rgsdiResourceGroupParams (2) needs a cast to ResourceGroupParams. Casting to an
        /// interface the COM object does not implement throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] ResourceGroupsServiceDataInterfaces enumMSDI);
        /// <summary>
        /// Both XML variants also return a bare object, so the same casting applies. The file
        /// variant takes a path, while the string variant takes the XML text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// Get and Delete take a params object, and Add returns one. A params object returned by
        /// Add can therefore be handed straight to Get or Delete later.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ResourceGroup Get([In, MarshalAs(UnmanagedType.Interface)] ResourceGroupParams pIResourceGroupParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ResourceGroupParams Add([In, MarshalAs(UnmanagedType.Interface)] ResourceGroup pIResourceGroup);
        /// <summary>
        /// Update takes the whole group object rather than a params object, so the group itself
        /// must carry whatever the COM side needs to locate the stored entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void Update([In, MarshalAs(UnmanagedType.Interface)] ResourceGroup pIResourceGroup);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Interface)] ResourceGroupParams pIResourceGroupParams);
        /// <summary>
        /// GetList returns a params collection whose items are the ResourceGroupParams type that
        /// Get and Delete accept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ResourceGroupParamsCollection GetList();
    }

    /// <summary>
    /// Params collection. It offers enumeration, Item, Add and XML export, but unlike the employee
    /// and fixed-asset collections it declares no Remove.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("93C48164-174D-40C6-BDDF-0726B8ED09AB"), DefaultMember("Item")]
    public class ResourceGroupParamsCollectionClass : IResourceGroupParamsCollection, ResourceGroupParamsCollection, IEnumerable
    {
        /// <summary>
        /// The enumerator attributes match the other collections, so each element arrives through
        /// the custom marshaler as a ResourceGroupParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ResourceGroupParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ResourceGroupParams Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }

    /// <summary>
    /// Params object for a single resource group. It carries the XML round trip like the other
    /// single-object classes.
    /// </summary>
    [ComImport, Guid("F8CC4C41-5037-49D8-A5AF-BD6A792216C0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class ResourceGroupParamsClass : IResourceGroupParams, ResourceGroupParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// The two values go to COM as 0 and 1, so code that stores or compares them as integers
    /// depends on this numbering.
    /// </summary>
    [Guid("45F31020-0507-462A-BC24-B2E0CD9E2558")]
    public enum ResourceIssueMethodEnum
    {
        rimBackflush = 0,
        rimManual = 1,
    }

    /// <summary>
    /// Resource params object. It has the same five members and DispIds as the other single-object
    /// classes in this file.
    /// </summary>
    [ComImport, Guid("A6465C6E-EA1D-45D6-875F-29096EECE4F9"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class ResourceParamsClass : IResourceParams, ResourceParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }
}
