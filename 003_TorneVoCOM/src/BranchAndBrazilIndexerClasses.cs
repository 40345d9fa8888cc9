/*
 * Declares managed wrappers for COM coclasses that hold branch records and two kinds of Brazil
 * indexer records. Each record kind has a class that writes and reads XML and a collection class,
 * and branches and beverage indexers also have a service class. Creating any of these classes with
 * new asks COM for the object whose class ID is the class's GUID. Every method here is an extern
 * that forwards to that COM object, so no behavior lives in this code. The signatures chain
 * together: a service's list method returns a collection, whose Item returns params objects, which
 * the service's get and delete methods accept back.
 */
namespace TorneVoCOM
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    /// <summary>
    /// ClassInterface value 0 means no class interface is generated, so callers reach these members
    /// only through the implemented interfaces; TypeLibType value 2 marks the coclass as creatable.
    /// By their signatures, ToXMLString returns the object as text and ToXMLFile writes it to a
    /// path, FromXMLString and FromXMLFile take text or a path in, and GetXMLSchema returns the
    /// schema as a string.
    /// </summary>
    [ComImport, TypeLibType((short) 2), ClassInterface((short) 0), Guid("171C2811-0B09-46D2-B716-50A0FF4CB5AE")]
    public class BranchParamsClass : IBranchParams, BranchParams
    {
        /// <summary>
        /// Late-bound IDispatch callers find each member by its DispId, so renumbering one sends
        /// those calls to a different method; InternalCall tells the runtime the body comes from
        /// the COM object rather than from IL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// DefaultMember together with DispId 0 on Item makes Item the default value member, which
    /// VB-style and scripting callers invoke when they index the collection object itself.
    /// Implementing IEnumerable lets foreach run over the COM collection.
    /// </summary>
    [ClassInterface((short) 0), TypeLibType((short) 2), DefaultMember("Item"), Guid("303AD037-92AA-4508-8FD3-08C4A6D4CFAF"), ComImport]
    public class BranchesParamsClass : IBranchesParams, BranchesParams, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum member: the COM side hands back an IEnumVARIANT,
        /// which the custom marshaler wraps as a .NET IEnumerator, so foreach yields each element
        /// as object and it must be cast. TypeLibFunc value 1 marks the member restricted, hiding
        /// it from scripting browsers.
        /// </summary>
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// vtIndex is marshaled as a VARIANT, so a boxed int 0 arrives as a four-byte integer and a
        /// string as a BSTR; the COM object decides which kinds of index it accepts and whether
        /// numbering starts at 0 or 1.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BranchParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Add takes no arguments and returns the new element as BranchParams, so any settings for
        /// it are made on the returned object rather than passed in.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BranchParams Add();
        /// <summary>
        /// The collection has only outbound XML members and no FromXMLFile or FromXMLString, so
        /// rebuilding one from XML goes through the service's GetDataInterfaceFromXMLFile or
        /// GetDataInterfaceFromXMLString instead.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }

    /// <summary>
    /// The three GetDataInterface members return IDispatch objects typed as object, so callers cast
    /// the result themselves. AddBranch and GetBranchList yield BranchParams values, and those are
    /// what GetBranch and DeleteBranch take back.
    /// </summary>
    [ClassInterface((short) 0), TypeLibType((short) 2), Guid("26C5C696-EC20-43DC-BCD9-010F00F40843"), ComImport]
    public class BranchesServiceClass : IBranchesService, BranchesService
    {
        /// <summary>
        /// enumMSDI crosses to COM as its integer value, and that value selects which kind of data
        /// object comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] BranchesServiceDataInterfaces enumMSDI);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// The DispIds jump from 3 to 10 here; late-bound callers depend on these exact numbers, so
        /// the gap must be kept as is. AddBranch takes a whole Branch and returns the BranchParams
        /// handle for it.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BranchParams AddBranch([In, MarshalAs(UnmanagedType.Interface)] Branch pIBranch);
        /// <summary>
        /// UpdateBranch takes the full Branch, while DeleteBranch and GetBranch take only the
        /// BranchParams handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void UpdateBranch([In, MarshalAs(UnmanagedType.Interface)] Branch pIBranch);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void DeleteBranch([In, MarshalAs(UnmanagedType.Interface)] BranchParams pIBranchParams);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Branch GetBranch([In, MarshalAs(UnmanagedType.Interface)] BranchParams pIBranchParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BranchesParams GetBranchList();
    }

    /// <summary>
    /// Members take the implicit values 0, 1 and 2 in declaration order, and that integer is what
    /// GetDataInterface sends. Inserting or reordering members changes which object the COM server
    /// is asked for.
    /// </summary>
    [Guid("04A9F55C-4328-4862-8C67-9D2185A9947A")]
    public enum BranchesServiceDataInterfaces
    {
        bsBranch,
        bsBranchesParams,
        bsBranchParams
    }

    /// <summary>
    /// Same five XML members and DispIds 1 to 5 as BranchParamsClass, here for a beverage indexer
    /// record.
    /// </summary>
    [ComImport, TypeLibType((short) 2), ClassInterface((short) 0), Guid("EEC2D22B-97A3-4AC4-9823-7DBC2A9A1C53")]
    public class BrazilBeverageIndexerClass : IBrazilBeverageIndexer, BrazilBeverageIndexer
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
    /// Params counterpart of the beverage indexer, with the identical XML contract; instances of
    /// this type are what the beverage indexer service's Get and Delete accept.
    /// </summary>
    [ClassInterface((short) 0), Guid("C7678A96-E53C-402A-B298-8104D810EDE5"), TypeLibType((short) 2), ComImport]
    public class BrazilBeverageIndexerParamsClass : IBrazilBeverageIndexerParams, BrazilBeverageIndexerParams
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Collection of beverage indexer params, laid out like BranchesParamsClass: Item as default
    /// member at DispId 0, enumeration at DispId -4, and outbound XML only.
    /// </summary>
    [ClassInterface((short) 0), TypeLibType((short) 2), Guid("FD5860AF-4409-4BE0-87A2-51FB438E08BF"), DefaultMember("Item"), ComImport]
    public class BrazilBeverageIndexersParamsClass : IBrazilBeverageIndexersParams, BrazilBeverageIndexersParams, IEnumerable
    {
        /// <summary>
        /// The marshaler turns the COM IEnumVARIANT into an IEnumerator whose elements come out as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BrazilBeverageIndexerParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BrazilBeverageIndexerParams Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }

    /// <summary>
    /// Mirrors BranchesServiceClass, but with the generic names Add, Delete, Get and GetList; its
    /// DispIds also restart at 10 after the three data-interface members.
    /// </summary>
    [Guid("83EEB8EC-F354-45A8-A55B-4C2EF2511F9C"), ClassInterface((short) 0), TypeLibType((short) 2), ComImport]
    public class BrazilBeverageIndexersServiceClass : IBrazilBeverageIndexersService, BrazilBeverageIndexersService
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] BrazilBeverageIndexersServiceDataInterfaces enumMSDI);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// Add takes a whole BrazilBeverageIndexer and returns its params handle for later Get or
        /// Delete calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BrazilBeverageIndexerParams Add([In, MarshalAs(UnmanagedType.Interface)] BrazilBeverageIndexer pIBrazilBeverageIndexer);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Interface)] BrazilBeverageIndexerParams pIBrazilBeverageIndexerParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BrazilBeverageIndexer Get([In, MarshalAs(UnmanagedType.Interface)] BrazilBeverageIndexerParams pIBrazilBeverageIndexerParams);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BrazilBeverageIndexersParams GetList();
    }

    /// <summary>
    /// Implicit values 0, 1 and 2 are sent to GetDataInterface as integers, so the member order is
    /// part of the COM contract.
    /// </summary>
    [Guid("6FDAB11E-665F-4432-A269-6F8C88167581")]
    public enum BrazilBeverageIndexersServiceDataInterfaces
    {
        bbisBrazilBeverageIndexer,
        bbisBrazilBeverageIndexersParams,
        bbisBrazilBeverageIndexerParams
    }

    /// <summary>
    /// Fuel indexer record with the same XML members and DispIds 1 to 5 as the other record
    /// classes.
    /// </summary>
    [Guid("3BDD39A5-7A7A-4DD1-963A-5C3500A6B262"), ClassInterface((short) 0), TypeLibType((short) 2), ComImport]
    public class BrazilFuelIndexerClass : IBrazilFuelIndexer, BrazilFuelIndexer
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Params form of the fuel indexer, exposing the same XML round-trip members.
    /// </summary>
    [TypeLibType((short) 2), ClassInterface((short) 0), Guid("819AD6EF-E5DB-4FBA-8387-17863BEFE018"), ComImport]
    public class BrazilFuelIndexerParamsClass : IBrazilFuelIndexerParams, BrazilFuelIndexerParams
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
    }

    /// <summary>
    /// Collection of fuel indexer params: Item is the default member at DispId 0, and Add takes no
    /// arguments and returns the new element.
    /// </summary>
    [TypeLibType((short) 2), ClassInterface((short) 0), Guid("6D9D8D62-8831-45B0-814A-BF7EB5AA63DD"), DefaultMember("Item"), ComImport]
    public class BrazilFuelIndexersParamsClass : IBrazilFuelIndexersParams, BrazilFuelIndexersParams, IEnumerable
    {
        /// <summary>
        /// DispId -4 and the restricted flag follow the standard new-enum pattern, and the custom
        /// marshaler adapts the returned IEnumVARIANT for foreach.
        /// </summary>
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The index travels as a VARIANT, and the COM object decides which values are valid.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BrazilFuelIndexerParams Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BrazilFuelIndexerParams Add();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
