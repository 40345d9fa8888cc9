/*
 * Declares a managed wrapper over the COM collection class whose CLSID is the Guid attribute.
 * Because of ComImport, new creates that COM object, and each extern member is forwarded to it
 * through IResourceCapacityParamsCollection instead of running in managed code.
 * ResourceCapacitiesServiceClass.GetList and GetListWithFilter both return this collection type.
 * Item is the default member through DefaultMember and DispId 0, and it takes a VARIANT index as
 * object. Add takes no arguments and returns a ResourceCapacityParams, and the remaining members
 * write the collection as XML to a file or string or return its schema.
 */
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
/**
	* Wrapper class for component 'TorneVoCOM.ResourceCapacityParamsCollection'
	*/
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.Guid("D8ECF13F-3C0F-4D60-B009-30B4B71183B9")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Reflection.DefaultMember("Item")]
	public class ResourceCapacityParamsCollectionClass : IResourceCapacityParamsCollection, ResourceCapacityParamsCollection, System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is the COM new-enumerator id. The marshaler wraps the returned IEnumVARIANT as
		/// an IEnumerator so foreach works, and FRestricted hides the member from browsers.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		// method 'Item'
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ResourceCapacityParams Item([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object vtIndex);

		// method 'Add'
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ResourceCapacityParams Add();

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
	}

}
