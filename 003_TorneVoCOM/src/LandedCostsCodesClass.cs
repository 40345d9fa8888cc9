/*
 * Wraps a COM object for landed-cost codes that can be looked up by code, added, updated, and
 * saved or returned as XML. The managed class holds no fields, and each call goes through interop
 * to the native object. Results come back as plain values (bool, int or string) rather than as
 * further COM objects.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport()]
    [Guid("52E836D1-B708-41C5-850C-624B33BB2BE3")]
    [TypeLibType(((short)(0x0002)))]
    [ClassInterface(((short)(0)))]
    public class LandedCostsCodesClass : ILandedCostsCodes, LandedCostsCodes {

        [DispId(0x00000001)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveToFile([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);

        /// <summary>
        /// pbstrFileName is marshaled in and out by reference as a BSTR, so the native side may
        /// replace the string, and the caller's variable holds that new value once the call
        /// returns.
        /// </summary>
        [DispId(0x00000002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveXML([In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string pbstrFileName);

        [DispId(0x00000003)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsXML();

        /// <summary>
        /// GetByKey reports its outcome through a bool return value, so callers should check that
        /// value instead of relying on an exception alone.
        /// </summary>
        [DispId(0x00000006)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool GetByKey([In(), MarshalAs(UnmanagedType.BStr)] string bstrCode);

        /// <summary>
        /// Add and Update each return an int whose meaning the native side defines, so test it
        /// rather than assuming success.
        /// </summary>
        [DispId(0x00000007)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int Add();

        [DispId(0x00000008)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int Update();
    }
}
