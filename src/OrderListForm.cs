using System;
using System.Windows.Forms;

namespace wuliu
{
    /// <summary>
    /// 本地订单
    /// </summary>
    public partial class OrderListForm : Form
    {
        public OrderListForm()
        {
            InitializeComponent();
        }
    }
}
