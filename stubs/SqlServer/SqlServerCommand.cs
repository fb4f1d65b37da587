// 替身：SQL Server 命令。执行前把程序用到的 T-SQL 写法改成 SQLite 的写法，语句本身不变。
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlServerCommand : DbCommand
    {
        readonly SqliteCommand inner = new SqliteCommand();
        SqlServerConnection connection;

        public SqlServerCommand(SqlServerConnection connection)
        {
            this.connection = connection;
        }

        public override string CommandText { get; set; }
        /// <summary>
        /// CommandTimeout and CommandType are stored but never passed to the SQLite command, so
        /// they have no effect here, unlike in SqlCommand.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlServerConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return inner.Transaction; }
            set { inner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        /// <summary>
        /// Does nothing here, whereas SqlCommand.Prepare prepares the command on the server.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqliteParameter();
        }

        public override int ExecuteNonQuery()
        {
            Translate();
            return inner.ExecuteNonQuery();
        }

        /// <summary>
        /// 第一行第一列，没有行时为 null（与 SqlClient 相同）。
        /// </summary>
        public override object ExecuteScalar()
        {
            using (DbDataReader dr = ExecuteReader())
            {
                return dr.Read() ? dr.GetValue(0) : null;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Translate();
            return new SqlServerDataReader(inner.ExecuteReader(behavior));
        }

        void Translate()
        {
            inner.Connection = connection.Inner;
            inner.CommandText = ToSqlite(CommandText);
        }

        /// <summary>
        /// 改写 T-SQL：TOP n、字符串相加、DateDiff 的单位、IDENTITY 主键。
        /// </summary>
        static string ToSqlite(string sql)
        {
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            // '%'+@p+'%'：SQLite 的 + 只做算术，字符串相加写成 ||
            sql = Regex.Replace(sql, @"(?<=('|@\w+))\s*\+\s*(?=['@])", "||");
            // DateDiff(dd,...) 的单位在 SQLite 里是列名，改成文本交给 DateDiffFunction
            sql = Regex.Replace(sql, @"\bDateDiff\(\s*(\w+)\s*,", "DateDiff('$1',", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        }
    }
}
