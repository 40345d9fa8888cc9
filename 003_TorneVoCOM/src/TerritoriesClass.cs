namespace TorneVoCOM
{

    // CoClass: Territories

    [global::System.Runtime.InteropServices.Guid("B03EE5C0-48D5-4E20-A33A-FF2DBE5AF478")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class TerritoriesClass : ITerritories, Territories
    {

        #region Add Method
        /// <summary>
        /// Add the current territory to the database.
        /// </summary>
        /// <returns type="Long">
        /// >0 if successful, -1 if failed;
        /// </returns>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Add();
        #endregion



        #region Update Method
        /// <summary>
        /// Update the current territory.
        /// </summary>
        /// <param name=" ">
        /// No parameters required.
        /// </param>
        /// <returns type="Long">
        /// >=0 if successful, -1 if failed.
        /// </returns>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Update();
        #endregion



        #region Remove Method
        /// <summary>
        /// Remove the current territory from the database.
        /// </summary>
        /// <param name=" ">
        /// No parameters required.
        /// </param>
        /// <returns type="Long">
        /// >=0 if successful, -1 if failed.
        /// </returns>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Remove();
        #endregion



        #region GetByKey Method

        /// <summary>
        /// Retrieve a territory based on the provided territory code.
        /// </summary>
        /// <param name="lID">- Territory ID</param>
        /// <returns type="Boolean">
        /// True if found and false if not.
        /// </returns>
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern bool GetByKey([global::System.Runtime.InteropServices.InAttribute()] int lID);
        #endregion



        #region SaveXML Method
        /// <summary>
        /// Saves a Territory SBObob CLR Object as an xml form in FileName for external usage
        /// </summary>
        /// <param name="FileName">- The path where to save the xml.
        /// </param>
        /// <returns>
        /// The saved xml full name
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void SaveXML([global::System.Runtime.InteropServices.InAttribute, global::System.Runtime.InteropServices.OutAttribute, global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
        #endregion



        #region GetAsXML Method

        /// <summary>
        /// Serializes a Territory object as xml and returns the result as a string representation
        /// </summary>
        /// <returns type="String">
        /// The Territory object as xml
        /// </returns>
        
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetAsXML();
        #endregion



        #region SaveToFile Method

        /// <summary>
        /// Serializes a Territory object and saves the result to an xml file
        /// </summary>
        /// <returns>
        /// No parameter needed
        /// </returns>
        
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveToFile([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        #endregion

    }
}
