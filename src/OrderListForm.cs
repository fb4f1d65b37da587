/*
 * Lists stored orders in dgvOrders and lets the user filter, delete and print them. Every refresh
 * goes through BindData. BindData passes the filter boxes, the optional dates and ListFields to
 * Orders.GetAllData and replaces the grid's DataSource, so load, search and delete all end in a
 * fresh query. Printing is handed to the owning window, which must be a MainForm.
 */
using System;
using System.Windows.Forms;

namespace wuliu
{
    /// <summary>
    /// 本地订单：由 MainForm.LocalOrder 打开，主窗口是它的 Owner。
    /// </summary>
    public partial class OrderListForm : Form
    {
        /// <summary>
        /// 列表显示的列
        /// </summary>
        const string ListFields = "ID,OrderCode,PrintCode,SendDate,Origin,Destination,Consigner,Recipient,TotalFee";

        /// <summary>
        /// 构造
        /// </summary>
        public OrderListForm()
        {
            InitializeComponent();
            // Only the designer's columns are shown, so bound fields that have no column stay
            // hidden.
            dgvOrders.AutoGenerateColumns = false;
        }

        private void OrderListForm_Load(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 按查询条件列出订单，新的在前；没有勾选的日期不作条件
        /// </summary>
        private void BindData()
        {
            Orders o = new Orders();
            // An unchecked picker sends null, which leaves that end of the range open. A checked
            // picker sends only its date part, without the time of day.
            dgvOrders.DataSource = o.GetAllData(txtOrderCode.Text, txtPrintCode.Text, txtOrigin.Text, txtDestination.Text, txtCustomer.Text,
                dtpStart.Checked ? (DateTime?)dtpStart.Value.Date : null, dtpEnd.Checked ? (DateTime?)dtpEnd.Value.Date : null, ListFields);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 删除选中的订单
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvOrders.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择要删除的订单！");
                return;
            }
            string ids = "";
            foreach (DataGridViewRow row in dgvOrders.SelectedRows)
            {
                // Selected IDs 3 and 7 give "3,7". The comma is added only once ids is no longer
                // empty.
                ids += (ids == "" ? "" : ",") + row.Cells["colID"].Value;
            }
            Orders o = new Orders();
            o.Delete(ids);
            BindData();
        }

        /// <summary>
        /// 打印选中的订单
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // When several rows are selected, only the first entry in SelectedRows is printed.
            if (dgvOrders.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择要打印的订单！");
                return;
            }
            ((MainForm)this.Owner).OrderPrint(dgvOrders.SelectedRows[0].Cells["colID"].Value.ToString());
        }
    }
}
