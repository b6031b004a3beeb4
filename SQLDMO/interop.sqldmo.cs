/*
 * Declares the managed COM interop views of two SQL-DMO objects: a restore object and a rule
 * object. Each interface is marked ComImport with a fixed GUID, so casting a COM object to it
 * makes the runtime ask that object for the interface with that identifier. Every method is
 * InternalCall, so calls go to the COM object and not to managed code. Strings cross as BSTRs,
 * object parameters as VARIANTs, and object results as interface pointers wrapped in runtime
 * callable wrappers. _Rule2 repeats the members of _Rule with the same DispIds, so both interface
 * views name the same dispatch members.
 */
namespace SQLDMO {
    
    
    /// <summary>
    /// Adds restore, verify, script-generation and header-reading calls on top of _Restore. Casting
    /// a COM object to this type makes the runtime query that object for the GUID below. If the
    /// object does not expose that interface, the cast throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(4288)]
    [System.Runtime.InteropServices.GuidAttribute("10023213-E260-11CF-AE68-00AA004A34D5")]
    public interface _Restore2 : SQLDMO._Restore {
        
        /// <summary>
        /// Takes no arguments and returns nothing. No PreserveSig is set, so a failing HRESULT from
        /// the COM side is thrown as an exception rather than returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Abort();
        
        /// <summary>
        /// The server interface is passed in only, as a COM interface pointer. A null argument is
        /// marshalled as a null pointer, and any error the COM side reports comes back as an
        /// exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SQLRestore([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SQLDMO._SQLServer ServerObject);
        
        /// <summary>
        /// Has the same in-only _SQLServer argument shape as SQLRestore but a separate DispId, 102,
        /// so the two calls reach different dispatch members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SQLVerify([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SQLDMO._SQLServer ServerObject);
        
        /// <summary>
        /// The returned BSTR is converted to a managed string, and the marshaller frees the native
        /// BSTR after copying it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GenerateSQL();
        
        /// <summary>
        /// The QueryResults result is wrapped in a runtime callable wrapper. The underlying COM
        /// object stays alive until that wrapper is released or collected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SQLDMO.QueryResults ReadBackupHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SQLDMO._SQLServer ServerObject);
        
        /// <summary>
        /// Uses the same _SQLServer-in, QueryResults-out pattern as ReadBackupHeader but under
        /// DispId 105. As with that call, the caller owns the returned wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SQLDMO.QueryResults ReadFileList([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SQLDMO._SQLServer ServerObject);
        
        /// <summary>
        /// Is the last member of this interface at DispId 106. Like the two calls before it, it
        /// needs a _SQLServer argument and returns a QueryResults wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SQLDMO.QueryResults ReadMediaHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SQLDMO._SQLServer ServerObject);
    }
    
    /// <summary>
    /// Extends _IVSQLDMOStdObject with binding, listing, removal and scripting operations for a
    /// rule object. The declared DispIds run 100 to 103 and then 106 to 109.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("10020A06-E260-11CF-AE68-00AA004A34D5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(4288)]
    public interface _Rule : SQLDMO._IVSQLDMOStdObject {
        
        /// <summary>
        /// Both names are marshalled as BSTRs and passed in only. An empty string is passed as an
        /// empty BSTR, and a null string as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BindToColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ColumnName);
        
        /// <summary>
        /// FutureOnly is an optional VARIANT. When a C# caller omits it, Type.Missing is passed,
        /// and COM interop marshals that as a missing-argument VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BindToDatatype([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DatatypeName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FutureOnly);
        
        /// <summary>
        /// Mirrors BindToColumn's two BSTR parameters under DispId 102. The same table and column
        /// name pair is used to identify the binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnbindFromColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ColumnName);
        
        /// <summary>
        /// Has the same optional VARIANT FutureOnly parameter as BindToDatatype, so callers may
        /// omit it in the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnbindFromDatatype([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DatatypeName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FutureOnly);
        
        /// <summary>
        /// The result comes back as an SQLObjectList interface wrapped for managed use. No
        /// arguments are taken.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SQLDMO.SQLObjectList ListBoundColumns();
        
        /// <summary>
        /// Returns an SQLObjectList wrapper the same way as ListBoundColumns, under DispId 107.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SQLDMO.SQLObjectList ListBoundDatatypes();
        
        /// <summary>
        /// Takes no arguments and returns nothing. A failing HRESULT is raised as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove();
        
        /// <summary>
        /// All three parameters can be omitted from C#. ScriptType defaults to SQLDMOScript_Default
        /// through DefaultParameterValue. ScriptFilePath is an optional VARIANT that receives
        /// Type.Missing when left out. Script2Type defaults to SQLDMOScript2_Default through its C#
        /// default value. The generated text is returned as a BSTR converted to a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Script([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default)] SQLDMO.SQLDMO_SCRIPT_TYPE ScriptType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ScriptFilePath, [System.Runtime.InteropServices.InAttribute()] SQLDMO.SQLDMO_SCRIPT2_TYPE Script2Type = SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
    }
    
    /// <summary>
    /// Extends _Rule and redeclares its members with identical signatures and DispIds. Managed COM
    /// interop does not lay out an inherited ComImport interface's members into the derived
    /// interface, so the repeated declarations keep calls through a _Rule2 reference on the
    /// expected members.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(4288)]
    [System.Runtime.InteropServices.GuidAttribute("10020A16-E260-11CF-AE68-00AA004A34D5")]
    public interface _Rule2 : _Rule {
        
        /// <summary>
        /// Repeats _Rule.BindToColumn with the same DispId, 100, and the same BSTR parameters.
        /// Calls made through a _Rule2-typed reference bind here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BindToColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ColumnName);
        
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BindToDatatype([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DatatypeName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FutureOnly);
        
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnbindFromColumn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TableName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ColumnName);
        
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnbindFromDatatype([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DatatypeName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FutureOnly);
        
        /// <summary>
        /// The new modifier hides the _Rule member with the same signature. Calls through a _Rule2
        /// reference use this declaration, while calls through a _Rule reference use the base one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new SQLDMO.SQLObjectList ListBoundColumns();
        
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new SQLDMO.SQLObjectList ListBoundDatatypes();
        
        /// <summary>
        /// Hides _Rule.Remove with the same DispId, 108, so either interface view names the same
        /// dispatch member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Remove();
        
        /// <summary>
        /// Keeps the same optional parameters and defaults as _Rule.Script. Omitting arguments
        /// therefore behaves identically whichever interface the caller holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        new string Script([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(SQLDMO.SQLDMO_SCRIPT_TYPE.SQLDMOScript_Default)] SQLDMO.SQLDMO_SCRIPT_TYPE ScriptType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ScriptFilePath, [System.Runtime.InteropServices.InAttribute()] SQLDMO.SQLDMO_SCRIPT2_TYPE Script2Type = SQLDMO.SQLDMO_SCRIPT2_TYPE.SQLDMOScript2_Default);
    }
}
