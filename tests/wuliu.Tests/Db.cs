/*
 * Empties the four tables, each name prefixed with Conn.AppPrefix. Parallelization is off, so
 * tests that share this database run one at a time.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace wuliu.Tests
{
    /// <summary>
    /// 测试共用的本地库：每个测试开始前清空四张表。
    /// </summary>
    static class Db
    {
        public static void Clear()
        {
            Conn conn = new Conn();
            foreach (string table in new[] { "D_Orders", "D_PrintTem", "D_OrderMust", "D_MainOrdersDetail" })
                conn.Execute("DELETE FROM [" + Conn.AppPrefix + table + "]");
        }
    }
}
