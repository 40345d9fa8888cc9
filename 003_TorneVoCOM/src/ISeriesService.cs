/*
 * Declares the COM service for adding, reading, updating and removing series, for attaching them
 * to or detaching them from documents, and for setting defaults, with parallel members for
 * electronic series. Most members pass params objects instead of raw values. AddSeries returns a
 * SeriesParams that GetSeries and RemoveSeries accept, and AddElectronicSeries returns the
 * ElectronicSeriesParams type that GetElectronicSeries and RemoveElectronicSeries take. Calls are
 * forwarded to the COM object, so the member order and fixed dispatch ids must stay as declared.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TorneVoCOM
{
    [Guid("336661D7-9504-4915-9EAD-6DF66DBBA590"), ComImport, TypeLibType((short)4160)]
    public interface ISeriesService
    {
        /// <summary>
        /// Returns a bare IDispatch, so the caller must cast the result to the interface that
        /// matches the requested enumeration value. The cast fails at run time if the COM object
        /// does not implement that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterface([In] SeriesServiceDataInterfaces enumMSDI);
        /// <summary>
        /// Takes a file name instead of an enumeration value, and the result is again untyped
        /// IDispatch that the caller must cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLFile([MarshalAs(UnmanagedType.BStr), In] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDataInterfaceFromXMLString([MarshalAs(UnmanagedType.BStr), In] string bstrXMLString);
        /// <summary>
        /// Dispatch ids jump from 3 to 10 here. Late-bound callers bind by these numbers, so they
        /// must not be renumbered. The returned SeriesParams is also the argument type of
        /// GetSeries, RemoveSeries and GetDefaultElectronicSeries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeriesParams AddSeries([MarshalAs(UnmanagedType.Interface), In] Series pISeries);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void RemoveSeries([MarshalAs(UnmanagedType.Interface), In] SeriesParams pISeriesParam);
        /// <summary>
        /// Four of the five following setters take a DocumentSeriesParams and return nothing.
        /// SetDefaultSeriesForUser alone takes a DocumentSeriesUserParams.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void AttachSeriesToDocument([MarshalAs(UnmanagedType.Interface), In] DocumentSeriesParams pIDocumentSeriesParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void UnattachSeriesFromDocument([MarshalAs(UnmanagedType.Interface), In] DocumentSeriesParams pIDocumentSeriesParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void SetDefaultSeriesForAllUsers([MarshalAs(UnmanagedType.Interface), In] DocumentSeriesParams pIDocumentSeriesParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void SetDefaultSeriesForCurrentUser([MarshalAs(UnmanagedType.Interface), In] DocumentSeriesParams pIDocumentSeriesParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        void SetDefaultSeriesForUser([MarshalAs(UnmanagedType.Interface), In] DocumentSeriesUserParams pIDocumentSeriesUserParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        void UpdateSeries([MarshalAs(UnmanagedType.Interface), In] Series pISeries);
        /// <summary>
        /// GetDefaultSeries returns a single Series, while GetDocumentSeries, given the same
        /// DocumentTypeParams argument, returns a SeriesCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Series GetDefaultSeries([MarshalAs(UnmanagedType.Interface), In] DocumentTypeParams pIDocumentTypeParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SeriesCollection GetDocumentSeries([MarshalAs(UnmanagedType.Interface), In] DocumentTypeParams pIDocumentTypeParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Series GetSeries([MarshalAs(UnmanagedType.Interface), In] SeriesParams pSeriesParams);
        /// <summary>
        /// Returns a DocumentChangeMenuName for a document type. ChangeDocumentMenuName takes that
        /// same type, so a caller can read it, change it and pass it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentChangeMenuName GetDocumentChangedMenuName([MarshalAs(UnmanagedType.Interface), In] DocumentTypeParams pIDocumentTypeParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        void ChangeDocumentMenuName([MarshalAs(UnmanagedType.Interface), In] DocumentChangeMenuName pIDocumentChangeMenuName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ElectronicSeries GetElectronicSeries([MarshalAs(UnmanagedType.Interface), In] ElectronicSeriesParams pElectronicSeriesParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ElectronicSeriesParams AddElectronicSeries([MarshalAs(UnmanagedType.Interface), In] ElectronicSeries pIElectronicSeries);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
        void RemoveElectronicSeries([MarshalAs(UnmanagedType.Interface), In] ElectronicSeriesParams pIElectronicSeriesParam);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
        void UpdateElectronicSeries([MarshalAs(UnmanagedType.Interface), In] ElectronicSeries pIElectronicSeries);
        /// <summary>
        /// Takes the SeriesParams of an ordinary series and returns an ElectronicSeriesParams.
        /// Setting this value goes through SetDefaultElectronicSeries with a separate
        /// DefaultElectronicSeriesParams object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ElectronicSeriesParams GetDefaultElectronicSeries([MarshalAs(UnmanagedType.Interface), In] SeriesParams pISeriesParams);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
        void SetDefaultElectronicSeries([MarshalAs(UnmanagedType.Interface), In] DefaultElectronicSeriesParams pIDefaultElectronicSeriesParams);
    }
}
