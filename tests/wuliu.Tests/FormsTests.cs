/*
 * Drives OrderListForm and OrderForm as a user would. Each test first stores orders or settings
 * through MainForm, then opens a window through a MainForm method with Modal.Run. Inside the
 * callback it sets text boxes and clicks buttons found by control name, and afterwards it checks
 * the grid, m.Messages and the stored rows. xUnit builds a new instance for every test, so each
 * test gets a fresh MainForm and tables cleared by the constructor. Renaming a designer control or
 * column breaks these lookups.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace wuliu.Tests
{
    public class FormsTests
    {
        MainForm main = new MainForm();

        public FormsTests()
        {
            Db.Clear();
        }

        int Add(string code, string origin)
        {
            // The JSON is built by concatenation, so code and origin must not contain quotes or
            // backslashes. Every order gets the same SendDate.
            return main.OrdersAdd("{\"OrderCode\":\"" + code + "\",\"SendDate\":\"2026-12-05 10:00:00\",\"Origin\":\"" + origin + "\",\"Consigner\":\"张三\"}");
        }

        static string[] GridCodes(Form f)
        {
            return Modal.Find<DataGridView>(f, "dgvOrders").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colOrderCode"].Value.ToString()).ToArray();
        }

        static void Select(Form f, params int[] rows)
        {
            DataGridView grid = Modal.Find<DataGridView>(f, "dgvOrders");
            // Clearing first means that Select(f) with no indices leaves nothing selected. The
            // tests use this to reach the select-an-order prompts.
            grid.ClearSelection();
            foreach (int i in rows) grid.Rows[i].Selected = true;
        }

        [Fact]
        public void LocalOrderListsCachedOrdersAndSearchNarrowsThem()
        {
            Add("YD001", "广州");
            Add("YD002", "深圳");
            string[] all = null, found = null;

            Modal.Run(main.LocalOrder, f =>
            {
                all = GridCodes(f);
                Modal.Find<TextBox>(f, "txtOrigin").Text = "深圳";
                Modal.Find<Button>(f, "btnSearch").PerformClick();
                found = GridCodes(f);
            });

            // YD002 was added second, so it comes first in the newest-first list. Filtering on
            // Origin 深圳 keeps only YD002.
            Assert.Equal(new[] { "YD002", "YD001" }, all);
            Assert.Equal(new[] { "YD002" }, found);
        }

        [Fact]
        public void LocalOrderDeletesTheSelectedOrders()
        {
            Add("YD001", "广州");
            Add("YD002", "广州");
            Add("YD003", "广州");
            string[] afterNone = null, afterDelete = null;

            Modal m = Modal.Run(main.LocalOrder, f =>
            {
                // The empty-selection click only shows the prompt and leaves all three rows. In
                // newest-first order, rows 0 and 2 are YD003 and YD001, so deleting them leaves
                // YD002.
                Select(f);
                Modal.Find<Button>(f, "btnDelete").PerformClick();
                afterNone = GridCodes(f);
                Select(f, 0, 2);
                Modal.Find<Button>(f, "btnDelete").PerformClick();
                afterDelete = GridCodes(f);
            });

            Assert.Equal(new[] { "请选择要删除的订单！" }, m.Messages);
            Assert.Equal(3, afterNone.Length);
            Assert.Equal(new[] { "YD002" }, afterDelete);
            Assert.Equal(1, new Orders().GetAllData().Rows.Count);
        }

        [Fact]
        public void LocalOrderPrintsTheSelectedOrderThroughItsOwner()
        {
            Add("YD001", "广州");
            main.LoadSeting("{\"PrintTem\":[{\"ID\":1,\"pType\":0,\"isDefault\":1,\"TemContent\":\"LODOP.ADD_PRINT_TEXT(0,0,100,20,\\\"{$OrderCode}\\\");\"}]}");
            // A print is detected by counting MainForm's WebBrowser controls. The empty-selection
            // click must add none, and the real print must add exactly one.
            int browsers = main.Controls.OfType<WebBrowser>().Count();

            Modal m = Modal.Run(main.LocalOrder, f =>
            {
                Select(f);
                Modal.Find<Button>(f, "btnPrint").PerformClick();
                Select(f, 0);
                Modal.Find<Button>(f, "btnPrint").PerformClick();
            });

            Assert.Equal(new[] { "请选择要打印的订单！" }, m.Messages);
            Assert.Equal(browsers + 1, main.Controls.OfType<WebBrowser>().Count());
        }

        [Fact]
        public void OrderFormSavesThroughOrdersAddAndStaysOpenWhenARequiredFieldIsEmpty()
        {
            main.SetUserID("42");
            // Makes OrderCode and Origin required for user 42. The first save has no origin, so it
            // is refused with a message and the form stays open.
            main.LoadSeting("{\"OrderMust\":{\"UserID\":42,\"ReMark\":\"OrderCode,Origin\"}}");
            bool openAfterFirstSave = false, openAfterSecondSave = true;
            int storedAfterFirstSave = -1;

            Modal m = Modal.Run(main.OpenAddPage, f =>
            {
                Assert.Equal(42, ((OrderForm)f).LoginUserID);
                Modal.Find<TextBox>(f, "txtOrderCode").Text = "YD100";
                Modal.Find<TextBox>(f, "txtTotalFee").Text = "88.5";
                Modal.Find<Button>(f, "btnSave").PerformClick();
                openAfterFirstSave = f.Visible;
                // Counted while the form is still open, which shows that the refused save stored
                // nothing.
                storedAfterFirstSave = new Orders().GetAllData().Rows.Count;
                Modal.Find<TextBox>(f, "txtOrigin").Text = "广州";
                Modal.Find<Button>(f, "btnSave").PerformClick();
                openAfterSecondSave = f.Visible;
            });

            Assert.Equal(new[] { "请输始发地！" }, m.Messages);
            Assert.True(openAfterFirstSave);
            Assert.Equal(0, storedAfterFirstSave);
            Assert.False(openAfterSecondSave);
            DataRow row = new Orders().GetAllData().Rows[0];
            Assert.Equal(42, row["UserID"]);
            Assert.Equal("广州", row["Origin"]);
            // The value typed as 88.5 reads back as "88.50", because decimal values keep the scale
            // of their declared column type.
            Assert.Equal("88.50", row["TotalFee"].ToString());
            Assert.Contains("\"OrderCode\": \"YD100\"", row["JsonText"].ToString());
        }
    }
}
