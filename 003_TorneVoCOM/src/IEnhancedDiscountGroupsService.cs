/*
 * Declares the COM interface for an enhanced discount group service; each member is carried out by
 * the COM object, so the C# side only fixes the call shapes and marshaling. Three factory members
 * return IDispatch objects, picked by an enum value or built from XML in a file or string. The
 * rest work on typed objects. Add returns the same params type that Get and Delete take, so its
 * result can be passed straight to those calls.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("B58D593A-77F5-4F2F-A956-74C09B492384"), TypeLibType((short) 0x1040)]
    public interface IEnhancedDiscountGroupsService
    {
        /// <summary>
        /// The result is marshaled as IDispatch and arrives as a plain object, so the caller must
        /// cast it to the interface that the enum value selects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface([In] EnhancedDiscountGroupsServiceDataInterfaces enumMSDI);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EnhancedDiscountGroup Get([In, MarshalAs(UnmanagedType.Interface)] EnhancedDiscountGroupParams pIEnhancedDiscountGroupParams);
        /// <summary>
        /// The returned params object is the type Get and Delete accept, which links an added group
        /// to later lookups and removals.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EnhancedDiscountGroupParams Add([In, MarshalAs(UnmanagedType.Interface)] EnhancedDiscountGroup pIEnhancedDiscountGroup);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void Update([In, MarshalAs(UnmanagedType.Interface)] EnhancedDiscountGroup pIEnhancedDiscountGroup);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void Delete([In, MarshalAs(UnmanagedType.Interface)] EnhancedDiscountGroupParams pIEnhancedDiscountGroupParams);
        /// <summary>
        /// Takes no argument and returns a collection params object rather than the groups
        /// themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EnhancedDiscountGroupCollectionParams GetList();
    }
}
