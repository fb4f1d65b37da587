using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace wuliu.Tests
{
    /// <summary>
    /// 让测试不被模态窗口挡住：show 打开模态窗口后，定时器在它的消息循环里运行。
    /// Mono 的消息框记下文字后关掉；其他模态窗口交给 act 操作，act 之后仍开着就关掉。
    /// </summary>
    class Modal
    {
        public List<string> Messages = new List<string>();
        Action<Form> act;
        bool acted;
        Exception error;

        public static Modal Run(Action show, Action<Form> act = null)
        {
            Modal m = new Modal { act = act };
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += m.Tick;
                timer.Start();
                show();
            }
            if (m.error != null) throw new Exception("模态窗口中的操作失败", m.error);
            return m;
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(f));
                    f.Close();
                }
                else if (!acted)
                {
                    // 在窗口的消息循环里操作，不在定时器里：Mono 的定时器处理期间不会再触发
                    acted = true;
                    f.BeginInvoke((Action)(() => Act(f)));
                }
            }
        }

        void Act(Form f)
        {
            try
            {
                if (act != null) act(f);
            }
            catch (Exception ex)
            {
                error = ex;
            }
            if (f.Visible) f.Close();
        }

        /// <summary>
        /// 按名字找窗口里的控件
        /// </summary>
        public static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }
    }
}
