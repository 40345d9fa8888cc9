/*
 * Declares the managed side of COM types for campaigns, campaign response types, cash discounts
 * and check-row cancellation parameters, so C# code can create these objects with new and call
 * them. Each method is an extern InternalCall, so the COM server does the work and these
 * declarations only describe how calls and values cross the boundary. Data and parameter objects
 * convert themselves to and from XML, and the collection classes expose Item, Add and foreach
 * enumeration. The two service classes take parameter objects and return data objects or
 * collections. The enums cross as plain 32-bit integers.
 */
namespace TorneVoCOM {
    
    
    /// <summary>
    /// Because of CoClassAttribute, C# lets code write new CampaignResponseType(). The runtime then
    /// creates a CampaignResponseTypeClass through COM and hands back this interface, so callers
    /// never need to name the class.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CampaignResponseTypeClass))]
    [System.Runtime.InteropServices.GuidAttribute("62A2B668-297A-4EDE-B37C-666149AC6070")]
    public interface CampaignResponseType : ICampaignResponseType {
    }
    
    /// <summary>
    /// Written with new, this creates a CampaignResponseTypeParamsClass.
    /// CampaignResponseTypeService takes such an object in GetResponseType and DeleteResponseType
    /// and returns one from AddResponseType.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CampaignResponseTypeParamsClass))]
    [System.Runtime.InteropServices.GuidAttribute("602D7549-D782-4BD6-B5B8-C8A9C1D21425")]
    public interface CampaignResponseTypeParams : ICampaignResponseTypeParams {
    }
    
    /// <summary>
    /// Created with new, this yields a CampaignResponseTypeParamsCollectionClass. Its Item and Add
    /// members return CampaignResponseTypeParams objects, and
    /// CampaignResponseTypeService.GetResponseTypeList returns this type.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CampaignResponseTypeParamsCollectionClass))]
    [System.Runtime.InteropServices.GuidAttribute("F8727157-84D0-4891-9ADA-B071579E3D2C")]
    public interface CampaignResponseTypeParamsCollection : ICampaignResponseTypeParamsCollection {
    }
    
    /// <summary>
    /// The entry point for response-type operations. new CampaignResponseTypeService() creates
    /// CampaignResponseTypeServiceClass, whose methods move CampaignResponseType and
    /// CampaignResponseTypeParams objects between caller and server.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CampaignResponseTypeServiceClass))]
    [System.Runtime.InteropServices.GuidAttribute("1FADF761-CFC1-4B14-BC07-A8987C43F863")]
    public interface CampaignResponseTypeService : ICampaignResponseTypeService {
    }
    
    /// <summary>
    /// Collection interface for campaign parameter entries. Code that writes new CampaignsParams()
    /// gets a CampaignsParamsClass, and CampaignsService.GetList returns this type.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CampaignsParamsClass))]
    [System.Runtime.InteropServices.GuidAttribute("1AF57B56-5979-47FA-A160-A1C4917268E1")]
    public interface CampaignsParams : ICampaignsParams {
    }
    
    /// <summary>
    /// Written with new, this creates a CampaignsServiceClass, the object through which campaigns
    /// are added, updated, fetched, listed, cancelled and deleted.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CampaignsServiceClass))]
    [System.Runtime.InteropServices.GuidAttribute("C26AC242-B682-4B21-81A6-8724453F6C88")]
    public interface CampaignsService : ICampaignsService {
    }
    
    /// <summary>
    /// Parameter object for cancelling a check row. new CancelCheckRowParams() creates a
    /// CancelCheckRowParamsClass that offers only the five XML methods shared by the other
    /// single-object classes here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CancelCheckRowParamsClass))]
    [System.Runtime.InteropServices.GuidAttribute("1891C184-CD86-400B-94D4-8E430D5F3C93")]
    public interface CancelCheckRowParams : ICancelCheckRowParams {
    }
    
    /// <summary>
    /// Created with new, this yields a CashDiscountClass. That class exposes the XML serialization
    /// methods, and any further members come from the ICashDiscount base interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CashDiscountClass))]
    [System.Runtime.InteropServices.GuidAttribute("A5A89DCB-D1DA-427D-BAED-14148108F76C")]
    public interface CashDiscount : ICashDiscount {
    }
    
    /// <summary>
    /// Created with new, this yields a CashDiscountParamsClass. CashDiscountsParams.Item and Add
    /// hand out objects of this type.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CashDiscountParamsClass))]
    [System.Runtime.InteropServices.GuidAttribute("2E10AE42-162E-4D47-898F-A8366F2F186D")]
    public interface CashDiscountParams : ICashDiscountParams {
    }
    
    /// <summary>
    /// Collection of cash discount parameter entries. The CoClass link means new
    /// CashDiscountsParams() creates a CashDiscountsParamsClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CashDiscountsParamsClass))]
    [System.Runtime.InteropServices.GuidAttribute("752347C9-65E3-472C-8D94-52B26E2DC09E")]
    public interface CashDiscountsParams : ICashDiscountsParams {
    }
    
    /// <summary>
    /// COM class behind CampaignResponseType. Its GUID is the class identifier the runtime uses to
    /// create the object, so creation fails with a COMException if no server is registered under
    /// it. ClassInterfaceType.None means no extra class interface is exposed; callers reach members
    /// only through the listed interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("AC184E5E-AC59-4970-948D-4BBB6978BDB8")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CampaignResponseTypeClass : ICampaignResponseType, CampaignResponseType {
        /// <summary>
        /// Writes the object's state as XML to the named file. The path goes to the server as a
        /// BSTR, and any failure on the server side comes back to managed code as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the object's state as an XML string; the BSTR result is turned into a managed
        /// string. Passing this string to FromXMLString on an object of the same type is the
        /// in-memory counterpart of ToXMLFile followed by FromXMLFile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns, as a string, the XML schema the server exposes for this object type. Callers
        /// can use it to check text before handing it to FromXMLString or FromXMLFile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Loads the object's state from an XML file at the given path. Late-bound callers find
        /// this member by DispId 4, so renumbering these DispIds would break script or IDispatch
        /// clients even if early-bound C# callers kept working.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Replaces the object's state with the given XML text. The argument is marked In, so
        /// nothing is copied back into the managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// COM class for CampaignResponseTypeParams. It carries the same five XML methods with the same
    /// DispIds, 1 through 5, as CampaignResponseTypeClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("5A1A536D-64F5-45C3-96A5-D757B60062AB")]
    public class CampaignResponseTypeParamsClass : ICampaignResponseTypeParams, CampaignResponseTypeParams {
        /// <summary>
        /// Saves these parameters to an XML file, so a query or delete request can be stored and
        /// replayed later through FromXMLFile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Serializes the parameters to XML text returned as a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the XML schema for this parameter type as a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Fills these parameters from an XML file at the given path before the object is passed to
        /// a service method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Fills these parameters from XML text. The text is passed in as a BSTR, and the object
        /// keeps whatever state the server reads from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// COM collection class for CampaignResponseTypeParams. DefaultMemberAttribute("Item") makes
    /// Item the default member for late-bound languages, so a script can write coll(0) as well as
    /// coll.Item(0). Implementing IEnumerable lets C# code foreach over it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("54B06B32-2419-4A41-A360-59891E65997F")]
    public class CampaignResponseTypeParamsCollectionClass : ICampaignResponseTypeParamsCollection, CampaignResponseTypeParamsCollection, System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 is the standard COM identifier for an enumerator, and FRestricted hides the
        /// member from type browsers. The custom marshaler wraps the server's IEnumVARIANT in a
        /// managed IEnumerator, so foreach (CampaignResponseTypeParams p in coll) works; each
        /// element comes back as an object that foreach casts to the loop type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 marks this as the COM default value member. The index is marshaled as a
        /// VARIANT, so any boxed value can be passed, for example an int 0 or a string. Which index
        /// kinds are accepted, and what happens when an index is out of range, is decided by the
        /// server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CampaignResponseTypeParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Appends a new empty entry and returns it, so the caller fills the returned object in
        /// place instead of building one and inserting it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CampaignResponseTypeParams Add();
        
        /// <summary>
        /// Writes the whole collection to an XML file. In these collection classes the XML methods
        /// start at DispId 3, because 0 and 2 belong to Item and Add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Serializes every entry of the collection to one XML string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the collection's XML schema. Unlike the single-object classes, this collection
        /// declares no FromXMLFile or FromXMLString, so it cannot be reloaded from XML through
        /// these members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
    
    /// <summary>
    /// COM class for CampaignResponseTypeService. Typical flow: AddResponseType stores a
    /// CampaignResponseType and returns its params; GetResponseType turns params back into the full
    /// object; GetResponseTypeList returns a collection of params to look up one by one.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("1C411434-E791-473D-8178-F4EDA7BD9142")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CampaignResponseTypeServiceClass : ICampaignResponseTypeService, CampaignResponseTypeService {
        /// <summary>
        /// Returns a new data object of the kind chosen by the enum, sent to the server as an int.
        /// For example, crtsCampaignResponseTypeParams passes 2. The result is marshaled as
        /// IDispatch and typed as object, so the caller must cast it to the interface it expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] CampaignResponseTypeServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// Like GetDataInterface, but the server chooses the object and fills it from an XML file.
        /// The result comes back as an untyped IDispatch object that must be cast before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Builds a data object from XML text and returns it late-bound as object. Which interface
        /// the result supports depends on the XML passed in, so the cast must match the content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Looks up one response type, using the fields of the given params object as the key.
        /// Service operations use DispIds from 10 upward, leaving 1 to 3 for the data-interface
        /// factories.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CampaignResponseType GetResponseType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CampaignResponseTypeParams pICampaignResponseTypeParams);
        
        /// <summary>
        /// Stores a new response type on the server and returns a params object that can later be
        /// passed to GetResponseType or DeleteResponseType to refer to the same record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CampaignResponseTypeParams AddResponseType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CampaignResponseType pICampaignResponseType);
        
        /// <summary>
        /// Writes changes made to an existing response type back to the server. No params are
        /// returned, so the caller keeps using the same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void UpdateResponseType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CampaignResponseType pICampaignResponseType);
        
        /// <summary>
        /// Removes the response type identified by the given params object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void DeleteResponseType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CampaignResponseTypeParams pICampaignResponseTypeParams);
        
        /// <summary>
        /// Returns the stored response types as a collection of params objects, not full objects.
        /// Getting full details needs one GetResponseType call per entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CampaignResponseTypeParamsCollection GetResponseTypeList();
    }
    
    /// <summary>
    /// Selects which object CampaignResponseTypeService.GetDataInterface creates. The values cross
    /// COM as ints, so the numbers, not the names, must stay in step with the server.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A52CBD6C-FDAC-48F8-A13B-66D2F1E87E7B")]
    public enum CampaignResponseTypeServiceDataInterfaces : int {
        /// <summary>
        /// Sends 0; its name matches the CampaignResponseType data object.
        /// </summary>
        crtsCampaignResponseType = 0,
        /// <summary>
        /// Sends 1; its name matches the params collection.
        /// </summary>
        crtsCampaignResponseTypeParamsCollection = 1,
        /// <summary>
        /// Sends 2; its name matches a single params object.
        /// </summary>
        crtsCampaignResponseTypeParams = 2,
    }
    
    /// <summary>
    /// Campaign state values, sent to the server as 32-bit ints.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E0A39464-1EA6-4833-B37B-13DFF67C7286")]
    public enum CampaignStatusEnum : int {
        /// <summary>
        /// Sends 0. A zero-initialized int field of this enum type reads as this member.
        /// </summary>
        csOpen = 0,
        csFinished = 1,
        csCanceled = 2,
    }
    
    /// <summary>
    /// Campaign channel kinds, numbered 0 to 7 in declaration order. An int received from COM
    /// outside this range still casts to the enum without error, so a switch over it needs a
    /// default branch.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3FD33D39-F32E-444C-B29D-6D58DAC6F17D")]
    public enum CampaignTypeEnum : int {
        /// <summary>
        /// Sends 0, the default value of an uninitialized field of this enum type.
        /// </summary>
        ctEmail = 0,
        ctMail = 1,
        ctFax = 2,
        ctPhoneCall = 3,
        ctMeeting = 4,
        ctSMS = 5,
        ctWeb = 6,
        /// <summary>
        /// Sends 7, the highest value declared.
        /// </summary>
        ctOthers = 7,
    }
    
    /// <summary>
    /// COM collection class for CampaignParams entries, returned by CampaignsService.GetList. It
    /// follows the same layout as the response-type collection: DispId -4 enumerator, DispId 0
    /// default Item, DispId 2 Add and XML output at DispIds 3 to 5.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("215A5610-7BBC-4D8A-B41F-33EF4BFBEF9F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class CampaignsParamsClass : ICampaignsParams, CampaignsParams, System.Collections.IEnumerable {
        /// <summary>
        /// Makes foreach over the campaign list possible. The custom marshaler turns the server's
        /// IEnumVARIANT into a managed IEnumerator, and each element comes back as an object that
        /// the loop casts to CampaignParams.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Default member at DispId 0, so late-bound code can index the collection directly. The
        /// VARIANT index is interpreted by the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CampaignParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Creates an empty CampaignParams entry inside this collection and returns it for the
        /// caller to fill.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CampaignParams Add();
        
        /// <summary>
        /// Saves every campaign parameter entry to one XML file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns all entries of the collection as one XML string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the XML schema for the collection as a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
    
    /// <summary>
    /// COM class for CampaignsService. Add returns the CampaignParams that identifies a stored
    /// Campaign; Get, Cancel and Delete take such params; Update takes the full Campaign object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("3288D1F6-6EA4-4FA3-82E5-53943D2DA511")]
    public class CampaignsServiceClass : ICampaignsService, CampaignsService {
        /// <summary>
        /// Creates an empty data object chosen by CampaignsServiceDataInterfaces. For example,
        /// csCampaign passes 0. The object comes back untyped through IDispatch and must be cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterface([System.Runtime.InteropServices.InAttribute()] CampaignsServiceDataInterfaces enumMSDI);
        
        /// <summary>
        /// Creates and fills a data object from an XML file. The result is late-bound, so the
        /// caller casts it to the interface that matches the file's content.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Creates a data object from XML text instead of a file. Failures in the server come back
        /// as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDataInterfaceFromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
        
        /// <summary>
        /// Stores a new Campaign and returns its params, which are the handle that Get, Cancel and
        /// Delete need later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CampaignParams Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Campaign pICampaign);
        
        /// <summary>
        /// Writes changes to an existing Campaign back to the server. It returns nothing, so any
        /// error comes back as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void Update([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Campaign pICampaign);
        
        /// <summary>
        /// Deletes the campaign that the given params identify. It takes params rather than a
        /// Campaign, so a caller holding only a list entry can delete without fetching first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CampaignParams pICampaignParams);
        
        /// <summary>
        /// Fetches the full Campaign for the given params, for example for one entry taken from
        /// GetList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Campaign Get([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CampaignParams pICampaignParams);
        
        /// <summary>
        /// Returns a CampaignsParams collection holding one params entry per campaign the server
        /// lists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CampaignsParams GetList();
        
        /// <summary>
        /// Cancels the campaign that the params identify. DispId 15 is separate from Delete's
        /// DispId 12, so this call is distinct from removing the record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void Cancel([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CampaignParams pICampaignParams);
    }
    
    /// <summary>
    /// Selects which object CampaignsService.GetDataInterface builds. The ints 0 to 2 are what
    /// cross COM.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("371607CD-15A7-42E7-932D-E32B0C91255A")]
    public enum CampaignsServiceDataInterfaces : int {
        /// <summary>
        /// Sends 0; its name matches the Campaign data object.
        /// </summary>
        csCampaign = 0,
        /// <summary>
        /// Sends 1; its name matches the CampaignsParams collection.
        /// </summary>
        csCampaignsParams = 1,
        /// <summary>
        /// Sends 2; its name matches a single CampaignParams object.
        /// </summary>
        csCampaignParams = 2,
    }
    
    /// <summary>
    /// COM class behind CancelCheckRowParams, exposing the five XML methods at DispIds 1 to 5.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("9775A0A5-789A-4D41-B4AC-EA33F3EC6945")]
    public class CancelCheckRowParamsClass : ICancelCheckRowParams, CancelCheckRowParams {
        /// <summary>
        /// Writes these cancellation parameters to an XML file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns these parameters as XML text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the XML schema for this parameter type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Loads the parameters from an XML file at the given path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Loads the parameters from XML text passed as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// Three-valued cancellation status, sent as ints 0 to 2. csYes is 0, so a freshly zeroed value
    /// reads as csYes, not csNo.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B7BAD37F-FD45-4EF4-9D82-A81A11F743F1")]
    public enum CancelStatusEnum : int {
        csYes = 0,
        csNo = 1,
        csCancellation = 2,
    }
    
    /// <summary>
    /// Two-valued choice between card and account, sent as 0 or 1. Any other int from the server
    /// still casts to this type without error.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1C218A0E-FD5A-4DC2-8400-7902611430DA")]
    public enum CardOrAccountEnum : int {
        coaCard = 0,
        coaAccount = 1,
    }
    
    /// <summary>
    /// COM class behind CashDiscount; its GUID is the identifier used to create the object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("91D09078-1DA3-4320-BDAF-AFCD977F7E83")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CashDiscountClass : ICashDiscount, CashDiscount {
        /// <summary>
        /// Writes the cash discount as XML to the named file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the cash discount's state as an XML string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the XML schema for a cash discount as a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Reads the cash discount's state from an XML file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Replaces the cash discount's state with the given XML text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// COM class for CashDiscountParams, the element type of CashDiscountsParams.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("4600E0D8-E8C5-4CC3-93CB-68DB78774B44")]
    public class CashDiscountParamsClass : ICashDiscountParams, CashDiscountParams {
        /// <summary>
        /// Saves these discount parameters to an XML file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Serializes these parameters to an XML string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the schema for this parameter type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        
        /// <summary>
        /// Fills the parameters from an XML file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Fills the parameters from XML text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void FromXMLString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
    }
    
    /// <summary>
    /// COM collection of CashDiscountParams entries. It has the same layout as the other
    /// collections here: enumerator at -4, default Item at 0, Add at 2 and XML output at 3 to 5,
    /// with no XML loading.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.GuidAttribute("04A588AD-9FA8-4238-8044-D70C1988BFD2")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CashDiscountsParamsClass : ICashDiscountsParams, CashDiscountsParams, System.Collections.IEnumerable {
        /// <summary>
        /// Lets foreach walk the cash discount parameter entries. The
        /// EnumeratorToEnumVariantMarshaler adapts the COM enumerator, so each element arrives as
        /// an object to be cast to CashDiscountParams.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns one entry for a VARIANT index. Because it is the default member, a script can
        /// write coll(i).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CashDiscountParams Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
        
        /// <summary>
        /// Appends a new empty CashDiscountParams entry and returns it to be filled in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CashDiscountParams Add();
        
        /// <summary>
        /// Writes the whole collection to an XML file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void ToXMLFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Returns the whole collection as one XML string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ToXMLString();
        
        /// <summary>
        /// Returns the XML schema for this collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
    }
}
