/*
 * Declares a dual COM interface for a payment-method wizard record. It is looked up by string
 * code, changed through Add, Update or Remove, and exported as XML to a file or a string.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    [ComImport, TypeLibType(0x1040), Guid("54B31C27-C3D0-41DE-89BA-5E8800D0361D")]
    public interface IWizardPaymentMethods
    {
        [DispId(1)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// The BSTR travels both ways, so the callee may overwrite the caller's string.
        /// </summary>
        [DispId(2)]
        void SaveXML([Out, MarshalAs(UnmanagedType.BStr), In] ref string pbstrFileName);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAsXML();
        [DispId(6)]
        bool GetByKey([In, MarshalAs(UnmanagedType.BStr)] string bstrCode);
        [DispId(7)]
        int Add();
        [DispId(8)]
        int Update();
        [DispId(9)]
        int Remove();
    }
}
