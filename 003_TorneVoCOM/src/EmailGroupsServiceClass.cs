/*
 * Declares a creatable COM service class whose methods are connected by their types. Add takes an
 * EmailGroup and returns an EmailGroupParams. Get and Delete each take an EmailGroupParams, so the
 * value Add returns fits their parameter. GetList returns an EmailGroupParamsCollection, whose
 * items are EmailGroupParams too. The GetDataInterface methods return empty or XML-loaded objects
 * as IDispatch, and the caller casts them to the needed type.
 */
namespace TorneVoCOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("C5B41CC4-C80D-4E9C-B7DE-433822C195D8"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EmailGroupsServiceClass : IEmailGroupsService, EmailGroupsService
    {
        /// <summary>
        /// enumMSDI is marshaled as its integer value, 0 to 2 in EmailGroupsServiceDataInterfaces.
        /// The result is late-bound IDispatch, so the caller casts it, for example to EmailGroup
        /// when it passes egsEmailGroup.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([In] EmailGroupsServiceDataInterfaces enumMSDI);
        /// <summary>
        /// Loads an object from XML in a file. The declared return type is only IDispatch, so the
        /// caller has to cast it to the matching interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
        /// <summary>
        /// The dispatch IDs jump from 3 to 10. Late-bound callers bind by these numbers, so they
        /// must stay in line with the server's type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmailGroup Get([In, MarshalAs(UnmanagedType.Interface)] EmailGroupParams pIEmailGroupParams);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmailGroupParams Add([In, MarshalAs(UnmanagedType.Interface)] EmailGroup pIEmailGroup);
        /// <summary>
        /// Update takes the whole EmailGroup, and unlike Add it returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void Update([In, MarshalAs(UnmanagedType.Interface)] EmailGroup pIEmailGroup);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Interface)] EmailGroupParams pIEmailGroupParams);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmailGroupParamsCollection GetList();
    }
}
