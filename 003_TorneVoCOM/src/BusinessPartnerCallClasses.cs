/*
 * Declares managed wrappers for COM classes, so C# code can create business-partner,
 * business-place, CCD-number and call-argument objects and call their members. Each wrapper
 * carries a class identifier in its Guid attribute. Constructing one with new makes the runtime
 * create the COM object with that identifier. Every extern method body is supplied by the runtime,
 * which forwards the call to that object. Data crosses the boundary as BSTR strings, IDispatch or
 * interface pointers, and VARIANTs, as each MarshalAs attribute states, and the enums give the
 * integer arguments for the service classes' GetDataInterface methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Collections;

namespace TorneVoCOM
{
    #pragma warning disable CS1591

        /// <summary>
        /// ComImport means the class has no managed implementation of its own.
        /// ClassInterfaceType.None stops the runtime from generating a class interface, so callers
        /// reach members only through the interfaces listed after the colon. FCanCreate marks the
        /// type as creatable.
        /// </summary>
        [ComImport, ClassInterface(ClassInterfaceType.None)]
        [Guid("38038B4E-6B7A-441F-81C6-9B699CC4DE6A"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
        public class BusinessPartnerPropertiesServiceClass : IBusinessPartnerPropertiesService, BusinessPartnerPropertiesService
        {
            /// <summary>
            /// The InternalCall and Runtime flags tell the runtime to route this empty extern to
            /// the COM object. The enum value picks the kind of data object wanted; for example
            /// bppsBusinessPartnerPropertyParams is sent as 2. The result comes back as a
            /// late-bound IDispatch wrapped in object, so the caller must cast it before use.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            public extern virtual object GetDataInterface([In] BusinessPartnerPropertiesServiceDataInterfaces enumMSDI);
            /// <summary>
            /// Takes no enum argument, so nothing in this declaration fixes which data type comes
            /// back. The caller's cast has to match what the file holds. The path is marshaled as a
            /// BSTR.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            public extern virtual object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            /// <summary>
            /// Works like GetDataInterfaceFromXMLFile, but the BSTR carries the XML text itself
            /// rather than a path to it.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            public extern virtual object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
            /// <summary>
            /// The dispatch IDs jump from 3 to 10 here, and each must equal the ID the COM type
            /// publishes, or late-bound calls reach the wrong member. The argument is marshaled as
            /// an interface pointer, not IDispatch.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(10)]
            public extern virtual void UpdateBusinessPartnerProperty([In, MarshalAs(UnmanagedType.Interface)] BusinessPartnerProperty pIBusinessPartnerProperty);
            /// <summary>
            /// Unlike the GetDataInterface methods, the result is typed as BusinessPartnerProperty
            /// and marshaled as an interface, so no cast is needed.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(11)]
            [return: MarshalAs(UnmanagedType.Interface)]
            public extern virtual BusinessPartnerProperty GetBusinessPartnerProperty([In, MarshalAs(UnmanagedType.Interface)] BusinessPartnerPropertyParams pIBusinessPartnerPropertyParams);
            /// <summary>
            /// Takes no arguments and returns a typed BusinessPartnerPropertiesParams interface.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            public extern virtual BusinessPartnerPropertiesParams GetBusinessPartnerPropertyList();
        }

        /// <summary>
        /// No member has an explicit value, so the values run from 0 in declaration order.
        /// Reordering or inserting members changes the integers GetDataInterface sends.
        /// </summary>
        [Guid("72E4C0DE-3C24-4A4A-B96F-BD3DB1D418D3")]
        public enum BusinessPartnerPropertiesServiceDataInterfaces
        {
            /// <summary>
            /// Value 0, being first.
            /// </summary>
            bppsBusinessPartnerProperty,
            bppsBusinessPartnerPropertiesParams,
            /// <summary>
            /// Value 2, being third.
            /// </summary>
            bppsBusinessPartnerPropertyParams
        }

        /// <summary>
        /// Its five members use dispatch IDs 1 to 5. The To methods write or return XML, the From
        /// methods take XML in, and GetXMLSchema returns schema text, all as BSTR strings.
        /// </summary>
        [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
        [Guid("3329D652-8FFF-4076-B051-A4B503878986")]
        public class BusinessPartnerPropertyClass : IBusinessPartnerProperty, BusinessPartnerProperty
        {
            /// <summary>
            /// Returns nothing, so a failure can only reach the caller as the exception the COM
            /// interop layer raises from a failing HRESULT.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            public extern virtual void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            /// <summary>
            /// The BSTR returned by the COM object is turned into a managed string by the
            /// marshaler.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            public extern virtual string ToXMLString();
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            public extern virtual string GetXMLSchema();
            /// <summary>
            /// Returns void, so the file's content goes into this existing object rather than into
            /// a new one.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(4)]
            public extern virtual void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
        }

        /// <summary>
        /// Same members and dispatch IDs as BusinessPartnerPropertyClass, but with its own class
        /// identifier, so new creates a different COM type.
        /// </summary>
        [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
        [Guid("51090998-B57D-4A0B-A634-4664FE76FA57")]
        public class BusinessPartnerPropertyParamsClass : IBusinessPartnerPropertyParams, BusinessPartnerPropertyParams
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            public extern virtual void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual string ToXMLString();
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            public extern virtual string GetXMLSchema();
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(5)]
            public extern virtual void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
        }

        [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
        [Guid("4A1DF035-9612-4CCC-B9B8-C58511D0D705")]
        public partial class BusinessPartnersClass : IBusinessPartners, BusinessPartners
        {
            /// <summary>
            /// The int result comes straight from the COM object; this declaration does not
            /// interpret it.
            /// </summary>
            [DispId(50)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual int Add();
            /// <summary>
            /// CardCode is sent as a BSTR, and the bool is the COM object's answer for that key.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(57)]
            public extern virtual bool GetByKey([MarshalAs(UnmanagedType.BStr)] string CardCode);
            /// <summary>
            /// Marked In and Out and passed by ref, so the COM object may replace the string, and
            /// the caller's variable holds the new value after the call.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(59)]
            public extern virtual void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
            /// <summary>
            /// Like Add, Remove, Cancel and Close, it returns the COM object's int unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(60)]
            public extern virtual int Update();
            [DispId(74)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual int Remove();
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(75)]
            public extern virtual int Cancel();
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(76)]
            public extern virtual int Close();
            /// <summary>
            /// Returns the object's XML directly as a BSTR. SaveToFile below takes its path by
            /// value, unlike SaveXML's ref parameter.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(145)]
            [return: MarshalAs(UnmanagedType.BStr)]
            public extern virtual string GetAsXML();
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(146)]
            public extern virtual void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
            /// <summary>
            /// Takes a path, not XML text, and returns an int from the COM object.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(191)]
            public extern virtual int UpdateFromXML([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        }

        /// <summary>
        /// Follows the same GetDataInterface pattern as BusinessPartnerPropertiesServiceClass, with
        /// IDs 1 to 3. Its one operation, CreateOpenBalance, has dispatch ID 10.
        /// </summary>
        [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
        [Guid("EEA5B4B4-F1E5-4CC2-9514-C80EE92DF9C2")]
        public class BusinessPartnersServiceClass : IBusinessPartnersService, BusinessPartnersService
        {
            /// <summary>
            /// Returns object as IDispatch; the caller casts it to the type selected by enumMSDI.
            /// </summary>
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual object GetDataInterface([In] BusinessPartnersServiceDataInterfaces enumMSDI);
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual object GetDataInterfaceFromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(3)]
            public extern virtual object GetDataInterfaceFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLString);
            /// <summary>
            /// Both arguments are marshaled as interface pointers and nothing is returned. The enum
            /// below has a member named after each parameter type.
            /// </summary>
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void CreateOpenBalance([In, MarshalAs(UnmanagedType.Interface)] OpenningBalanceAccount pIOpenningBalanceAccount, [In, MarshalAs(UnmanagedType.Interface)] BPCodes pBPCodes);
        }

        /// <summary>
        /// Implicit values: bpsdiOpenningBalanceAccount is 0 and bpsdiBPCodes is 1.
        /// </summary>
        [Guid("D092E7B6-BDD7-43AD-9002-0F78D1F99E38")]
        public enum BusinessPartnersServiceDataInterfaces
        {
            bpsdiOpenningBalanceAccount,
            bpsdiBPCodes
        }

        /// <summary>
        /// Add and Delete take no line argument. SetCurrentLine is the only member here that takes
        /// a line number.
        /// </summary>
        [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
        [Guid("EF78E12B-50D7-424C-9314-1275E4EEAF23")]
        public class BusinessPlaceIENumbersClass : IBusinessPlaceIENumbers, BusinessPlaceIENumbers
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(5)]
            public extern virtual void Add();
            /// <summary>
            /// LineNum is passed by value as a plain 32-bit integer with no marshaling attribute.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(6)]
            public extern virtual void SetCurrentLine(int LineNum);
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void Delete();
        }

        /// <summary>
        /// Uses the same dispatch IDs 5, 6 and 8 as BusinessPlaceIENumbersClass. Its parameter is
        /// named LineNumber, but it is passed at the same position with the same type.
        /// </summary>
        [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
        [Guid("08F4BA3C-A72A-4612-B5D4-F3E1C120004E")]
        public class BusinessPlaceTributaryInfosClass : IBusinessPlaceTributaryInfos, BusinessPlaceTributaryInfos
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(5)]
            public extern virtual void Add();
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void SetCurrentLine(int LineNumber);
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(8)]
            public extern virtual void Delete();
        }

        /// <summary>
        /// Keyed by an int identifier through GetByKey, where BusinessPartnersClass uses a string
        /// code.
        /// </summary>
        [ComImport, ClassInterface(ClassInterfaceType.None), Guid("ADDFFAB7-1BA1-4C06-8229-D3CE76605700")]
        [TypeLibType(TypeLibTypeFlags.FCanCreate)]
        public class BusinessPlacesClass : IBusinessPlaces, BusinessPlaces
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            public extern virtual void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            /// <summary>
            /// The path is passed by ref and marshaled both ways, so the COM object can change the
            /// caller's string.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2)]
            public extern virtual void SaveXML([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrFileName);
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            public extern virtual string GetAsXML();
            /// <summary>
            /// The int key is marked In only, so no value flows back through it.
            /// </summary>
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual bool GetByKey([In] int lBplId);
            /// <summary>
            /// Update, Add and Remove use dispatch IDs 20, 45 and 46, and each returns the COM
            /// object's int unchanged.
            /// </summary>
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual int Update();
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(45)]
            public extern virtual int Add();
            [DispId(46)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual int Remove();
        }

        /// <summary>
        /// Uses the same five XML members and IDs 1 to 5 as the other single-object wrappers, with
        /// its own class identifier.
        /// </summary>
        [ComImport, ClassInterface(ClassInterfaceType.None), Guid("B1360D3C-7B91-4D57-BA4A-EC086D4774AE")]
        [TypeLibType(TypeLibTypeFlags.FCanCreate)]
        public class CCDNumberClass : ICCDNumber, CCDNumber
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            public extern virtual string ToXMLString();
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            public extern virtual string GetXMLSchema();
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
        }

        /// <summary>
        /// Here SetCurrentLine is dispatch ID 3 and Add is 4, while the business-place collections
        /// use 6 and 5. The IDs cannot be copied from one wrapper to another.
        /// </summary>
        [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
        [Guid("B9141FA1-3EC2-47AC-B722-62DCFCAF5295")]
        public class CCDNumbersClass : ICCDNumbers, CCDNumbers
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3)]
            public extern virtual void SetCurrentLine(int LineNum);
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void Add();
        }

        /// <summary>
        /// Implicit values: cimOnRemainingAmount is 0 and cimOnOriginalSum is 1.
        /// </summary>
        [Guid("77E1609C-5B59-4AEC-BF09-BB46EF30B186")]
        public enum CalculateInterestMethodEnum
        {
            cimOnRemainingAmount,
            cimOnOriginalSum
        }

        /// <summary>
        /// Implicit values: cbYearly is 0 and cbMonthly is 1.
        /// </summary>
        [Guid("561F40AC-A356-4205-ADB1-5A53B307A1FC")]
        public enum CalculationBaseEnum
        {
            cbYearly,
            cbMonthly
        }

        /// <summary>
        /// Same five XML members with dispatch IDs 1 to 5 as the other single-object wrappers.
        /// </summary>
        [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
        [Guid("4DC221EF-0E47-4EB3-A14C-A92F31E956DD")]
        public class CallArgumentClass : ICallArgument, CallArgument
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            public extern virtual string ToXMLString();
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            public extern virtual string GetXMLSchema();
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
        }

        /// <summary>
        /// DefaultMember names Item as the default member for reflection and late-bound callers,
        /// which matches its dispatch ID 0. Implementing IEnumerable lets foreach walk the
        /// collection through GetEnumerator.
        /// </summary>
        [DefaultMember("Item"), Guid("C8A713C7-A32D-46CC-87FC-EF65827B1E49"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
        [ComImport]
        public class CallArgumentsClass : ICallArguments, CallArguments, IEnumerable
        {
            /// <summary>
            /// Dispatch ID -4 is the standard COM new-enumerator ID, and FRestricted hides the
            /// member from type-library browsers. The custom marshaler turns the IEnumVARIANT the
            /// COM object returns into a managed IEnumerator, so a change to the marshaler string
            /// breaks enumeration.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
            [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
            public extern virtual IEnumerator GetEnumerator();
            /// <summary>
            /// vtIndex is marshaled as a VARIANT, so the caller can pass any type the COM side
            /// accepts as an index. The element comes back typed as CallArgument.
            /// </summary>
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            public extern virtual CallArgument Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
            /// <summary>
            /// Returns a CallArgument interface rather than an int status, unlike Add on the
            /// business-partner and business-place classes.
            /// </summary>
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(2)]
            public extern virtual CallArgument Add();
            /// <summary>
            /// The collection's XML members start at dispatch ID 3 because Item and Add use 0 and
            /// 2. Only the To and GetXMLSchema methods are declared here.
            /// </summary>
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual string ToXMLString();
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(5)]
            public extern virtual string GetXMLSchema();
        }

        /// <summary>
        /// Same member shape and dispatch IDs 1 to 5 as CallArgumentClass, but it implements the
        /// CallMessageArgument interfaces under its own class identifier.
        /// </summary>
        [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
        [Guid("0278D428-E7EE-4F0D-ACE4-1CBADAE17BC2")]
        public class CallMessageArgumentClass : ICallMessageArgument, CallMessageArgument
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            public extern virtual void ToXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual string ToXMLString();
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            public extern virtual string GetXMLSchema();
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(4)]
            public extern virtual void FromXMLFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(5)]
            public extern virtual void FromXMLString([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
        }
    
    #pragma warning restore CS1591
}
