using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace wuliu.Tests
{
    /// <summary>
    /// 页面通过 window.external 调用的方法
    /// </summary>
    public class MainFormTests
    {
        MainForm main = new MainForm();
        Conn conn = new Conn();

        /// <summary>
        /// TotalFee 1234.50, AgentFee 20 and PayType 1 feed the print test's totals and pay text.
        /// </summary>
        const string Order = @"{""OrderCode"":""YD001"",""SendDate"":""2026-12-05 09:30:00"",""Consigner"":""张三"",""TotalFee"":""1234.50"",""AgentFee"":""20"",""PayType"":""1""}";

        public MainFormTests()
        {
            Db.Clear();
        }

        DataTable Table(string table)
        {
            // Sorting on the first column keeps row order fixed for the index-based asserts.
            return conn.GetDataTable("SELECT * FROM [" + Conn.AppPrefix + table + "] ORDER BY 1");
        }

        [Fact]
        public void ShownMainFormIsThePagesExternalObject()
        {
            main.Show();
            // Showing the form creates exactly one browser, the page, whose script object is the
            // form.
            WebBrowser page = main.Controls.OfType<WebBrowser>().Single();
            main.Close();

            Assert.Equal("物流管理软件", main.Text);
            Assert.Same(main, page.ObjectForScripting);
        }

        [Fact]
        public void SetUserIDThenOrdersAddStoresTheOrderWithThatUserAndItsJson()
        {
            main.SetUserID("42");
            int id = main.OrdersAdd(Order);

            DataRow row = new Orders().GetDataByID(id).Rows[0];
            Assert.Equal(42, row["UserID"]);
            Assert.Equal("YD001", row["OrderCode"]);
            Assert.Equal("1234.50", row["TotalFee"].ToString());
            // JsonText keeps the input string unchanged.
            Assert.Equal(Order, row["JsonText"]);
        }

        [Fact]
        public void OrdersAddRefusesAnEmptyRequiredFieldARepeatedOrderCodeAndABadDate()
        {
            // The space after the comma must still leave Recipient recognised as required.
            main.LoadSeting(@"{""OrderMust"":{""UserID"":42,""ReMark"":""Consigner, Recipient""}}");
            int missing = 1, repeated = 1, badDate = 1;

            Modal m = Modal.Run(() =>
            {
                missing = main.OrdersAdd(Order);
                // This call adds Recipient and is stored, so the next identical call hits the
                // repeated order code.
                main.OrdersAdd(Order.Replace("{", @"{""Recipient"":""李四"","));
                repeated = main.OrdersAdd(Order.Replace("{", @"{""Recipient"":""李四"","));
                // Without SendDate the add fails with the cache-failure message.
                badDate = main.OrdersAdd(@"{""OrderCode"":""YD002"",""Consigner"":""张三"",""Recipient"":""李四""}");
            });

            Assert.Equal(0, missing);
            Assert.Equal(0, repeated);
            Assert.Equal(0, badDate);
            Assert.Equal("请输收货人！", m.Messages[0]);
            Assert.Equal("运单号已存在！", m.Messages[1]);
            Assert.StartsWith("缓存失败！", m.Messages[2]);
            // Only the second call stored a row.
            Assert.Equal(1, Table("D_Orders").Rows.Count);
        }

        [Fact]
        public void OrdersAddWithARequiredPlateTakesThePlateOrTheLoadingPlate()
        {
            main.LoadSeting(@"{""OrderMust"":{""UserID"":42,""ReMark"":""CarCode""}}");
            int plate = 0, loadingPlate = 0, none = 1;

            Modal m = Modal.Run(() =>
            {
                plate = main.OrdersAdd(Order.Replace("{", @"{""CarCode"":""粤A12345"","));
                // With zhuangche "1", the plate is taken from CarCode2 into CarCode.
                loadingPlate = main.OrdersAdd(Order.Replace("YD001", "YD002").Replace("{", @"{""CarCode2"":""粤B54321"",""zhuangche"":""1"","));
                none = main.OrdersAdd(Order.Replace("YD001", "YD003"));
            });

            Assert.True(plate > 0);
            Assert.Equal("粤B54321", new Orders().GetDataByID(loadingPlate).Rows[0]["CarCode"]);
            // The third order has neither plate, so it is refused and gives the only message.
            Assert.Equal(0, none);
            Assert.Equal(new[] { "请输入车牌号！" }, m.Messages);
        }

        [Fact]
        public void LoadSetingInsertsThenUpdatesRequiredFieldsAndTemplates()
        {
            main.LoadSeting(@"{""OrderMust"":{""UserID"":42,""ReMark"":""OrderCode""},""PrintTem"":[{""ID"":7,""UserID"":42,""Title"":""默认"",""pType"":0,""isDefault"":1},{""ID"":8,""Title"":""回单"",""pType"":1}]}");
            // The second load updates row 7 and the OrderMust row for user 42. Template 8 is
            // absent from it but stays.
            main.LoadSeting(@"{""OrderMust"":{""UserID"":42,""ReMark"":""OrderCode,Origin""},""PrintTem"":[{""ID"":7,""UserID"":42,""Title"":""新模板"",""TemContent"":""LODOP.SET_PRINT_PAGESIZE(1,0,0,'');"",""pType"":0,""isDefault"":0,""Width"":240}]}");

            DataTable must = Table("D_OrderMust");
            Assert.Equal(1, must.Rows.Count);
            Assert.Equal(42, must.Rows[0]["UserID"]);
            Assert.Equal("OrderCode,Origin", must.Rows[0]["ReMark"]);
            DataTable tem = Table("D_PrintTem");
            Assert.Equal(new[] { 7, 8 }, tem.Rows.Cast<DataRow>().Select(r => (int)r["ID"]));
            Assert.Equal("新模板", tem.Rows[0]["Title"]);
            Assert.Equal("LODOP.SET_PRINT_PAGESIZE(1,0,0,'');", tem.Rows[0]["TemContent"]);
            Assert.Equal(0, tem.Rows[0]["isDefault"]);
            Assert.Equal(240, tem.Rows[0]["Width"]);
            Assert.Equal("回单", tem.Rows[1]["Title"]);
        }

        [Fact]
        public void OrderPrintWithoutAPrintTemplateSaysSo()
        {
            // The only template has pType 1, so no print template is found.
            main.LoadSeting(@"{""PrintTem"":[{""ID"":8,""Title"":""回单"",""pType"":1}]}");
            int id = main.OrdersAdd(Order);

            Modal m = Modal.Run(() => main.OrderPrint(id.ToString()));

            Assert.Equal(new[] { "打印失败，缺少打印模板！" }, m.Messages);
            // No extra browser is added; only the page, docked Fill, exists.
            Assert.DoesNotContain(main.Controls.OfType<WebBrowser>(), b => b.Dock != DockStyle.Fill);
        }

        [Fact]
        public void OrderPrintFillsTheTemplateFromTheStoredOrder()
        {
            main.LoadSeting(@"{""PrintTem"":[{""ID"":3,""pType"":0,""isDefault"":1,""TemContent"":""T(\""{$OrderCode}\"",\""{$Consigner}\"",\""{$SendDate}\"",\""{$PayType}\"",\""{$MainOrderCode}\"",\""{$TotalFee}\"",\""{$AllTotalFee}\"");D(\""{$allwan}\"",\""{$allqian}\"",\""{$allbai}\"",\""{$allshi}\"",\""{$allyuan}\"",\""{$alljiao}\"",\""{$allfen}\"");""}]}");
            int id = main.OrdersAdd(Order);
            conn.Execute("INSERT INTO [" + Conn.AppPrefix + "D_MainOrdersDetail](OrderID,MainOrderCode) VALUES(@OrderID,@MainOrderCode)", new IDbDataParameter[] {
                conn.CreateParameter("@OrderID", DbType.Int32, id), conn.CreateParameter("@MainOrderCode", DbType.String, "ZD9") });

            main.OrderPrint(id.ToString());
            OrderPrint print = new OrderPrint();
            print.OrderTable = new Orders().GetDataByID(id);
            print.PrintTemTable = Table("D_PrintTem");

            Assert.Single(main.Controls.OfType<WebBrowser>(), b => b.Dock != DockStyle.Fill);
            // AllTotalFee 1254.50 = TotalFee 1234.50 + AgentFee 20. Its digits give 0
            // ten-thousands, 1 thousand, 2 hundreds, 5 tens, 4 yuan, 5 jiao, 0 fen in capital
            // numerals.
            Assert.Equal("T(\"YD001\",\"张三\",\"2026年12月05日09时30分\",\"提货方付\",\"ZD9\",\"1234.50\",1254.50);"
                + "D(\"零\",\"壹\",\"贰\",\"伍\",\"肆\",\"伍\",\"零\");LODOP.NEWPAGEA();\n", print.GetJS());
        }

        [Fact]
        public void DeleteOrderRemovesTheOrderAndLeavesTheTemplates()
        {
            int id = main.OrdersAdd(Order);
            // A template with the same ID as the order shows DeleteOrder touches only the order
            // table.
            main.LoadSeting(@"{""PrintTem"":[{""ID"":" + id + @",""pType"":0}]}");

            Assert.True(main.DeleteOrder(id.ToString()));
            Assert.Equal(0, Table("D_Orders").Rows.Count);
            Assert.Equal(1, Table("D_PrintTem").Rows.Count);
            // Deleting again finds nothing and returns false.
            Assert.False(main.DeleteOrder(id.ToString()));
        }
    }
}
