/*
 * Wraps the COM fixed asset items service, whose extern methods forward to the COM class named by
 * the Guid. Data objects come back as IDispatch values, picked by a
 * FixedAssetItemsServiceDataInterfaces value or read from XML. Each of the list, read and update
 * methods takes a FixedAssetValuesParams argument, and this service has no add or delete methods.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
[Guid("63C56181-2373-43BA-A08C-FC56A688C061")]
[ClassInterface((short)0)]
[TypeLibType(2)]
[ComImport()]
public class FixedAssetItemsServiceClass : IFixedAssetItemsService, FixedAssetItemsService
{
   [return: MarshalAs(UnmanagedType.IDispatch)]
   [DispId(1)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern object GetDataInterface([In] FixedAssetItemsServiceDataInterfaces enumMSDI);
   [return: MarshalAs(UnmanagedType.IDispatch)]
   [DispId(2)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.IDispatch)]
   [DispId(3)]
   public virtual extern object GetDataInterfaceFromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXMLString);
   [return: MarshalAs(UnmanagedType.Interface)]
   [DispId(10)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern FixedAssetValuesParamsCollection GetAssetValuesList([In, MarshalAs(UnmanagedType.Interface)] FixedAssetValuesParams pIFixedAssetValuesParams);
   [MethodImpl(MethodImplOptions.InternalCall)]
   [return: MarshalAs(UnmanagedType.Interface)]
   [DispId(11)]
   public virtual extern FixedAssetEndBalance GetAssetEndBalance([In, MarshalAs(UnmanagedType.Interface)] FixedAssetValuesParams pIFixedAssetValuesParams);
   /// <summary>
   /// The params argument comes first and the end balance second. Both are distinct interface
   /// types, so swapping them fails at compile time rather than on the COM side.
   /// </summary>
   [DispId(12)]
   [MethodImpl(MethodImplOptions.InternalCall)]
   public virtual extern void UpdateAssetEndBalance([MarshalAs(UnmanagedType.Interface), In] FixedAssetValuesParams pIFixedAssetValuesParams, [In, MarshalAs(UnmanagedType.Interface)] FixedAssetEndBalance pIFixedAssetEndBalance);}
}
