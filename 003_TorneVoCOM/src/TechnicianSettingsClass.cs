namespace TorneVoCOM
{

    // CoClass: TechnicianSettings

    [global::System.Runtime.InteropServices.Guid("898435B2-FFCC-44C5-BA90-0E7D11A7DA9E")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class TechnicianSettingsClass : ITechnicianSettings, TechnicianSettings
    {

        #region ToXMLFile Method
        /// <summary>
        /// Returns the object's XML representation, saves the representation to the specified file.
        /// Contains only the data of the object and not the UDFs
        /// </summary>
        /// <param name="bstrFileName">- The XML file name (full path)</param>
        /// <returns>
        /// No return parameters
        /// </returns>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ToXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        #endregion



        #region ToXMLString Method
        /// <summary>
        /// Returns the object's XML representation.
        /// Contains only the data of the object and not the UDFs
        /// </summary>
        /// <returns>
        /// The XML string
        /// </returns>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ToXMLString();
        #endregion



        #region GetXMLSchema Method
        /// <summary>
        /// Returns The XML schema that represents the object as a string.
        /// </summary>
        /// <returns>
        /// The XML schema string
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetXMLSchema();
        #endregion



        #region FromXMLFile Method
        /// <summary>
        /// Initializes the object from its xml representation data item.
        /// Sets the object data according to the values of the specified XML file.
        /// The specified file must contain only the data of the object and not the UDFs.
        /// </summary>
        /// <param name="bstrFileName">- The XML file name (full path)</param>
        /// <returns>
        /// No return parameters
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void FromXMLFile([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        #endregion



        #region FromXMLString Method
        /// <summary>
        /// Initializes the object from its xml representation data item.
        /// Sets the object data according to the values of the specified XML string.
        /// The specified string must contain only the data of the object and not the UDFs.
        /// </summary>
        /// <param name="bstrXML">- The XML string</param>
        /// <returns>
        /// No return parameters
        /// </returns>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FromXMLString([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXML);
        #endregion

    }
}
