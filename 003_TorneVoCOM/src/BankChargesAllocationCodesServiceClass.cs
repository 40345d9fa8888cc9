/*
 * Wraps a creatable COM service object. GetDataInterface or its XML variants produce the data
 * objects, and the Add, Update, Delete, Get and SetDefault methods pass those objects back in. Add
 * returns a params object, and that params type is the argument Delete, Get and SetDefault take.
 * The list call returns a collection of the same params type. Each call is forwarded by the
 * runtime, and a failing HRESULT becomes an exception.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType((short) 2), Guid("1CBABC7A-347F-48EA-A6F6-FCA17C04A159")]
    public class BankChargesAllocationCodesServiceClass : IBankChargesAllocationCodesService, BankChargesAllocationCodesService
    {
        /// <summary>
        /// The enum picks which data object comes back, typed as an IDispatch object. Passing
        /// bcacsBankChargesAllocationCodeParams sends 2. The caller then casts the result to the
        /// matching interface, and the cast throws InvalidCastException if the object does not
        /// support that interface.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] BankChargesAllocationCodesServiceDataInterfaces enumMSDI);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [return: MarshalAs(UnmanagedType.IDispatch)][MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// Takes a filled BankChargesAllocationCode and returns a BankChargesAllocationCodeParams,
        /// the type that the Delete, Get and SetDefault calls below accept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankChargesAllocationCodeParams AddBankChargesAllocationCode([MarshalAs(UnmanagedType.Interface), In] BankChargesAllocationCode pIBankChargesAllocationCode);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateBankChargesAllocationCode([MarshalAs(UnmanagedType.Interface), In] BankChargesAllocationCode pIBankChargesAllocationCode);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteBankChargesAllocationCode([In, MarshalAs(UnmanagedType.Interface)] BankChargesAllocationCodeParams pIBankChargesAllocationCodeParams);
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern BankChargesAllocationCode GetBankChargesAllocationCode([MarshalAs(UnmanagedType.Interface), In] BankChargesAllocationCodeParams pIBankChargesAllocationCodeParams);
        /// <summary>
        /// Returns the collection type, which can be walked with foreach or indexed through Item.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankChargesAllocationCodesParams GetBankChargesAllocationCodeList();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDefaultBankChargesAllocationCode([In, MarshalAs(UnmanagedType.Interface)] BankChargesAllocationCodeParams pIBankChargesAllocationCodeParams);
    }
}
