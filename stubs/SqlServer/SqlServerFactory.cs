// 替身：SQL Server 不能在这里运行。这个 ADO.NET 提供程序在 App.config 里注册，
// 把 Conn 的每条 T-SQL 改写后交给 SQLite（Mono.Data.Sqlite）执行，返回 SQL Server 的结果类型。
using System;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// 提供程序工厂，DbProviderFactories 按 App.config 的注册取 Instance。
    /// </summary>
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        static SqlServerFactory()
        {
            SqliteFunction.RegisterFunction(typeof(DateDiffFunction));
        }

        public override DbConnection CreateConnection()
        {
            return new SqlServerConnection();
        }

        public override DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }
    }

    /// <summary>
    /// T-SQL 的 DateDiff(dd, 开始, 结束)：两个日期之间跨过的天数。
    /// 日期文本与 SQL Server 默认语言 us_english 一样按月/日/年读，不看程序所在机器的区域。
    /// </summary>
    [SqliteFunction(Name = "DateDiff", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class DateDiffFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] is DBNull || args[2] is DBNull) return DBNull.Value;
            if (!string.Equals(args[0].ToString(), "dd", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("DateDiff 只支持 dd");
            DateTime start = Convert.ToDateTime(args[1], CultureInfo.InvariantCulture);
            DateTime end = Convert.ToDateTime(args[2], CultureInfo.InvariantCulture);
            return (end.Date - start.Date).Days;
        }
    }
}
