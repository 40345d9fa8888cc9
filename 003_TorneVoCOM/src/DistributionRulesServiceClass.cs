/*
 * Imports a creatable COM service for distribution rules. GetDataInterface and its XML variants
 * return objects typed only as IDispatch, which callers cast to the interface they need.
 * AddDistributionRule takes a DistributionRule and returns a DistributionRuleParams, and that
 * params type is what DeleteDistributionRule and GetDistributionRule take, so a stored rule is
 * addressed by its params. GetDistributionRuleList returns a DistributionRulesParams collection,
 * and each call goes through COM interop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TorneVoCOM
{
	[ComImport]
	[Guid("D30C3CFB-358F-45C2-9F62-9CE26AF80E13")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DistributionRulesServiceClass : IDistributionRulesService, DistributionRulesService
	{
		#region Methods

		/// <summary>
		/// enumMSDI is the only input, so it alone selects which object comes back. The result is
		/// an IDispatch object that the caller must cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x1)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterface([In] DistributionRulesServiceDataInterfaces enumMSDI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLFile([MarshalAs(UnmanagedType.BStr)][In] string bstrFileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(0x3)]
		public virtual extern object GetDataInterfaceFromXMLString([In] [MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

		/// <summary>
		/// DispIds jump from 3 to 10 here, and late-bound callers depend on these exact numbers.
		/// The rule goes in as an interface pointer, and its params come back as one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(10)]
		public virtual extern DistributionRuleParams AddDistributionRule([MarshalAs(UnmanagedType.Interface)][In] DistributionRule pIDistributionRule);

		/// <summary>
		/// UpdateDistributionRule takes the whole DistributionRule and returns nothing, unlike Add,
		/// which returns params.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void UpdateDistributionRule([MarshalAs(UnmanagedType.Interface)][In] DistributionRule pIDistributionRule);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void DeleteDistributionRule([MarshalAs(UnmanagedType.Interface)][In] DistributionRuleParams pIDistributionRuleParams);

		/// <summary>
		/// GetDistributionRule takes the params, for example those returned by AddDistributionRule,
		/// and returns the matching rule.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DistributionRule GetDistributionRule([MarshalAs(UnmanagedType.Interface)][In] DistributionRuleParams pIDistributionRuleParams);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DistributionRulesParams GetDistributionRuleList();

		#endregion
	}
}
