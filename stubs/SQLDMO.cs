// Stand-in for the rest of SQL Server's SQL-DMO COM type library, whose COM server runs only on
// Windows beside SQL Server and which no package registry serves. It declares just the types that
// SQLDMO/interop.sqldmo.cs uses, with no members: nothing calls any of them.
namespace SQLDMO {

    public interface _Restore {
    }

    public interface _IVSQLDMOStdObject {
    }

    /// <summary>
    /// Empty here, unlike the real SQL-DMO interface, which has many members.
    /// </summary>
    public interface _SQLServer {
    }

    public interface QueryResults {
    }

    public interface SQLObjectList {
    }

    public enum SQLDMO_SCRIPT_TYPE {
        SQLDMOScript_Default,
    }

    public enum SQLDMO_SCRIPT2_TYPE {
        SQLDMOScript2_Default,
    }
}
