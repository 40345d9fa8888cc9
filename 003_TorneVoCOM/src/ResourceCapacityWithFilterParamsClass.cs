using System.Runtime.InteropServices;

namespace TorneVoCOM
{
/**
	* Wrapper class for component 'TorneVoCOM.ResourceCapacityWithFilterParams'
	*/
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.Guid("1183CF39-932C-4F8F-B537-3C88DAA65742")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ResourceCapacityWithFilterParamsClass : IResourceCapacityWithFilterParams, ResourceCapacityWithFilterParams
	{
		// method 'ToXMLFile'
		[System.Runtime.InteropServices.DispId(1)]
		public virtual extern void ToXMLFile([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		// method 'ToXMLString'
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ToXMLString();

		// method 'GetXMLSchema'
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetXMLSchema();

		// method 'FromXMLFile'
		[System.Runtime.InteropServices.DispId(4)]
		public virtual extern void FromXMLFile([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		// method 'FromXMLString'
		[System.Runtime.InteropServices.DispId(5)]
		public virtual extern void FromXMLString([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrXML);
	}

}
