// 替身：门户页面。Mono 的 WebBrowser 没有脚本引擎，门户在这里也连不上，所以由这个程序代替页面的脚本，
// 像 window.external 那样在窗口线程上调用 MainForm 的公开方法。标准输入每行一个调用：“方法名 参数”，
// 参数是这一行其余的部分（可以是 JSON），作为文本交给方法；返回值打印出来。输入结束时关闭窗口。
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using wuliu;

namespace PageStandIn
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm form = new MainForm();
            form.Shown += delegate { new Thread(() => ReadCalls(form)) { IsBackground = true }.Start(); };
            Application.Run(form);
        }

        /// <summary>
        /// 逐行读取页面的调用
        /// </summary>
        static void ReadCalls(MainForm form)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "") continue;
                int space = line.IndexOf(' ');
                string name = space < 0 ? line : line.Substring(0, space);
                MethodInfo method = typeof(MainForm).GetMethod(name);
                if (method == null)
                {
                    Console.WriteLine("没有这个方法：" + name);
                    continue;
                }
                // Only one text argument is ever passed, whereas page script can pass several
                // through window.external.
                object[] args = method.GetParameters().Length == 0 ? null : new object[] { space < 0 ? "" : line.Substring(space + 1) };
                try
                {
                    object result = form.Invoke((Func<object>)(() => method.Invoke(form, args)));
                    Console.WriteLine(name + (method.ReturnType == typeof(void) ? " 完成" : " 返回 " + result));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(name + " 出错：" + (ex.InnerException ?? ex).Message);
                }
            }
            form.Invoke((Action)form.Close);
        }
    }
}
