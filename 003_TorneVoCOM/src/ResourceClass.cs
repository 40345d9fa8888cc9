using System.Runtime.InteropServices;

namespace TorneVoCOM
{
/**
	* Wrapper class for component 'TorneVoCOM.Resource'
	*/
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.Guid("815E79B2-27A1-4552-8402-B55253C88BA9")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ResourceClass : IResource, Resource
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
