/*
 * Declares managed bindings for COM classes so .NET code can create them and call them like
 * ordinary objects. Each class carries a CLSID in its Guid and is marked ComImport, so `new` asks
 * COM to create the object. Every method is extern with a runtime implementation, so the CLR
 * forwards each call through the implemented interface to the COM object. Strings cross as BSTRs,
 * indexes as VARIANTs and returned objects as interface pointers. A failing HRESULT surfaces as an
 * exception, because no method uses PreserveSig. The enums are plain integers passed across that
 * boundary, so the order of their members fixes the numbers COM receives.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.Collections;

    [Guid("04A02F02-1211-4507-87DB-DBE6A4807718"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class UserTablesMDClass : IUserTablesMD, UserTablesMD
    {
        /// <summary>
        /// Because ClassInterfaceType.None generates no class interface, these members are reached
        /// through the implemented interfaces. The int result comes straight from the COM method,
        /// and this declaration does nothing with it.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Add();
        /// <summary>
        /// The BStr return marshaling copies the COM-allocated BSTR into a managed string and frees
        /// the BSTR, so the caller owns only the managed copy.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        /// <summary>
        /// This overload finds the record by a string name, whereas UsersClass.GetByKey takes an
        /// int key. Null or unknown names are handled, or rejected, by the COM side.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetByKey([In, MarshalAs(UnmanagedType.BStr)] string TableName);
        /// <summary>
        /// FileName goes in only, so the caller's string is never changed by this call.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// The [In, Out] ref BSTR is passed by reference, and whatever string the COM method leaves
        /// there is copied back into the caller's variable. The argument may therefore hold a
        /// different value after the call.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Remove();
        /// <summary>
        /// Late-bound IDispatch callers invoke members by these DispId numbers, not by name.
        /// Changing a number breaks them even if early-bound calls still compile and run.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Update();
    }

    /// <summary>
    /// Identifies a separate COM class by its own CLSID. Like the others, it exposes no class
    /// interface of its own.
    /// </summary>
    [Guid("A912A61F-CCFA-450D-9B6C-CA22F88D1FE8"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class UserValidValuesClass : IUserValidValues, UserValidValues
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add();
        /// <summary>
        /// LineNum is passed by value with no managed range check, so an out-of-range line number
        /// is handled, if at all, by the COM object.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCurrentLine(int LineNum);
    }

    [Guid("1B0F044E-5955-4426-8CEE-885A8388A8F9"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class UsersClass : IUsers, Users
    {
        /// <summary>
        /// The same method names as in UserTablesMDClass map to different DispIds here. For
        /// example, GetAsXML is 22 here but 9 there, because each interface numbers its members
        /// independently.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Add();
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        /// <summary>
        /// InternalKey is a plain int passed in, unlike the string key used by UserTablesMDClass.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetByKey([In] int InternalKey);
        /// <summary>
        /// Close has its own DispId, 8, and returns an int whose meaning is set by the COM side.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Close();
        /// <summary>
        /// This works like UserTablesMDClass.SaveXML: the file name string may be replaced on
        /// return.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Remove();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Update();
    }

    /// <summary>
    /// With no explicit values, vmct_MasterData is 0 and vmct_Transaction is 1. Inserting or
    /// reordering members changes the integers sent to COM.
    /// </summary>
    [Guid("CA6160BF-4488-4DDB-B174-3D5744232142")]
    public enum VMCommunicationTypeEnum
    {
        vmct_MasterData,
        vmct_Transaction
    }

    /// <summary>
    /// DefaultMember("Item"), together with Item at DispId 0 (DISPID_VALUE), makes Item the default
    /// member for late-bound callers. IEnumerable lets managed code iterate the collection with
    /// foreach.
    /// </summary>
    [Guid("B14A0ADD-D300-42DE-805B-6DF2FDEF77A9"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Item")]
    public class VM_B1ValuesCollectionClass : IVM_B1ValuesCollection, VM_B1ValuesCollection, IEnumerable
    {
        /// <summary>
        /// The new item comes back as a COM interface pointer wrapped in a runtime callable wrapper
        /// typed as VM_B1ValuesData.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VM_B1ValuesData Add();
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. COM hands back an IEnumVARIANT, and
        /// EnumeratorToEnumVariantMarshaler adapts it to IEnumerator, which is what makes foreach
        /// work. FRestricted hides the member from type-library browsers and scripting.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern public virtual IEnumerator GetEnumerator();
        /// <summary>
        /// The index is marshaled as a VARIANT (UnmanagedType.Struct), so any boxed value crosses
        /// unchanged. Which types and ranges are accepted, and what a bad index does, is decided by
        /// the COM object.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VM_B1ValuesData Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// This serializes the whole collection, not a single item. The collection numbers its XML
        /// members 3 to 5, while the data classes use 1 to 5.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        /// <summary>
        /// Returns the schema as a string, again through BSTR marshaling.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }

    /// <summary>
    /// A single data item whose state can be written to XML, or loaded from XML text or a file.
    /// </summary>
    [Guid("D0E0EB60-65E1-4669-937F-D048BC7470B8"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class VM_B1ValuesDataClass : IVM_B1ValuesData, VM_B1ValuesData
    {
        /// <summary>
        /// Loading reads the file on the COM side, which replaces the object's state from it. The
        /// path is passed in only.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// This is the in-memory counterpart of FromXMLFile and takes the XML text itself.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// The data classes give ToXMLFile DispId 1, while the collections give the same name
        /// DispId 3.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
    }

    /// <summary>
    /// This collection matches VM_B1ValuesCollectionClass member for member, with the same DispIds,
    /// but its items are VM_ThirdPartyValuesData.
    /// </summary>
    [Guid("4562DA3E-D741-4B84-BD2B-F93D04AA4853"), ClassInterface(ClassInterfaceType.None), ComImport, DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class VM_ThirdPartyValuesCollectionClass : IVM_ThirdPartyValuesCollection, VM_ThirdPartyValuesCollection, IEnumerable
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VM_ThirdPartyValuesData Add();
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern public virtual IEnumerator GetEnumerator();
        /// <summary>
        /// Item is again the default member, with a VARIANT index, as in the B1 collection.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VM_ThirdPartyValuesData Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }

    /// <summary>
    /// This item type has the same five XML members, with the same DispIds, as
    /// VM_B1ValuesDataClass.
    /// </summary>
    [Guid("35BB72E6-9E65-4944-9A82-FA8DD42517EB"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class VM_ThirdPartyValuesDataClass : IVM_ThirdPartyValuesData, VM_ThirdPartyValuesData
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
    }

    [Guid("C868B9F4-6EC8-4A28-81AF-546DD81B1083"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class ValidValuesMDClass : IValidValuesMD, ValidValuesMD
    {
        /// <summary>
        /// Add returns nothing here, unlike the int-returning Add of the user table classes.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add();
        /// <summary>
        /// Delete has its own DispId, 6, separate from Add and SetCurrentLine.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        /// <summary>
        /// The line number is passed by value, and its range is checked, if at all, only by the COM
        /// object.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCurrentLine(int LineNum);
    }

    /// <summary>
    /// This read-only-shaped collection offers enumeration and indexed access only, with no Add
    /// method.
    /// </summary>
    [Guid("C54F7212-C3DC-4E35-B61C-73E6297F1AD6"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Item")]
    public class ValidValuesClass : IValidValues, ValidValues, IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern public virtual IEnumerator GetEnumerator();
        /// <summary>
        /// Index crosses as a VARIANT, and the element comes back as a ValueMappingValue interface
        /// wrapper… ValidValue interface wrapper.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ValidValue Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }

    /// <summary>
    /// Values follow declaration order: vmcs_Pending 0, vmcs_Error 1, vmcs_Successful 2, vmcs_New
    /// 3, vmcs_Rejected 4. So vmcs_New is 3, not 0, despite its name.
    /// </summary>
    [Guid("B25F9DE1-D2BF-4261-A45B-57AD74B94E0E")]
    public enum VMCommunicationStatusEnum
    {
        vmcs_Pending,
        vmcs_Error,
        vmcs_Successful,
        vmcs_New,
        vmcs_Rejected
    }

    /// <summary>
    /// This class has the same XML member set and DispIds as the other data classes.
    /// ValueMappingCommunicationServiceClass consumes it and returns it.
    /// </summary>
    [Guid("AFFDC53D-49D1-4A4A-8584-352D2A7EF9BE"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ValueMappingCommunicationDataClass : IValueMappingCommunicationData, ValueMappingCommunicationData
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
    }

    /// <summary>
    /// The parameter counterpart to ValueMappingCommunicationDataClass, with identical XML members
    /// and DispIds.
    /// </summary>
    [Guid("B2A09C0A-159B-4FE1-8EC1-EF1FFA49F85D"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ValueMappingCommunicationParamsClass : IValueMappingCommunicationParams, ValueMappingCommunicationParams
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
    }

    /// <summary>
    /// vmcsValueMappingCommunicationData is 0 and vmcsValueMappingCommunicationParams is 1. These
    /// are the values GetDataInterface receives.
    /// </summary>
    [Guid("A2228FFA-AC7C-41FB-8BE5-15CC62889919")]
    public enum ValueMappingCommunicationServiceDataInterfaces
    {
        vmcsValueMappingCommunicationData,
        vmcsValueMappingCommunicationParams
    }

    [Guid("CFDFF4F3-1FBF-47C8-AD2B-1C7F68974610"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ValueMappingCommunicationServiceClass : IValueMappingCommunicationService, ValueMappingCommunicationService
    {
        /// <summary>
        /// Takes a Data interface and returns a Params interface, the opposite direction to
        /// GetVMCommunicationObject.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ValueMappingCommunicationParams AddVMCommunicationObject([In, MarshalAs(UnmanagedType.Interface)] ValueMappingCommunicationData pIValueMappingCommunicationData);
        /// <summary>
        /// The result is marshaled from IDispatch and typed as object, so callers must cast it to
        /// the interface they expect. A cast that the COM object does not support throws
        /// InvalidCastException.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] ValueMappingCommunicationServiceDataInterfaces enumMSDI);
        /// <summary>
        /// Unlike GetDataInterface, this method takes no enum, so which kind of object comes back
        /// is decided on the COM side from the file.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// This is the string counterpart of GetDataInterfaceFromXMLFile and returns an
        /// IDispatch-typed object that likewise needs a cast.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// Takes a Params interface and returns a Data interface, mirroring
        /// AddVMCommunicationObject.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ValueMappingCommunicationData GetVMCommunicationObject([In, MarshalAs(UnmanagedType.Interface)] ValueMappingCommunicationParams pIValueMappingCommunicationParams);
        /// <summary>
        /// Nothing is returned, so a failure reaches the caller only as an exception raised from
        /// the HRESULT.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UpdateVMCommunicationObject([In, MarshalAs(UnmanagedType.Interface)] ValueMappingCommunicationData pIValueMappingCommunicationData);
    }

    /// <summary>
    /// This class has the same XML member set and DispIds as the other data classes, under its own
    /// CLSID.
    /// </summary>
    [Guid("7B747743-0DE9-4282-8FC1-EDFDA65BF255"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ValueMappingParamsClass : IValueMappingParams, ValueMappingParams
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        /// <summary>
        /// ToXMLFile and ToXMLString here use DispIds 1 and 2, matching every other data class.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
    }
}
