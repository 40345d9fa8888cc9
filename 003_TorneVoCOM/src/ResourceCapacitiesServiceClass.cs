using System.Runtime.InteropServices;

namespace TorneVoCOM
{
/**
	* Wrapper class for component 'TorneVoCOM.ResourceCapacitiesService'
	*/
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.Guid("F587BC8D-4F68-4BD9-8AE6-CFADDE1BE7A4")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ResourceCapacitiesServiceClass : IResourceCapacitiesService, ResourceCapacitiesService
	{
		// method 'GetDataInterface'
		[System.Runtime.InteropServices.DispId(1)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterface([System.Runtime.InteropServices.In] ResourceCapacitiesServiceDataInterfaces enumMSDI);

		// method 'GetDataInterfaceFromXMLFile'
		[System.Runtime.InteropServices.DispId(2)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		// method 'GetDataInterfaceFromXMLString'
		[System.Runtime.InteropServices.DispId(3)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrXMLString);

		// method 'Get'
		[System.Runtime.InteropServices.DispId(10)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ResourceCapacity Get([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] ResourceCapacityParams pIResourceCapacityParams);

		// method 'Add'
		[System.Runtime.InteropServices.DispId(11)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ResourceCapacityParams Add([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] ResourceCapacity pIResourceCapacity);

		// method 'Update'
		[System.Runtime.InteropServices.DispId(12)]
		public virtual extern void Update([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] ResourceCapacity pIResourceCapacity);

		// method 'GetList'
		[System.Runtime.InteropServices.DispId(14)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ResourceCapacityParamsCollection GetList();

		// method 'GetListWithFilter'
		[System.Runtime.InteropServices.DispId(15)]
		[return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
		public virtual extern ResourceCapacityParamsCollection GetListWithFilter([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] ResourceCapacityWithFilterParams pIResourceCapacityWithFilterParams);
	}

}
