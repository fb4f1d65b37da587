using System;
using System.Windows.Forms;

namespace wuliu
{
    /// <summary>
    /// 添加订单
    /// </summary>
    public partial class OrderForm : Form
    {
        public int LoginUserID = 0;

        public OrderForm()
        {
            InitializeComponent();
        }
    }
}
