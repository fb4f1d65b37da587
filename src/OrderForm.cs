using System;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

namespace wuliu
{
    /// <summary>
    /// 添加订单：由 MainForm.OpenAddPage 打开，保存时交给主窗口的 OrdersAdd。
    /// </summary>
    public partial class OrderForm : Form
    {
        public int LoginUserID = 0;

        /// <summary>
        /// 构造
        /// </summary>
        public OrderForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存：每个输入框 txtXxx 的内容放在 JSON 的 Xxx 下；缓存成功则关闭窗口。
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            JObject order = new JObject();
            order["SendDate"] = dtpSendDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (Control c in this.Controls)
            {
                if (c is TextBox) order[c.Name.Substring(3)] = c.Text;
            }

            int id = ((MainForm)this.Owner).OrdersAdd(order.ToString());
            if (id > 0) this.Close();
        }
    }
}
