/*
 * Binds the COM service that manages approval templates. GetDataInterface and its two XML variants
 * return objects typed only as IDispatch, which the caller must cast. AddApprovalTemplate takes an
 * ApprovalTemplate and returns an ApprovalTemplateParams. That params type is what
 * GetApprovalTemplate and RemoveApprovalTemplate take, while GetApprovalTemplateList returns a
 * collection of such params.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
	[Guid("E4B8D471-9672-41D7-B340-E8DF455FE90D")]
	[ClassInterface((short) 0)]
	[TypeLibType((short) 2)]
	[ComImport]
	public class ApprovalTemplatesServiceClass : IApprovalTemplatesService, ApprovalTemplatesService
	{
		/// <summary>
		/// The enum argument selects which data interface comes back;
		/// ApprovalTemplatesServiceDataInterfaces offers the values 0 and 1.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterface([In] ApprovalTemplatesServiceDataInterfaces enumMSDI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(2)]
		public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

		/// <summary>
		/// Dispatch IDs jump from 3 to 11 here; late-bound callers dispatch by these numbers, so
		/// they must match the COM type.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ApprovalTemplateParams AddApprovalTemplate([In, MarshalAs(UnmanagedType.Interface)] ApprovalTemplate pApprovalTemplate);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ApprovalTemplate GetApprovalTemplate([In, MarshalAs(UnmanagedType.Interface)] ApprovalTemplateParams pIApprovalTemplateParams);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdateApprovalTemplate([In, MarshalAs(UnmanagedType.Interface)] ApprovalTemplate pIApprovalTemplate);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoveApprovalTemplate([In, MarshalAs(UnmanagedType.Interface)] ApprovalTemplateParams pIApprovalTemplateParams);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern ApprovalTemplatesParams GetApprovalTemplateList();
	}
}
