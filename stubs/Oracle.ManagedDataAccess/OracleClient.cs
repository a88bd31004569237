// Stand-in for the Oracle client (Oracle.ManagedDataAccess.Client): no Oracle Database server can run here,
// so the three classes that FTApiCallCls calls hand on to SQLite through Microsoft.Data.Sqlite.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// A connection made from a connection string such as "Data Source=ftapi.db".
    /// </summary>
    public class OracleConnection : SqliteConnection
    {
        public OracleConnection(string connectionString) : base(connectionString)
        {
        }
    }

    /// <summary>
    /// A named parameter; SQLite binds it to ":name" as the given SQL writes it.
    /// </summary>
    public class OracleParameter : SqliteParameter
    {
        public OracleParameter(string parameterName, object value) : base(parameterName, value)
        {
        }
    }

    /// <summary>
    /// An adapter whose SelectCommand runs the given SQL on the connection when Fill is called.
    /// </summary>
    public class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
        {
            SelectCommand = new SqliteCommand(selectCommandText, selectConnection);
        }
    }
}
