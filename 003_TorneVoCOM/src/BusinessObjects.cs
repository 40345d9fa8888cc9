/*
 * Declares .NET classes that stand for COM objects, so managed code can create them with new and
 * call them like ordinary objects. Each class body holds only extern InternalCall methods, so
 * every call is forwarded by the runtime to the COM object: strings cross as BSTRs and objects
 * cross as COM interface pointers. Most classes are data objects that can be written to XML, read
 * back from XML as a file or a string, and asked for their XML schema. The two service classes
 * hand out such objects, either untyped through GetDataInterface or typed through methods that
 * take a filled parameter object. Two collection classes expose Item as their default member and a
 * COM enumerator, so they work with foreach. Two enums give the integer codes that
 * GetDataInterface accepts.
 */
namespace TorneVoCOM
{
	/// <summary>
	/// ComImport tells the runtime that the body is not managed code. The Guid below is used as the
	/// CLSID when new creates the object, so changing it makes creation target a different
	/// registered class. TypeLibType 2 is the CanCreate flag, and ClassInterface 0 (None) means no
	/// extra class interface is produced, so callers go through the listed interfaces. The same
	/// attribute block heads every class in this namespace.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("53845C38-AC44-41AE-B21A-9A9EE1018A4D")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	public class MaterialRevaluationFIFOClass : MaterialRevaluationFIFO, IMaterialRevaluationFIFO
	{
		/// <summary>
		/// Writes this object's state as XML to the named file. The path crosses as a BSTR, so a
		/// null string arrives as a null BSTR, and how that is handled rests with the COM object. A
		/// failing HRESULT comes back to .NET as an exception rather than a return value.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns the same XML as a managed string. The runtime converts the returned BSTR into a
		/// .NET string and frees the native copy, so the caller owns only the managed string.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// Returns the XML schema text for this object type. It takes no input and does not depend
		/// on what has been loaded into this instance.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// Loads state from an XML file, overwriting the object in place; it returns nothing, so
		/// any failure shows up only as an exception. It pairs with ToXMLFile for a round trip:
		/// write with one and read back with the other.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Loads state from XML held in a string, mirroring FromXMLFile. Passing text from
		/// ToXMLString on another instance of the same type copies that object's state into this
		/// one.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// The parameter object that MaterialRevaluationFIFOServiceClass.GetMaterialRevaluationFIFO
	/// takes. It has the same five XML members, under the same dispatch ids 1 to 5, as the result
	/// class above.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("6DE9F2ED-C121-43F2-B922-CE373DC2EC17")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	public class MaterialRevaluationFIFOParamsClass : MaterialRevaluationFIFOParams, IMaterialRevaluationFIFOParams
	{
		/// <summary>
		/// Saves the parameters to a file, so a filled set can be stored and reloaded later with
		/// FromXMLFile on a fresh instance.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns the parameters as an XML string, which the service's
		/// GetDataInterfaceFromXMLString also accepts as input.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// Returns the schema that XML given to FromXMLString or FromXMLFile on this type is
		/// expected to follow.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// Fills this parameter object from an XML file in place, replacing what was set before.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Fills this parameter object from an XML string. Late-bound callers reach it by dispatch
		/// id 5, so the id must stay as it is for them to keep working.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// Entry point for the FIFO revaluation data: it has no XML members of its own and instead
	/// produces the objects declared above. The usual order is to obtain or build a parameter
	/// object, fill it, then pass it to GetMaterialRevaluationFIFO.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("6AEEDCED-BA23-49D4-9853-D371A33AA311")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	public class MaterialRevaluationFIFOServiceClass : MaterialRevaluationFIFOService, IMaterialRevaluationFIFOService
	{
		/// <summary>
		/// Returns a new data object chosen by the enum code, typed only as object because it is
		/// marshalled as IDispatch. The caller must cast it to the matching type; for example, code
		/// 3 goes with MaterialRevaluationFIFOParams. The enum crosses as its underlying integer
		/// value.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern object GetDataInterface([global::System.Runtime.InteropServices.InAttribute()] MaterialRevaluationFIFOServiceDataInterfaces enumMSDI);
		
		/// <summary>
		/// Builds a data object from an XML file instead of an enum code. Like GetDataInterface, it
		/// returns an IDispatch object that the caller has to cast.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern object GetDataInterfaceFromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Same as GetDataInterfaceFromXMLFile, but the XML comes from a string, for example one
		/// produced by ToXMLString on a parameter object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern object GetDataInterfaceFromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
		/// <summary>
		/// Takes a filled parameter object and returns the result as a typed interface, so no cast
		/// is needed. Both directions are marshalled as COM interface pointers, which means the
		/// argument must be a COM-backed object such as a MaterialRevaluationFIFOParamsClass
		/// instance.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(10)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern MaterialRevaluationFIFO GetMaterialRevaluationFIFO([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MaterialRevaluationFIFOParams pIMaterialRevaluationFIFOParams);
	}
	/// <summary>
	/// Codes for MaterialRevaluationFIFOServiceClass.GetDataInterface. Each member has an explicit
	/// value, because the server sees only the integer and reordering the members must not change
	/// what is requested.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("F85C15ED-F8A8-4233-B99D-67F0905DEB31")]
	public enum MaterialRevaluationFIFOServiceDataInterfaces
	{
		
		/// <summary>
		/// Code 0, named after the MaterialRevaluationFIFO type that GetMaterialRevaluationFIFO
		/// returns.
		/// </summary>
		mrfifosMaterialRevaluationFIFO = 0,
		
		/// <summary>
		/// Code 1. It is a separate value from the singular Layer code that follows, so the two are
		/// not interchangeable.
		/// </summary>
		mrfifosLayers = 1,
		
		/// <summary>
		/// Code 2, the singular form next to code 1.
		/// </summary>
		mrfifosLayer = 2,
		
		/// <summary>
		/// Code 3, named after the parameter type that GetMaterialRevaluationFIFO takes.
		/// </summary>
		mrfifosMaterialRevaluationFIFOParams = 3,
	}
	/// <summary>
	/// A single parameter record for the SNB revaluation service. Both of the service's typed
	/// methods take one of these as their argument.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("0E5D3EF2-D492-40EB-BD69-4FBFE39FD6B7")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	public class MaterialRevaluationSNBParamClass : MaterialRevaluationSNBParam, IMaterialRevaluationSNBParam
	{
		/// <summary>
		/// Writes this parameter record to an XML file. An exception is raised if the COM call
		/// fails, for example on a path the server cannot write.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns this record as an XML string, converted from the BSTR that the server returns.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// Returns the schema text for this record type, independent of the record's current
		/// values.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// Replaces this record's values with those read from an XML file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Replaces this record's values with those parsed from an XML string.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// The item type returned by the SNB service's Add method and held by
	/// MaterialRevaluationSNBParamsCollection. It carries the same five XML members as the other
	/// data classes.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("1DC7F686-6977-4C16-A1B2-190452F683BD")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	public class MaterialRevaluationSNBParamsClass : MaterialRevaluationSNBParams, IMaterialRevaluationSNBParams
	{
		/// <summary>
		/// Saves this item as XML to a file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns this item as an XML string.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// Returns the XML schema for this item type.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// Loads this item from an XML file, replacing its current state.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Loads this item from an XML string, replacing its current state.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// A collection of MaterialRevaluationSNBParams items, returned by the SNB service's GetList.
	/// DefaultMember "Item" together with dispatch id 0 on Item makes Item the default member for
	/// late-bound callers. It implements IEnumerable, so foreach works through GetEnumerator. The
	/// collection can write XML but has no From methods, so it cannot be loaded back from XML
	/// directly.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("E1BFF588-ABAD-4AEA-A162-8A46F59C0F41")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	[global::System.Reflection.DefaultMemberAttribute("Item")]
	public class MaterialRevaluationSNBParamsCollectionClass : MaterialRevaluationSNBParamsCollection, IMaterialRevaluationSNBParamsCollection, global::System.Collections.IEnumerable
	{
		/// <summary>
		/// Dispatch id -4 is the standard new-enum id. The EnumeratorToEnumVariantMarshaler turns
		/// the COM IEnumVARIANT into a .NET IEnumerator, so foreach yields each item as an object
		/// that must be cast to MaterialRevaluationSNBParams. TypeLibFunc 1 marks the method as
		/// restricted, hiding it from type-library browsers.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(-4)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
			"d50a3a")]
		[global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Returns one item by index or key. The argument is packed into a VARIANT, so an int and a
		/// string reach the server as different variant types. Which kinds the collection accepts,
		/// and whether it counts from 0 or 1, is decided by the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(0)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern MaterialRevaluationSNBParams Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// Dispatch id 2 creates a new item, appends it to this collection and returns it for the
		/// caller to fill.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern MaterialRevaluationSNBParams Add();
		
		/// <summary>
		/// Writes the whole collection to an XML file. In this class it has dispatch id 3, not 1 as
		/// in the single-object classes, because ids 0 and 2 go to Item and Add.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns the whole collection as one XML string, under dispatch id 4.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// Returns the schema for the collection's XML, under dispatch id 5.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	}
	/// <summary>
	/// The service for SNB revaluation parameters. It has the same three generic factory methods as
	/// the FIFO service, plus Add and GetList, which both take a single
	/// MaterialRevaluationSNBParam.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("4CD54161-42AE-434D-A0CD-1050331D2188")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	public class MaterialRevaluationSNBServiceClass : MaterialRevaluationSNBService, IMaterialRevaluationSNBService
	{
		/// <summary>
		/// Returns a data object selected by a MaterialRevaluationSNBServiceDataInterfaces code, as
		/// an untyped IDispatch object. For example, code 0 is cast to MaterialRevaluationSNBParam,
		/// which is the argument that Add and GetList expect.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern object GetDataInterface([global::System.Runtime.InteropServices.InAttribute()] MaterialRevaluationSNBServiceDataInterfaces enumMSDI);
		
		/// <summary>
		/// Builds a data object from an XML file and returns it through IDispatch for the caller to
		/// cast.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern object GetDataInterfaceFromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Builds a data object from an XML string and returns it through IDispatch for the caller
		/// to cast.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern object GetDataInterfaceFromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLString);
		
		/// <summary>
		/// Sends one filled parameter record to the server and returns a
		/// MaterialRevaluationSNBParams object as a typed interface. The argument must be a COM
		/// object, because it is marshalled as an interface pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(10)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern MaterialRevaluationSNBParams Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MaterialRevaluationSNBParam pIMaterialRevaluationSNBParam);
		
		/// <summary>
		/// Takes a parameter record and returns a collection of MaterialRevaluationSNBParams, which
		/// the caller can enumerate with foreach or index through Item.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(11)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern MaterialRevaluationSNBParamsCollection GetList([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] MaterialRevaluationSNBParam pIMaterialRevaluationSNBParam);
	}
	/// <summary>
	/// Codes for MaterialRevaluationSNBServiceClass.GetDataInterface, each given an explicit value
	/// because only the integer reaches the server.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("4362FF23-886D-4E6E-93B4-C7318F6E0692")]
	public enum MaterialRevaluationSNBServiceDataInterfaces
	{
		
		/// <summary>
		/// Code 0, matching the single-record type that Add and GetList take.
		/// </summary>
		mrsnbsMaterialRevaluationSNBParam = 0,
		
		/// <summary>
		/// Code 1, matching the collection type that GetList returns.
		/// </summary>
		mrsnbsMaterialRevaluationSNBParamsCollection = 1,
		
		/// <summary>
		/// Code 2, matching the item type that Add returns and that the collection holds.
		/// </summary>
		mrsnbsMaterialRevaluationSNBParams = 2,
	}
	/// <summary>
	/// A line-oriented object with no XML members. It is driven by adding a line and by moving to a
	/// line by its number.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("64572B16-A58D-40D4-B869-10787D0A8EE2")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	public class MaterialRevaluation_linesClass : MaterialRevaluation_lines, IMaterialRevaluation_lines
	{
		/// <summary>
		/// Adds a line. It takes and returns nothing, so the new line can be reached afterwards
		/// only through SetCurrentLine.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Add();
		
		/// <summary>
		/// Selects a line by number, under dispatch id 9. The int crosses as a 4-byte integer. What
		/// range is valid, and what happens outside it, is decided by the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(9)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetCurrentLine(int LineNum);
	}
	/// <summary>
	/// A message data object with the standard five XML members under dispatch ids 1 to 5.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("5F05E0D7-EA2B-4FA6-B7DB-D436CB1AAD63")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	public class MessageClass : Message, IMessage
	{
		/// <summary>
		/// Writes the message to an XML file named by a BSTR path.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns the message as an XML string.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// Returns the XML schema for a message.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// Loads the message from an XML file, replacing its contents.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Loads the message from an XML string, replacing its contents.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// One column item, held by MessageDataColumnsClass and returned by that class's Item and Add.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("6D9B2EFB-F9A8-4AE9-9C92-6C0DDF80EA56")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	public class MessageDataColumnClass : MessageDataColumn, IMessageDataColumn
	{
		/// <summary>
		/// Writes this column to an XML file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns this column as an XML string.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// Returns the XML schema for a column.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// Loads this column from an XML file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Loads this column from an XML string.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
	/// <summary>
	/// A collection of MessageDataColumn items laid out like
	/// MaterialRevaluationSNBParamsCollectionClass: Item is the default member (dispatch id 0),
	/// enumeration uses id -4, Add uses 2, and the XML members use 3 to 5. It can be saved to XML
	/// but not loaded from it.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("36FA3872-B465-409C-8F70-24AC72D4D5CE")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	[global::System.Reflection.DefaultMemberAttribute("Item")]
	public class MessageDataColumnsClass : MessageDataColumns, IMessageDataColumns, global::System.Collections.IEnumerable
	{
		/// <summary>
		/// Lets foreach walk the columns by wrapping the COM enumerator in a .NET IEnumerator. Each
		/// element comes out as object and needs a cast to MessageDataColumn.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(-4)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
			", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
			"d50a3a")]
		[global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Returns one column for an index or key that is passed as a VARIANT. Its lookup rules,
		/// including the base of numeric indexes, belong to the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(0)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern MessageDataColumn Item([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);
		
		/// <summary>
		/// Creates a column, appends it to this collection and returns it, so the caller can set
		/// its values on the returned object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern MessageDataColumn Add();
		
		/// <summary>
		/// Writes all the columns to an XML file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns all the columns as one XML string.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// Returns the XML schema for the column collection.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
	}
	/// <summary>
	/// A message data line with the standard XML members, using the same ids 1 to 5 as
	/// MessageClass.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
	[global::System.Runtime.InteropServices.GuidAttribute("DEA042B3-1E27-4546-9F43-D78BD356E060")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
	public class MessageDataLineClass : MessageDataLine, IMessageDataLine
	{
		/// <summary>
		/// Writes this line to an XML file.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Returns this line as an XML string.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string ToXMLString();
		
		/// <summary>
		/// Returns the XML schema for a line.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern string GetXMLSchema();
		
		/// <summary>
		/// Loads this line from an XML file, replacing its contents.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
		
		/// <summary>
		/// Loads this line from an XML string. With FromXMLFile, it is one of the two ways to fill
		/// a line from saved XML.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
	}
}
