/*
 * Declares .NET views of COM interfaces so that managed code can call an unmanaged component
 * through the runtime's COM interop layer. None of the interfaces has a managed implementation;
 * the runtime routes every method to the native object behind a runtime-callable wrapper. Each
 * interface is bound to its native counterpart by its GUID, which the runtime passes to
 * QueryInterface when a wrapper is cast to that interface. Strings cross the boundary as BSTRs,
 * and no method uses PreserveSig, so a failing HRESULT from any call surfaces as an exception
 * rather than a return value. The interfaces hold no state of their own; any state lives in the
 * COM objects behind them.
 */
namespace TorneVoCOM {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID sent to QueryInterface when a wrapper is cast to this type. If
    /// the COM object does not answer to it, the cast throws InvalidCastException, so the value has
    /// to match the native definition exactly. No InterfaceType attribute is given, so the runtime
    /// treats the interface as dual. Early-bound managed calls reach native vtable slots in
    /// declaration order, while the DispId numbers serve late-bound IDispatch callers. Reordering,
    /// inserting or removing members shifts every later slot.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9A5FCF99-FC73-47E0-A68D-A8156EB864E5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocumentChangeMenuName {
        
        /// <summary>
        /// The file name is marshaled in only: the runtime allocates a BSTR copy for the call and
        /// frees it afterwards. A null string arrives as a null BSTR. Any check of the path is left
        /// to the native side, and its failure comes back as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The native BSTR result is converted to a managed string and the runtime frees the BSTR,
        /// so the caller is left holding no native memory.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        /// <summary>
        /// Takes no input and returns the BSTR the native object produces, marshaled the same way
        /// as ToXMLString, so the caller gets a plain managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        /// <summary>
        /// Takes the same in-only BSTR parameter as ToXMLFile, but it is the inbound half of the
        /// pair; any content check happens on the native side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes the XML text itself rather than a path. The whole string is copied into one BSTR
        /// for the call, so large inputs cost one native allocation of their full length.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Its DispIds start at 12 (0x0c) and 13 (0x0d), but managed code calling through this
    /// interface binds by slot order. Swapping the two declarations would change which native slot
    /// each managed method reaches, even though each DispId stays attached to its method.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("58325406-B9D8-4C2C-9D64-337A78FB49E7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocumentLinesBinAllocations {
        
        /// <summary>
        /// The int goes by value with no managed range check; zero, negative or large values reach
        /// the native object unchanged, and any rejection arrives as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x0000000c)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
        
        /// <summary>
        /// Takes and returns nothing, so a caller learns of a failure only through the exception
        /// raised from a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x0000000d)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add();
    }
    
    /// <summary>
    /// Three members with DispIds 1 to 3, declared in the same order as their DispIds, so the slot
    /// order and the DispId order agree here.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8E861D67-6E55-4201-9AE5-F193127E6F67")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocumentPackageItems {
        
        /// <summary>
        /// Takes and returns nothing; success is signalled only by the call returning without an
        /// exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add();
        
        /// <summary>
        /// Like Add, it has no parameters and no result. Whatever it removes is chosen by state
        /// held inside the COM object, not by anything passed here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// The int parameter is passed by value with no managed validation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
    }
    
    /// <summary>
    /// The member set, DispIds and order are the same as IDocumentPackageItems, but the GUID
    /// differs. The runtime therefore treats the two as unrelated: a cast to each queries its own
    /// IID, and a wrapper that supports one need not support the other.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("07F27714-4BA9-42E3-8E93-3418F73C55E4")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocumentPackages {
        
        /// <summary>
        /// Slot order is Add, Delete, SetCurrentLine, matching DispIds 1, 2, 3; keep that order if
        /// members are added.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// The int goes by value; any check against the object's contents is made natively.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
    }
    
    /// <summary>
    /// Has the same five XML members, DispIds 1 to 5 and order as IDocumentChangeMenuName, but is
    /// reached through its own GUID. A wrapper supporting one of these interfaces gives no
    /// guarantee it supports another.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E24C2504-36B4-4EE4-A990-0F487E774211")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocumentSeriesParams {
        
        /// <summary>
        /// The path is marshaled as an in-only BSTR allocated for the call and freed afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The returned BSTR is copied into a managed string and freed by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        /// <summary>
        /// The inbound counterpart of ToXMLFile, with the same in-only path marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The XML text is passed whole as one BSTR; a null string is sent as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Another five-member XML interface with DispIds 1 to 5 in declaration order. Only the GUID
    /// distinguishes it from the other interfaces of this shape, so that GUID is what decides
    /// whether a cast succeeds.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AADAC0AA-6CBA-47EC-B923-05B029715123")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocumentSeriesUserParams {
        
        /// <summary>
        /// The path goes in as a BSTR; the method returns nothing, so errors arrive only as
        /// exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The result is converted from a BSTR to a managed string, and the native buffer is
        /// released by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        /// <summary>
        /// Takes a path as an in-only BSTR; nothing is copied back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes the XML content directly; the call sends one BSTR and receives nothing back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// The same XML member shape as the other parameter interfaces, bound by its own GUID.
    /// Early-bound calls reach slots in declaration order, starting with ToXMLFile.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B5196CD2-270C-42E8-81F5-735A99BECEA6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocumentTypeParams {
        
        /// <summary>
        /// The path is an in-only BSTR allocated for the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The BSTR result becomes a managed string; a null BSTR from the native side becomes null
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        /// <summary>
        /// Reads from a path given as an in-only BSTR; failure surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes the XML text as one in-only BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Declares a single method with DispId 2. For early-bound calls it occupies the first slot
    /// after the IUnknown and IDispatch methods, regardless of that DispId.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CEDAC9E2-A77F-4518-A524-1403050FFD3D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocument_ApprovalRequests {
        
        /// <summary>
        /// The only member here; its int parameter is passed by value and nothing is returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
    }
    
    /// <summary>
    /// The same Add, Delete, SetCurrentLine shape and DispIds 1 to 3 as the package interfaces, but
    /// a distinct GUID.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3E64E5EC-70CA-4129-BC06-0CE9B2058843")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocument_Installments {
        
        /// <summary>
        /// No parameters or result; the effect depends entirely on the COM object's own state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// The int is passed by value with no managed check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
    }
    
    /// <summary>
    /// Declared in the order Add, SetCurrentLine, Delete with DispIds 1, 48 (0x30) and 120 (0x78).
    /// Early-bound callers still reach the first three slots after IDispatch in that declared
    /// order, while late-bound callers reach them by those DispIds. The gaps in the numbers do not
    /// create gaps in the slots.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("248B28DD-1281-4C6C-9780-22D19BA13D1F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocument_Lines {
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add();
        
        /// <summary>
        /// DispId 0x30 is 48 decimal; for managed callers using this interface directly, this
        /// method is reached through the second declared slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000030)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);

        /// <summary>
        /// DispId 0x78 is 120 decimal; it is declared last, so it sits in the third slot for
        /// early-bound calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000078)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
    }
    
    /// <summary>
    /// SetCurrentLine comes before Add here, with DispIds 101 (0x65) and 102 (0x66). This differs
    /// from IDocument_Lines, where Add is declared first, so the first slot maps to a different
    /// method depending on which interface a caller holds.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4ED8248F-4104-4397-BC2B-1DE54AA35E3A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocument_LinesAdditionalExpenses {
        
        /// <summary>
        /// The int is passed by value; any range rule belongs to the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000065)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
        
        /// <summary>
        /// Takes and returns nothing; the only failure signal is an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000066)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add();
    }
    
    /// <summary>
    /// Has the Add, Delete, SetCurrentLine shape with DispIds 1 to 3 in declaration order,
    /// identified by its own GUID.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6ECD0990-1D31-4DDF-AF93-494A9DD7A104")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocument_SpecialLines {
        
        /// <summary>
        /// No arguments and no result; success means only that no exception was raised.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// The int is passed by value with no managed validation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
    }
    
    /// <summary>
    /// The largest interface here. Several int-returning operations and a by-key lookup are
    /// declared in ascending DispId order, from 1 (Add) to 299 (0x12b, RequestApproveCancellation).
    /// Early-bound calls use that declared order, so inserting a member anywhere but the end shifts
    /// every later slot. Because no method preserves its signature, each int or bool result is the
    /// native method's out-value, not its HRESULT.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A6DA575B-E105-4585-9F4B-50CC4044EEDD")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocuments {
        
        /// <summary>
        /// The int is the retval produced by the native method; a failing HRESULT throws instead of
        /// being returned here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Add();
        
        /// <summary>
        /// The bool result is marshaled as a COM VARIANT_BOOL by default, so a native true (-1)
        /// becomes true and zero becomes false. The AbsEntry key is passed by value unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000023)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetByKey(int AbsEntry);
        
        /// <summary>
        /// FileName is In/Out by reference: the runtime sends a BSTR copy and copies whatever BSTR
        /// the native side leaves in the parameter back into the caller's variable. The variable
        /// may therefore hold a different string, or null, after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000026)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveXML([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
        
        /// <summary>
        /// Returns the native retval; the managed side adds nothing beyond HRESULT-to-exception
        /// conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000027)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Update();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x0000002c)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Cancel();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x0000002d)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Close();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x0000002e)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Remove();
        
        /// <summary>
        /// The BSTR result is converted to a managed string and freed by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetAsXML();
        
        /// <summary>
        /// Unlike SaveXML, the file name is in-only here, so the caller's string is never replaced.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x0000008a)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveToFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x000000ab)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Reopen();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x000000d5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveDraftToDocument();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x000000d6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetApprovalTemplates();
        
        /// <summary>
        /// Takes a file name as an in-only BSTR and returns the native int retval; a failing
        /// HRESULT throws instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x000000d9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int UpdateFromXML([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// The native interface pointer is wrapped in a runtime-callable wrapper typed as
        /// Documents. If that COM object already has a wrapper, the runtime reuses it. The native
        /// object is released when the wrapper is collected or Marshal.ReleaseComObject is called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x000000e8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Documents CreateCancellationDocument();
        
        /// <summary>
        /// DispId 0xfd is 253 decimal; like the other int methods, the result is the native retval.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x000000fd)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int HandleApprovalRequest();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x0000012a)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ExportEWayBill();
        
        /// <summary>
        /// The last declared member, at DispId 0x12b (299); new members belong after it so that
        /// existing slots keep their positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x0000012b)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RequestApproveCancellation();
    }
    
    /// <summary>
    /// Declares SetCurrentLine then Add with DispIds 2 and 3. This is the same order as
    /// IDocument_LinesAdditionalExpenses but with different DispIds and a different GUID, so the
    /// two are not interchangeable.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FF458A30-213D-4BAC-BA26-F06E1F4A7E4E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocumentsAdditionalExpenses {
        
        /// <summary>
        /// The int goes by value; no managed range check is made.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
        
        /// <summary>
        /// No arguments or result; success is only the absence of an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add();
    }
    
    /// <summary>
    /// DispIds 1 and 19 (0x13), declared in that order. The gap has no effect on early-bound slot
    /// positions.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("DFF94208-9A06-4594-992D-8D758D296BD4")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDownPaymentsToDraw {
        
        /// <summary>
        /// The int is passed by value; its meaning and limits are left to the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000013)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add();
    }
    
    /// <summary>
    /// Has the same two members as IDownPaymentsToDraw, here with DispIds 1 and 2, under a separate
    /// GUID.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A177F24C-3E47-498B-9013-8CC3EEC13F78")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDownPaymentsToDrawDetails {
        
        /// <summary>
        /// The int is passed by value without managed validation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCurrentLine(int LineNum);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add();
    }
    
    /// <summary>
    /// A five-member XML interface in the same shape as the other parameter interfaces; its GUID is
    /// what the runtime queries on a cast.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7FF43E8F-B3CD-4225-B9BB-7CA7E9FB0402")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDppChangeParams {
        
        /// <summary>
        /// The path is an in-only BSTR freed after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The BSTR result is turned into a managed string and the native copy is freed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        /// <summary>
        /// Takes an in-only path; any error in reading it comes back as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The XML text is sent as one BSTR; nothing returns to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Declared in DispId order 9 through 20: Add (9), Update (10), Remove (11), GetByKey (12),
    /// SaveXML (13), GetAsXML (19, 0x13) and SaveToFile (20, 0x14). Early-bound calls use the
    /// declared order, so the jump from 13 to 19 leaves no gap in the slots.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F8DE7AAE-13BF-46BD-A4B0-CD9535AAED63")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDunningLetters {
        
        /// <summary>
        /// Returns the native int retval; failures throw rather than appear as a value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000009)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Add();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x0000000a)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Update();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x0000000b)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Remove();
        
        /// <summary>
        /// The [In] on an int only restates the default for a by-value parameter. The bool result
        /// is marshaled as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x0000000c)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetByKey([System.Runtime.InteropServices.In] int lID);
        
        /// <summary>
        /// By-reference In/Out BSTR: the caller's FileName variable receives whatever string the
        /// native side leaves there, which may differ from what was passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x0000000d)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveXML([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
        
        /// <summary>
        /// The BSTR result is copied to a managed string and the runtime frees the native buffer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000013)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetAsXML();
        
        /// <summary>
        /// The file name is in-only, so unlike SaveXML the caller's string is left unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000014)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveToFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    }
    
    /// <summary>
    /// The same XML member shape and DispIds 1 to 5 as the other parameter interfaces, reached
    /// through its own GUID.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("43A00E70-9D54-4A08-BE46-BD22286DF8EB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDunningTerm {
        
        /// <summary>
        /// The path is an in-only BSTR allocated for the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The returned BSTR becomes a managed string and is freed by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        /// <summary>
        /// Takes an in-only path; errors surface as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The XML text is passed as one in-only BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Identical in member shape to IDunningTerm, but a cast to it queries this distinct GUID, so
    /// support for one interface says nothing about the other.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D7B39E88-0C6D-4B8A-A083-AEC336746884")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDunningTermLine {
        
        /// <summary>
        /// The path goes in as a BSTR that the runtime frees after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// The BSTR result is copied into a managed string and the native memory is released.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000002)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToXMLString();
        
        [System.Runtime.InteropServices.DispIdAttribute(0x00000003)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetXMLSchema();
        
        /// <summary>
        /// Takes a path as an in-only BSTR; the method returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes the XML content itself as a single in-only BSTR; a null string is sent as a null
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x00000005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
}
