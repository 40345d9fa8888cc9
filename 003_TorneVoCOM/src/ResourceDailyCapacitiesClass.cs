/*
 * Declares a managed wrapper over the COM daily-capacities collection whose CLSID is the Guid
 * attribute. Calling new activates that object, and each extern member is forwarded to it through
 * IResourceDailyCapacities. The elements are ResourceDailyCapacity objects. Item reads one element
 * by a VARIANT index, and Add takes no arguments and returns one element. Remove takes the same
 * kind of VARIANT index as Item and sits at DispId 6, after the XML members; the other collection
 * wrappers in these files have no such member. DefaultMember("Item") and DispId 0 make Item the
 * default member for late binding.
 */
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
/**
	* Wrapper class for component 'TorneVoCOM.ResourceDailyCapacities'
	*/
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.Guid("DDEBF5BF-1BC1-4D2A-A64C-F416A0C3A8B2")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Reflection.DefaultMember("Item")]
	public class ResourceDailyCapacitiesClass : IResourceDailyCapacities, ResourceDailyCapacities, System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 marks the COM new-enumerator. The custom marshaler exposes the COM
		/// IEnumVARIANT as an IEnumerator so foreach can walk the collection, and FRestricted keeps
		/// the member out of object browsers.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		// method 'Item'
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ResourceDailyCapacity Item([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object vtIndex);

		// method 'Add'
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ResourceDailyCapacity Add();

		// method 'ToXMLFile'
		[System.Runtime.InteropServices.DispId(3)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		// method 'ToXMLString'
		[System.Runtime.InteropServices.DispId(4)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		// method 'GetXMLSchema'
		[System.Runtime.InteropServices.DispId(5)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		// method 'Remove'
		[System.Runtime.InteropServices.DispId(6)]
		public virtual extern void Remove([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object vtIndex);
	}

}
