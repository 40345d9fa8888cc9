/*
 * Declares the COM interface of the expense type service. It builds objects by enum value or from
 * XML, and it reads, adds and updates expense types through typed data and params objects. Every
 * call goes to the COM object. The members expose Get, Add and Update only.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9F98B9D6-E181-4C63-B5B5-A27F0F40C40E"), TypeLibType((short) 0x1040)]
    public interface IExpenseTypeService
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface([In] ExpenseTypeServiceDataInterfaces enumMSDI);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// Looks up one record: a params object goes in, and a data object comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExpenseTypeData Get([In, MarshalAs(UnmanagedType.Interface)] ExpenseTypeParams pIExpenseTypeParams);
        /// <summary>
        /// Takes the data to store and returns a params object of the kind Get accepts, so the new
        /// entry can be fetched again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExpenseTypeParams Add([In, MarshalAs(UnmanagedType.Interface)] ExpenseTypeData pIExpenseTypeData);
        /// <summary>
        /// Returns nothing. Any failure reaches the caller as a COM exception raised by the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void Update([In, MarshalAs(UnmanagedType.Interface)] ExpenseTypeData pIExpenseTypeData);
    }
}
