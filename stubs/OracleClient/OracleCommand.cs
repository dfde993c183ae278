// Stands in for the Oracle client's commands and readers (System.Data.OracleClient), with only
// the members that the program calls; see OracleConnection.cs. The Oracle in the program's SQL is
// translated for SQLite by general rules, and values come back as Oracle's client gives them:
// numbers as decimal, NULL as DBNull, BLOB as byte[].
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OracleClient
{
    public sealed class OracleCommand
    {
        // "FROM t1 a, t2 b WHERE a.x = b.x (+) [AND ...]": b is the optional side of the join.
        static readonly Regex OuterJoin = new Regex(@"FROM\s+(\w+\s+\w+)\s*,\s*(\w+\s+(\w+))\s+WHERE\s+([\w.]+\s*=\s*\3\.\w+)\s*\(\+\)\s*(AND\s+)?", RegexOptions.IgnoreCase);
        static readonly Regex Nvl = new Regex(@"\bnvl\s*\(", RegexOptions.IgnoreCase);
        static readonly Regex EmptyBlob = new Regex(@"\bempty_blob\s*\(\s*\)", RegexOptions.IgnoreCase);

        readonly string commandText;
        readonly OracleConnection connection;
        readonly OracleTransaction transaction;

        public OracleCommand(string commandText, OracleConnection connection)
            : this(commandText, connection, null)
        {
        }

        public OracleCommand(string commandText, OracleConnection connection, OracleTransaction transaction)
        {
            this.commandText = commandText;
            this.connection = connection;
            this.transaction = transaction;
            Parameters = new OracleParameterCollection();
            CommandType = CommandType.Text;
        }

        public OracleParameterCollection Parameters { get; private set; }

        public CommandType CommandType { get; set; }

        public OracleDataReader ExecuteReader()
        {
            return new OracleDataReader(ToSqlite().ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            return ToSqlite().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return OracleDataReader.ToOracle(ToSqlite().ExecuteScalar());
        }

        SqliteCommand ToSqlite()
        {
            string sql;
            if (CommandType == CommandType.StoredProcedure)
            {
                // schema.sql holds each procedure as a view of its parameters.
                string[] names = Parameters.Items.Select(p => p.ParameterName).ToArray();
                sql = "INSERT INTO \"" + commandText + "\" (" + string.Join(", ", names) + ") VALUES (:" + string.Join(", :", names) + ")";
            }
            else
            {
                sql = OuterJoin.Replace(commandText, m => "FROM " + m.Groups[1].Value + " LEFT JOIN " + m.Groups[2].Value + " ON " + m.Groups[4].Value + (m.Groups[5].Success ? " WHERE " : " "));
                sql = Nvl.Replace(sql, "ifnull(");
                sql = EmptyBlob.Replace(sql, "X''");
            }
            SqliteCommand command = new SqliteCommand(sql, connection.sqlite);
            if (transaction != null)
                command.Transaction = transaction.sqlite;
            foreach (OracleParameter parameter in Parameters.Items)
                command.Parameters.AddWithValue(":" + parameter.ParameterName, parameter.Value);
            return command;
        }
    }

    public sealed class OracleDataReader
    {
        readonly SqliteDataReader sqlite;

        internal OracleDataReader(SqliteDataReader sqlite)
        {
            this.sqlite = sqlite;
        }

        public object this[string name]
        {
            get { return ToOracle(sqlite[name]); }
        }

        public bool Read()
        {
            return sqlite.Read();
        }

        public void Close()
        {
            sqlite.Close();
        }

        internal static object ToOracle(object value)
        {
            if (value is long || value is double)
                return Convert.ToDecimal(value);
            return value;
        }
    }
}
