// 替身：SQL Server 连接，内部是一个 SQLite 连接（Mono.Data.Sqlite 的类是密封的，所以包一层）。
// 数据库文件是新的时候，先按程序目录里的 schema.sql 建表。
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class SqlServerConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        string connectionString = "";

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        /// <summary>
        /// ServerVersion reports the SQLite library's version, not a SQL Server version as
        /// SqlConnection does.
        /// </summary>
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        /// <summary>
        /// 打开连接。Data Source 是相对路径时，放在程序目录下。
        /// </summary>
        public override void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, builder["Data Source"].ToString());
            bool isNew = !File.Exists(file);
            Inner.ConnectionString = "Data Source=" + file;
            Inner.Open();
            if (isNew) CreateTables();
        }

        /// <summary>
        /// 执行 schema.sql 的每一批（以 GO 分隔）。
        /// </summary>
        void CreateTables()
        {
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim() == "") continue;
                using (DbCommand cmd = CreateCommand())
                {
                    cmd.CommandText = batch;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public override void Close()
        {
            Inner.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Returns SQLite's own transaction, whose Connection is the inner SqliteConnection,
            // not this object as with SqlConnection.BeginTransaction.
            return Inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlServerCommand(this);
        }
    }
}
