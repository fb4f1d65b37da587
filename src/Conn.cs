using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace wuliu
{
    /// <summary>
    /// 数据库访问类。连接串、提供程序和表前缀取自 App.config 的 "wuliu" 连接和 AppPrefix 设置；
    /// 每次调用都打开自己的连接，用完即关闭。
    /// </summary>
    public class Conn
    {
        /// <summary>
        /// 表名前缀
        /// </summary>
        public static string AppPrefix = ConfigurationManager.AppSettings["AppPrefix"] ?? "";

        /// <summary>
        /// DateDiff 的“天”单位
        /// </summary>
        public static string dd = "dd";

        static ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["wuliu"];
        static DbProviderFactory factory = DbProviderFactories.GetFactory(setting.ProviderName);

        /// <summary>
        /// 创建参数
        /// </summary>
        public IDbDataParameter CreateParameter(string name, DbType type, object value)
        {
            DbParameter p = factory.CreateParameter();
            p.ParameterName = name;
            p.DbType = type;
            p.Value = value ?? DBNull.Value;
            return p;
        }

        /// <summary>
        /// 查询数据表
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            return GetDataTable(sql, null);
        }

        public DataTable GetDataTable(string sql, IDbDataParameter[] paras)
        {
            using (DbConnection cn = Open())
            using (DbDataReader dr = CreateCommand(cn, sql, paras).ExecuteReader())
            {
                DataTable dt = new DataTable();
                dt.Load(dr);
                return dt;
            }
        }

        /// <summary>
        /// 执行语句，返回影响的行数
        /// </summary>
        public int Execute(string sql)
        {
            return Execute(sql, null);
        }

        public int Execute(string sql, IDbDataParameter[] paras)
        {
            using (DbConnection cn = Open())
            {
                return CreateCommand(cn, sql, paras).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行 COUNT 查询，返回条数
        /// </summary>
        public int ExecuteCount(string sql)
        {
            return ExecuteCount(sql, null);
        }

        public int ExecuteCount(string sql, IDbDataParameter[] paras)
        {
            return Convert.ToInt32(GetScalar(sql, paras));
        }

        /// <summary>
        /// 返回第一行第一列，没有行时为 null
        /// </summary>
        public object GetScalar(string sql)
        {
            return GetScalar(sql, null);
        }

        public object GetScalar(string sql, IDbDataParameter[] paras)
        {
            using (DbConnection cn = Open())
            {
                return CreateCommand(cn, sql, paras).ExecuteScalar();
            }
        }

        DbConnection Open()
        {
            DbConnection cn = factory.CreateConnection();
            cn.ConnectionString = setting.ConnectionString;
            cn.Open();
            return cn;
        }

        static DbCommand CreateCommand(DbConnection cn, string sql, IDbDataParameter[] paras)
        {
            DbCommand cmd = cn.CreateCommand();
            cmd.CommandText = sql;
            if (paras != null)
            {
                foreach (IDbDataParameter p in paras) cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}
