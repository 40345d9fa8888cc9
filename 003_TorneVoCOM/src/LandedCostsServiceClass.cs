/*
 * Wraps the COM service that manages landed costs and builds their data objects. A caller first
 * obtains an empty data object from GetDataInterface or builds one from XML, fills it, and passes
 * it to AddLandedCost or UpdateLandedCost. AddLandedCost returns a LandedCostParams, which
 * GetLandedCost, CloseLandedCost and CancelLandedCost all take, and GetLandedCostList returns a
 * collection of those same params objects.
 */
namespace TorneVoCOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport()]
    [Guid("1DC7EF54-44B5-4B53-90E9-EA337660D8F2")]
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(((short)(0)))]
    public class LandedCostsServiceClass : ILandedCostsService, LandedCostsService {
        
        /// <summary>
        /// enumMSDI selects which data object to create. The result is typed as object and
        /// marshaled as IDispatch, so the caller must cast it to the interface that matches the
        /// requested value before using its typed members.
        /// </summary>
        [DispId(0x00000001)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In()] LandedCostsServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// The XML variants build the data object from a file path or from an in-memory string
        /// instead of from an enum value, and they also return an IDispatch that the caller must
        /// cast.
        /// </summary>
        [DispId(0x00000002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        
        [DispId(0x00000003)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In(), MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// AddLandedCost passes the filled LandedCost as a COM interface pointer and returns a
        /// LandedCostParams. Keep that result for the later fetch, close or cancel calls.
        /// </summary>
        [DispId(0x0000000a)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LandedCostParams AddLandedCost([In(), MarshalAs(UnmanagedType.Interface)] LandedCost pILandedCost);
        
        [DispId(0x0000000b)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateLandedCost([In(), MarshalAs(UnmanagedType.Interface)] LandedCost pILandedCost);
        
        [DispId(0x0000000c)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LandedCost GetLandedCost([In(), MarshalAs(UnmanagedType.Interface)] LandedCostParams pILandedCostParams);
        
        [DispId(0x0000000d)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern LandedCostsParams GetLandedCostList();
        
        [DispId(0x0000000e)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void CloseLandedCost([In(), MarshalAs(UnmanagedType.Interface)] LandedCostParams pILandedCostParams);
        
        [DispId(0x0000000f)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void CancelLandedCost([In(), MarshalAs(UnmanagedType.Interface)] LandedCostParams pILandedCostParams);
    }

    /// <summary>
    /// The values 0, 1 and 2 are the integers sent to GetDataInterface, so renumbering a member
    /// would make it request a different object from the native side.
    /// </summary>
    [Guid("9172E20C-EE6E-49DE-A3ED-B1A1BFE5DC10")]
    public enum LandedCostsServiceDataInterfaces {
        lcsLandedCost = 0,
        lcsLandedCostsParams = 1,
        lcsLandedCostParams = 2,
    }
}
