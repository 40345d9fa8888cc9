/*
 * Wraps the COM change-log service. GetChangeLog takes a GetChangeLogParams request and returns a
 * ChangeLogsParams collection, and GetChangeLogDifferences takes a ShowDifferenceParams request
 * and returns a ChangeLogDifferencesParams collection. The three GetDataInterface methods create
 * request objects from the ChangeLogsServiceDataInterfaces value, an XML file or an XML string.
 */
namespace TorneVoCOM
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("5751679D-4E34-4E74-B169-03D440F1F9D1")]
    public class ChangeLogsServiceClass : IChangeLogsService, ChangeLogsService
    {
        /// <summary>
        /// Takes the ShowDifferenceParams request and returns a collection of difference entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChangeLogDifferencesParams GetChangeLogDifferences([In, MarshalAs(UnmanagedType.Interface)] ShowDifferenceParams pIShowDifferenceParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChangeLogsParams GetChangeLog([In, MarshalAs(UnmanagedType.Interface)] GetChangeLogParams pIGetChangeLogParams);
        /// <summary>
        /// The enum's integer selects the object, and the result is late-bound and must be cast to
        /// the request type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] ChangeLogsServiceDataInterfaces enumMSDI);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Builds a request object from XML text instead of from an enum value; the type produced
        /// depends on the XML content.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
    }
}
