// STAND-IN for System.Data.OleDb and the Jet engine, which Mono lacks ("OleDb is not implemented").
// GARDATRA compiles it in only where the real OleDb is absent (not on Windows). It holds the members
// that IXTADORDatabaseAccess calls and hands their work on to System.Data.SQLite: the file named by
// "Data Source=" in the connection string is opened as an SQLite database holding the Access tables.
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.OleDb
{
    public class OleDbConnection : DbConnection
    {
        internal readonly SQLiteConnection Inner0;

        public OleDbConnection(string ConnectionString0)
        {
            // "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=X" keeps only the file X.
            DbConnectionStringBuilder Builder0 = new DbConnectionStringBuilder();
            Builder0.ConnectionString = ConnectionString0;
            Inner0 = new SQLiteConnection("Data Source=" + Builder0["Data Source"] + ";");
        }

        public override string ConnectionString
        {
            get { return Inner0.ConnectionString; }
            set { Inner0.ConnectionString = value; }
        }
        public override string Database { get { return Inner0.Database; } }
        public override string DataSource { get { return Inner0.DataSource; } }
        public override string ServerVersion { get { return Inner0.ServerVersion; } }
        public override ConnectionState State { get { return Inner0.State; } }
        public override void ChangeDatabase(string databaseName) { Inner0.ChangeDatabase(databaseName); }
        public override void Open() { Inner0.Open(); }
        public override void Close() { Inner0.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Inner0.BeginTransaction(isolationLevel);
        }
        protected override DbCommand CreateDbCommand() { return Inner0.CreateCommand(); }
    }

    /// <summary>
    /// Only the type is used, in signatures: BeginTransaction hands out the SQLite transaction.
    /// </summary>
    public class OleDbTransaction
    {
    }

    public class OleDbCommand
    {
        internal readonly SQLiteCommand Inner0;
        public OleDbConnection Connection { get; private set; }

        public OleDbCommand(string CommandText0, OleDbConnection Connection0)
        {
            Connection = Connection0;
            Inner0 = new SQLiteCommand(CommandText0, Connection0.Inner0);
        }

        public OleDbCommand(string CommandText0, OleDbConnection Connection0, OleDbTransaction Transaction0)
            : this(CommandText0, Connection0)
        {
        }

        public int ExecuteNonQuery() { return Inner0.ExecuteNonQuery(); }
        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(Inner0.ExecuteReader()); }
    }

    public class OleDbDataReader
    {
        private readonly SQLiteDataReader Inner0;

        internal OleDbDataReader(SQLiteDataReader Reader0) { Inner0 = Reader0; }

        public object this[string name] { get { return Inner0[name]; } }
        public bool Read() { return Inner0.Read(); }
        public void Close() { Inner0.Close(); }
    }

    public class OleDbDataAdapter
    {
        private readonly SQLiteDataAdapter Inner0;

        public OleDbDataAdapter(string Query0, OleDbConnection Connection0)
        {
            Inner0 = new SQLiteDataAdapter(Query0, Connection0.Inner0);
        }

        public int Fill(DataSet DataSet0) { return Inner0.Fill(DataSet0); }
        public int Fill(DataSet DataSet0, string SrcTable0) { return Inner0.Fill(DataSet0, SrcTable0); }
        public int Fill(DataTable DataTable0) { return Inner0.Fill(DataTable0); }
    }
}
