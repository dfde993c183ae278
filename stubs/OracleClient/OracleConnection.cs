// Stands in for the Oracle database and its client (System.Data.OracleClient), with only the
// members that the program calls. The work is handed on to SQLite through Mono.Data.Sqlite: the
// connection string's Data Source names a file <Data Source>.db in the current folder, created
// from schema.sql when it is missing. User Id and Password are not checked.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OracleClient
{
    public sealed class OracleConnection
    {
        readonly string file;
        internal SqliteConnection sqlite;

        public OracleConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            file = Path.GetFullPath(builder["Data Source"] + ".db");
        }

        public ConnectionState State
        {
            get { return sqlite == null ? ConnectionState.Closed : sqlite.State; }
        }

        public void Open()
        {
            bool create = !File.Exists(file);
            sqlite = new SqliteConnection("Data Source=" + file);
            sqlite.Open();
            if (create)
            {
                using (Stream stream = typeof(OracleConnection).Assembly.GetManifestResourceStream("schema.sql"))
                using (SqliteCommand command = new SqliteCommand(new StreamReader(stream).ReadToEnd(), sqlite))
                    command.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            sqlite.Close();
        }

        public OracleTransaction BeginTransaction()
        {
            return new OracleTransaction(sqlite.BeginTransaction());
        }
    }

    public sealed class OracleTransaction
    {
        internal readonly SqliteTransaction sqlite;

        internal OracleTransaction(SqliteTransaction sqlite)
        {
            this.sqlite = sqlite;
        }

        public void Commit()
        {
            sqlite.Commit();
        }

        public void Rollback()
        {
            sqlite.Rollback();
        }
    }
}
