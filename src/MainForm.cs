/*
 * Hosts a web page in an embedded browser and exposes the form to that page's script, so the page
 * drives the app by calling the form's public methods through window.external. Order JSON from the
 * page is checked by OrdersAdd against a comma-separated required-field list and stored through
 * Orders. Settings JSON from LoadSeting is written into the local required-field and
 * print-template tables. StartUpLoad starts a background loop that reads stored orders and passes
 * each one back to the page's UpLoadOrder script function, marshalled onto the UI thread.
 * LoginUserID, the cached _remark list and the single conn are shared by these methods.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Web;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace wuliu
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public partial class MainForm : Form
    {
        /// <summary>
        /// Stays 0 until the page calls SetUserID. It is then handed to OrderForm and to
        /// Orders.Add, so orders saved before login carry user 0.
        /// </summary>
        public int LoginUserID = 0;

        /// <summary>
        /// 提交进程
        /// </summary>
        Thread TempThread = null;

        /// <summary>
        /// One connection helper serves every query this form runs: delete, settings, validation,
        /// printing and the Remark lookup. The background loop instead uses its own Orders
        /// instance.
        /// </summary>
        Conn conn = new Conn();
        /// <summary>
        /// Caches the required-field list read by Remark. An empty value means "not loaded", and
        /// LoadSeting resets it to empty so the next read goes back to the database.
        /// </summary>
        protected string _remark = "";

        /// <summary>
        /// 构造
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载页面
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Works together with Window_Error to keep page script errors from popping up dialogs
            // over the application.
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.Url = new Uri("https://www.logistics-portal.example/Member/Delivery/Login.aspx");
            // This needs the class-level ComVisible attribute. Page script then reaches the public
            // methods here as window.external members, for example
            // window.external.OrdersAdd(json).
            webBrowser1.ObjectForScripting = this;
            // DocumentCompleted is raised for each loaded document, and each new document has a
            // new window, so the error handler has to be attached again on every load.
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
        }

        /// <summary>
        /// 设置用户
        /// </summary>
        /// <param name="uid"></param>
        public void SetUserID(string uid)
        {
            // A non-numeric or out-of-range uid becomes 0 through MyToInt32, for example "abc"
            // gives 0.
            LoginUserID = MyToInt32(uid);
        }

        /// <summary>
        /// Hooks the freshly loaded document's window so its script errors reach Window_Error.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ((WebBrowser)sender).Document.Window.Error += new HtmlElementErrorEventHandler(Window_Error);
        }

        private void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the error handled stops the browser from reporting it.
            e.Handled = true;
        }

        /// <summary>
        /// 打开添加窗口
        /// </summary>
        public void OpenAddPage()
        {
            // ShowDialog(this) is modal, so the page's script call into this method does not
            // return until the order form is closed.
            OrderForm o = new OrderForm();
            o.LoginUserID = this.LoginUserID;
            o.ShowDialog(this);
        }

        /// <summary>
        /// 启动提交
        /// </summary>
        public void StartUpLoad()
        {
            // Each call starts a new endless loop. TempThread keeps only the latest reference, and
            // any earlier thread keeps running.
            TempThread = new Thread(new ThreadStart(UpLoadOrder));
            // A background thread does not keep the process alive once the form closes.
            TempThread.IsBackground = true;
            // The apartment state has to be set before Start, or setting it throws.
            TempThread.SetApartmentState(ApartmentState.STA);
            TempThread.Start();
        }

        /// <summary>
        /// 后台线程
        /// </summary>
        public void UpLoadOrder()
        {
            // Runs forever. Each pass sends every row returned by GetAllData, waits 5 s after each
            // row and then 20 s after the pass. With 3 rows a pass takes about 15 s + 20 s = 35 s.
            // The loop itself deletes nothing, so a row is sent again on every pass while
            // GetAllData still returns it.
            Orders o = new Orders();
            while (true)
            {
                DataTable dt = o.GetAllData();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Wraps the stored JSON without escaping. With ID 12 and JsonText "" the
                    // argument is {"orderid":"12","data":{}}. A DBNull JsonText also prints as ""
                    // and becomes {}. A non-empty JsonText must itself be valid JSON for the
                    // result to be valid.
                    string arg = "{\"orderid\":\"" + zalrenia.Text.ToInt32(dt.Rows[i]["ID"]) + "\",\"data\":" + (dt.Rows[i]["JsonText"].ToString() == "" ? "{}" : dt.Rows[i]["JsonText"].ToString()) + "}";

                    // This runs on the worker thread, so InvokeScript has to marshal the call to
                    // the UI thread before it touches the browser.
                    InvokeScript(arg);
                    Thread.Sleep(5000);
                }

                // The pause happens even when the table is empty, so new rows are picked up at
                // most about 20 s plus the previous pass's time later.
                Thread.Sleep(20000);
            }
        }
        /// <summary>
        /// This delegate type lets InvokeScript re-enter itself on the UI thread.
        /// </summary>
        private delegate void MyInvokeScript(string arg);
        /// <summary>
        /// 解决线程冲突
        /// </summary>
        /// <param name="arg"></param>
        private void InvokeScript(string arg)
        {
            // On the UI thread it calls the page's global UpLoadOrder function with the JSON
            // string as its only argument. From any other thread, Control.Invoke runs this same
            // method on the UI thread and blocks the caller until the script call returns.
            if (!this.webBrowser1.InvokeRequired)
                webBrowser1.Document.InvokeScript("UpLoadOrder", new object[] { arg });
            else
            {
                this.Invoke(new MyInvokeScript(this.InvokeScript), new object[] { arg });

            }
        }

        /// <summary>
        /// 删除单条订单
        /// </summary>
        /// <param name="OrderID"></param>
        /// <returns></returns>
        public bool DeleteOrder(string OrderID)
        {
            // OrderID is turned into an integer with zalrenia.Text.ToInt32 before it is
            // concatenated into the statement. The method returns true when at least one row was
            // deleted and false when no row had that ID.
            int i = conn.Execute("DELETE FROM [" + Conn.AppPrefix + "D_Orders] WHERE ID=" + zalrenia.Text.ToInt32(OrderID));
            return i > 0;
        }

        /// <summary>
        /// 本地订单列表
        /// </summary>
        public void LocalOrder()
        {
            // Opened modally, so the calling script waits until the list window is closed.
            OrderListForm OrderListForm1 = new OrderListForm();
            OrderListForm1.ShowDialog(this);
        }

        /// <summary>
        /// 打印订单
        /// </summary>
        public void OrderPrint(string OrderID)
        {
            // Uses the first template with pType 0, with isDefault DESC putting flagged templates
            // first. When no such template exists, it shows a message and returns before building
            // anything. When several rows share the top isDefault value, the query does not fix
            // which one is picked.
            int PrintTemID = 0;
            DataTable PrintTemStyle = conn.GetDataTable("SELECT TOP 1 * FROM [" + Conn.AppPrefix + "D_PrintTem] WHERE pType=0 ORDER BY isDefault DESC");
            if (PrintTemStyle.Rows.Count > 0)
            {
                PrintTemID = zalrenia.Text.ToInt32(PrintTemStyle.Rows[0]["ID"]);
            }
            else
            {
                MessageBox.Show("打印失败，缺少打印模板！");
                return;
            }

            // The helper gets the order row and the chosen template table, and its GetJS output
            // becomes the body of CreateDataBill in the page built below.
            OrderPrint OrderPrintHelp = new OrderPrint();
            Orders o = new Orders();
            OrderPrintHelp.OrderTable = o.GetDataByID(zalrenia.Text.ToInt32(OrderID));
            OrderPrintHelp.PrintTemTable = PrintTemStyle;

            WebBrowser WebBrowser1 = new WebBrowser();

            // Builds a self-contained page. The script defines CheckLodop, Print, View and
            // CreateDataBill, two objects with the same classid are declared, and a closing script
            // binds LODOP to LODOP2 and then calls CheckLodop and Print.
            string html = @"<html>";
            html += "<script type=\"text/javascript\">\n";
            html += "function CheckLodop(){\n";
            html += "   var oldVersion=LODOP.Version;\n";
            html += "       newVerion=\"6.0.0.4\";\n";
            html += "   if (oldVersion==null){\n";
            html += "   alert('未安装打印组件！')\n";
            html += "	if (navigator.appName==\"Netscape\")\n";
            html += "	alert('打印组件不兼容')\n";
            html += "   } else if (oldVersion<newVerion)\n";
            html += "	alert('打印组件需要升级！')\n";
            html += "}";
            html += "function Print() {\n";
            html += "	CreateDataBill();\n";
            html += "	LODOP.PRINT();\n";
            html += "}";
            html += "function View() {\n";
            html += "	CreateDataBill();\n";
            html += "	LODOP.PREVIEW();\n";
            html += "}";
            // Whatever GetJS returns is pasted in as statements inside this function body, so it
            // must be plain JavaScript statements with balanced braces.
            html += "function CreateDataBill(){";
            html += OrderPrintHelp.GetJS();
            html += "}";
            html += "</script>";
            // LODOP1 has zero size and LODOP2 fills the body. Only LODOP2 is assigned to the LODOP
            // variable that the functions use.
            html += "<object id=\"LODOP1\" classid=\"clsid:2105C259-1E0C-4534-8141-A753534CB4CA\" width=0 height=0></object>";
            html += "<body style=\"margin:0px;\">";
            html += "<object id=\"LODOP2\" classid=\"clsid:2105C259-1E0C-4534-8141-A753534CB4CA\" width=100% height=100%>\n";
            html += "  <param name=\"Caption\" value=\"加载中...\">\n";
            html += "  <param name=\"Border\" value=\"1\">\n";
            html += "  <param name=\"Color\" value=\"#C0C0C0\">\n";
            html += "  <param name=\"CompanyName\" value=\"示例物流科技有限公司\" />\n";
            html += "  <param name=\"License\" value=\"YOUR_LODOP_LICENSE\" />\n";
            html += "</object>";
            // The functions above refer to LODOP, which is only assigned here. This script
            // therefore has to stay after the object it looks up and must run before Print.
            html += "<script type=\"text/javascript\">var LODOP=document.getElementById(\"LODOP2\");CheckLodop();Print();</script>";
            html += "</body>";
            html += "</html>";

            // Each call adds another WebBrowser to the form, and none is removed here. Setting
            // DocumentText loads the page and runs its final script, so printing starts without
            // any further user action.
            this.Controls.Add(WebBrowser1);
            WebBrowser1.DocumentText = html;
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        /// <param name="json"></param>
        public void LoadSeting(string json)
        {
            // Expects an object with an optional "OrderMust" object and an optional "PrintTem"
            // array. Invalid JSON makes Parse throw, and that exception is not caught in this
            // method.
            JObject jobject = JObject.Parse(json);
            //必填项
            JObject orderMust = (JObject)jobject.GetValue("OrderMust");
            // GetValue returns null for a missing key, which skips this block. A key that is
            // present but not an object makes the cast throw.
            if (orderMust != null)
            {
                string Remark = getValue(orderMust.GetValue("ReMark"));
                int uid = MyToInt32(getValue(orderMust.GetValue("UserID")));
                // This is an upsert keyed on UserID: it counts the rows first, then inserts or
                // updates. The remark text goes in as a parameter and uid as a concatenated
                // integer.
                if (conn.ExecuteCount("SELECT COUNT(*) FROM [" + Conn.AppPrefix + "D_OrderMust] WHERE UserID=" + uid) == 0)
                {
                    conn.Execute("INSERT INTO [" + Conn.AppPrefix + "D_OrderMust](UserID,ReMark) VALUES(" + uid + ",@ReMark)", new IDbDataParameter[] { (conn.CreateParameter("@ReMark", DbType.String, Remark)) });
                }
                else
                {
                    conn.Execute("UPDATE [" + Conn.AppPrefix + "D_OrderMust] SET ReMark=@ReMark WHERE UserID=" + uid, new IDbDataParameter[] { (conn.CreateParameter("@ReMark", DbType.String, Remark)) });

                }
                // Clears the cache so the next Remark read picks up the list just saved.
                _remark = "";
            }
            //打印模板
            JArray printTems = (JArray)jobject.GetValue("PrintTem");
            // Each template is upserted by its ID. The per-item try/catch swallows any failure, so
            // a bad element is skipped and the rest still load.
            if (printTems != null)
            {
                for (int i = 0; i < printTems.Count; i++)
                {
                    try
                    {
                        // One parameter set serves both the INSERT and the UPDATE, since both
                        // statements use the same @ names. A missing string field becomes "".
                        IDbDataParameter[] parameters ={
                                                  (conn.CreateParameter("@Title",           DbType.String,        getValue(((JObject)printTems[i]).GetValue("Title"))))
                              ,(conn.CreateParameter("@TemContent",    DbType.String,        getValue(((JObject)printTems[i]).GetValue("TemContent"))))
                              ,(conn.CreateParameter("@ImgPath",          DbType.String,        getValue(((JObject)printTems[i]).GetValue("ImgPath"))))
                              ,(conn.CreateParameter("@PrintField",     DbType.String,        getValue(((JObject)printTems[i]).GetValue("PrintField"))))

                              ,(conn.CreateParameter("@ImgPath1",          DbType.String,        getValue(((JObject)printTems[i]).GetValue("ImgPath1"))))
                              ,(conn.CreateParameter("@ImgPath2",          DbType.String,        getValue(((JObject)printTems[i]).GetValue("ImgPath2"))))
                              ,(conn.CreateParameter("@ImgPath3",          DbType.String,        getValue(((JObject)printTems[i]).GetValue("ImgPath3"))))
                              ,(conn.CreateParameter("@ImgPath4",          DbType.String,        getValue(((JObject)printTems[i]).GetValue("ImgPath4"))))
                                        };

                        // A missing ID gives getValue(null) = "" and then MyToInt32("") = 0, so
                        // such an element is upserted as template ID 0.
                        int ID = MyToInt32(getValue(((JObject)printTems[i]).GetValue("ID")));
                        int UserID = MyToInt32(getValue(((JObject)printTems[i]).GetValue("UserID")));
                        int isDefault = MyToInt32(getValue(((JObject)printTems[i]).GetValue("isDefault")));
                        int Height = MyToInt32(getValue(((JObject)printTems[i]).GetValue("Height")));
                        int Width = MyToInt32(getValue(((JObject)printTems[i]).GetValue("Width")));
                        int pType = MyToInt32(getValue(((JObject)printTems[i]).GetValue("pType")));
                        int pNum = MyToInt32(getValue(((JObject)printTems[i]).GetValue("pNum")));
                        int isPrintBack = MyToInt32(getValue(((JObject)printTems[i]).GetValue("isPrintBack")));
                        string sql = "INSERT INTO [" + Conn.AppPrefix + "D_PrintTem](ID,UserID, Title, TemContent,ImgPath,PrintField,ImgPath1,ImgPath2,ImgPath3,ImgPath4,isDefault,Height,Width,pType,pNum,isPrintBack) VALUES(" + ID + "," + UserID + ", @Title, @TemContent,@ImgPath,@PrintField,@ImgPath1,@ImgPath2,@ImgPath3,@ImgPath4," + isDefault + "," + Height + "," + Width + "," + pType + "," + pNum + "," + isPrintBack + ")";
                        // An existing row with this ID switches the statement to an UPDATE that
                        // overwrites every column.
                        if (conn.ExecuteCount("SELECT COUNT(*) FROM [" + Conn.AppPrefix + "D_PrintTem] WHERE ID=" + ID) > 0)
                        {
                            sql = "UPDATE [" + Conn.AppPrefix + "D_PrintTem] SET UserID=" + UserID + ", Title=@Title, TemContent=@TemContent,ImgPath=@ImgPath,PrintField=@PrintField,ImgPath1=@ImgPath1,ImgPath2=@ImgPath2,ImgPath3=@ImgPath3,ImgPath4=@ImgPath4,isDefault=" + isDefault + ",Height=" + Height + ",Width=" + Width + ",pType=" + pType + ",pNum=" + pNum + ",isPrintBack=" + isPrintBack + " WHERE ID=" + ID;
                        }
                        conn.Execute(sql, parameters);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 单条添加
        /// </summary>
        public int OrdersAdd(string obj)
        {
            // Returns the value from Orders.Add on success. It returns 0 on any failed
            // required-field check, on a duplicate order code and on any exception.
            try
            {
                JObject jobject = JObject.Parse(obj);

                string BackDate = getValue(jobject.GetValue("BackDate"));
                string xuhao = getValue(jobject.GetValue("xuhao"));
                string PrintCode = getValue(jobject.GetValue("PrintCode"));
                string OrderCode = getValue(jobject.GetValue("OrderCode"));
                // Convert.ToDateTime("") throws, so a missing or empty SendDate sends the whole
                // call to the catch block and the order is not saved.
                DateTime SendDate = Convert.ToDateTime(getValue(jobject.GetValue("SendDate")));
                string ProductName = getValue(jobject.GetValue("ProductName"));
                string Package = getValue(jobject.GetValue("Package"));
                int Quantity = MyToInt32(getValue(jobject.GetValue("Quantity")));
                decimal Weight = MyToDecimal(getValue(jobject.GetValue("Weight")));
                string Volume = getValue(jobject.GetValue("Volume"));
                string Units = getValue(jobject.GetValue("Units"));
                string QuantityUnits = getValue(jobject.GetValue("QuantityUnits"));
                decimal ProductPrice = MyToDecimal(getValue(jobject.GetValue("ProductPrice")));

                string Origin = getValue(jobject.GetValue("Origin"));
                string Destination = getValue(jobject.GetValue("Destination"));
                string Consigner = getValue(jobject.GetValue("Consigner"));
                string ConsignerTel = getValue(jobject.GetValue("ConsignerTel"));
                string ConsignerPhone = getValue(jobject.GetValue("ConsignerPhone"));
                string ConsignerAddress = getValue(jobject.GetValue("ConsignerAddress"));
                string ConsignerUnit = getValue(jobject.GetValue("ConsignerUnit"));
                string Recipient = getValue(jobject.GetValue("Recipient"));
                string RecipientTel = getValue(jobject.GetValue("RecipientTel"));
                string RecipientPhone = getValue(jobject.GetValue("RecipientPhone"));
                string RecipientAddress = getValue(jobject.GetValue("RecipientAddress"));
                string RecipientUnit = getValue(jobject.GetValue("RecipientUnit"));

                decimal InsuranceFee = MyToDecimal(getValue(jobject.GetValue("InsuranceFee")));
                decimal PremiumRate = MyToDecimal(getValue(jobject.GetValue("PremiumRate")));
                decimal MainFare = MyToDecimal(getValue(jobject.GetValue("MainFare")));
                decimal PackageFee = MyToDecimal(getValue(jobject.GetValue("PackageFee")));

                int PickType = MyToInt32(getValue(jobject.GetValue("PickType")));
                decimal SendFee = MyToDecimal(getValue(jobject.GetValue("SendFee")));
                int PickUp = MyToInt32(getValue(jobject.GetValue("PickUp")));
                decimal PickUpFee = MyToDecimal(getValue(jobject.GetValue("PickUpFee")));
                decimal AgentFee = MyToDecimal(getValue(jobject.GetValue("AgentFee")));
                int AgentFeeType = MyToInt32(getValue(jobject.GetValue("AgentFeeType")));

                decimal TotalFee = MyToDecimal(getValue(jobject.GetValue("TotalFee")));
                int PayType = MyToInt32(getValue(jobject.GetValue("PayType")));
                decimal NowPay = MyToDecimal(getValue(jobject.GetValue("NowPay")));
                decimal PickPay = MyToDecimal(getValue(jobject.GetValue("PickPay")));
                decimal BackPay = MyToDecimal(getValue(jobject.GetValue("BackPay")));
                string Salesman = getValue(jobject.GetValue("Salesman"));
                // Operator and Checker are never taken from the JSON. They are always saved as "".
                string Operator = "";

                string ReMark = getValue(jobject.GetValue("ReMark"));
                int BackBill = MyToInt32(getValue(jobject.GetValue("BackBill")));
                int BillQuantity = MyToInt32(getValue(jobject.GetValue("BillQuantity")));
                int Checked = MyToInt32(getValue(jobject.GetValue("Checked")));

                //多货物
                string Checker = "";
                string ProductName1 = getValue(jobject.GetValue("ProductName1"));
                string Package1 = getValue(jobject.GetValue("Package1"));
                int Quantity1 = 0;
                // Slot quantities are read only when the slot's product name is filled in;
                // otherwise they stay 0. The slot's other fields are read either way.
                if (ProductName1 != "") Quantity1 = MyToInt32(getValue(jobject.GetValue("Quantity1")));
                string QuantityUnits1 = getValue(jobject.GetValue("QuantityUnits1"));
                decimal Weight1 = MyToDecimal(getValue(jobject.GetValue("Weight1")));
                string Volume1 = getValue(jobject.GetValue("Volume1"));
                string Units1 = getValue(jobject.GetValue("Units1"));
                decimal ProductPrice1 = MyToDecimal(getValue(jobject.GetValue("ProductPrice1")));

                string ProductName2 = getValue(jobject.GetValue("ProductName2"));
                string Package2 = getValue(jobject.GetValue("Package2"));
                int Quantity2 = 0;
                if (ProductName2 != "") Quantity2 = MyToInt32(getValue(jobject.GetValue("Quantity2")));
                string QuantityUnits2 = getValue(jobject.GetValue("QuantityUnits2"));
                decimal Weight2 = MyToDecimal(getValue(jobject.GetValue("Weight2")));
                string Volume2 = getValue(jobject.GetValue("Volume2"));
                string Units2 = getValue(jobject.GetValue("Units2"));
                decimal ProductPrice2 = MyToDecimal(getValue(jobject.GetValue("ProductPrice2")));

                string ProductName3 = getValue(jobject.GetValue("ProductName3"));
                string Package3 = getValue(jobject.GetValue("Package3"));
                int Quantity3 = 0;
                if (ProductName3 != "") Quantity3 = MyToInt32(getValue(jobject.GetValue("Quantity3")));
                string QuantityUnits3 = getValue(jobject.GetValue("QuantityUnits3"));
                decimal Weight3 = MyToDecimal(getValue(jobject.GetValue("Weight3")));
                string Volume3 = getValue(jobject.GetValue("Volume3"));
                string Units3 = getValue(jobject.GetValue("Units3"));
                decimal ProductPrice3 = MyToDecimal(getValue(jobject.GetValue("ProductPrice3")));

                string ProductName4 = getValue(jobject.GetValue("ProductName4"));
                string Package4 = getValue(jobject.GetValue("Package4"));
                int Quantity4 = 0;
                if (ProductName4 != "") Quantity4 = MyToInt32(getValue(jobject.GetValue("Quantity4")));
                string QuantityUnits4 = getValue(jobject.GetValue("QuantityUnits4"));
                decimal Weight4 = MyToDecimal(getValue(jobject.GetValue("Weight4")));
                string Volume4 = getValue(jobject.GetValue("Volume4"));
                string Units4 = getValue(jobject.GetValue("Units4"));
                decimal ProductPrice4 = MyToDecimal(getValue(jobject.GetValue("ProductPrice4")));

                int TotalQuantity = MyToInt32(getValue(jobject.GetValue("TotalQuantity")));
                decimal TotalWeight = MyToDecimal(getValue(jobject.GetValue("TotalWeight")));
                decimal TotalVolume = MyToDecimal(getValue(jobject.GetValue("TotalVolume")));
                int isControl = MyToInt32(getValue(jobject.GetValue("isControl")));
                decimal PerPrice = MyToDecimal(getValue(jobject.GetValue("PerPrice")));
                decimal PerPrice1 = MyToDecimal(getValue(jobject.GetValue("PerPrice1")));
                decimal PerPrice2 = MyToDecimal(getValue(jobject.GetValue("PerPrice2")));
                decimal PerPrice3 = MyToDecimal(getValue(jobject.GetValue("PerPrice3")));
                decimal PerPrice4 = MyToDecimal(getValue(jobject.GetValue("PerPrice4")));

                string Num = getValue(jobject.GetValue("Num"));
                string Num1 = getValue(jobject.GetValue("Num1"));
                string Num2 = getValue(jobject.GetValue("Num2"));
                string Num3 = getValue(jobject.GetValue("Num3"));
                string Num4 = getValue(jobject.GetValue("Num4"));

                // decimal.Round rounds half to even by default: "3.125" gives 3.12 and "3.135"
                // gives 3.14. It adds no trailing zeros, so "5" stays "5". Non-numeric text such
                // as "abc" becomes "0", which is non-empty and passes the Num check below.
                if (Num != "") Num = decimal.Round(MyToDecimal(Num), 2) + "";
                if (Num1 != "") Num1 = decimal.Round(MyToDecimal(Num1), 2) + "";
                if (Num2 != "") Num2 = decimal.Round(MyToDecimal(Num2), 2) + "";
                if (Num3 != "") Num3 = decimal.Round(MyToDecimal(Num3), 2) + "";
                if (Num4 != "") Num4 = decimal.Round(MyToDecimal(Num4), 2) + "";

                decimal InsuranceFee1 = MyToDecimal(getValue(jobject.GetValue("InsuranceFee1")));
                decimal InsuranceFee2 = MyToDecimal(getValue(jobject.GetValue("InsuranceFee2")));
                decimal InsuranceFee3 = MyToDecimal(getValue(jobject.GetValue("InsuranceFee3")));
                decimal InsuranceFee4 = MyToDecimal(getValue(jobject.GetValue("InsuranceFee4")));
                decimal InsuranceFee5 = MyToDecimal(getValue(jobject.GetValue("InsuranceFee5")));

                decimal PremiumRate1 = MyToDecimal(getValue(jobject.GetValue("PremiumRate1")));
                decimal PremiumRate2 = MyToDecimal(getValue(jobject.GetValue("PremiumRate2")));
                decimal PremiumRate3 = MyToDecimal(getValue(jobject.GetValue("PremiumRate3")));
                decimal PremiumRate4 = MyToDecimal(getValue(jobject.GetValue("PremiumRate4")));
                decimal PremiumRate5 = MyToDecimal(getValue(jobject.GetValue("PremiumRate5")));

                string ProduRemark1 = getValue(jobject.GetValue("ProduRemark1"));
                string ProduRemark2 = getValue(jobject.GetValue("ProduRemark2"));
                string ProduRemark3 = getValue(jobject.GetValue("ProduRemark3"));
                string ProduRemark4 = getValue(jobject.GetValue("ProduRemark4"));
                string ProduRemark5 = getValue(jobject.GetValue("ProduRemark5"));

                int ClassID = MyToInt32(getValue(jobject.GetValue("ClassID")));
                int ClassID1 = MyToInt32(getValue(jobject.GetValue("ClassID1")));
                int ClassID2 = MyToInt32(getValue(jobject.GetValue("ClassID2")));
                int ClassID3 = MyToInt32(getValue(jobject.GetValue("ClassID3")));
                int ClassID4 = MyToInt32(getValue(jobject.GetValue("ClassID4")));


                string Driver = getValue(jobject.GetValue("Driver"));
                string TelPhone = getValue(jobject.GetValue("TelPhone"));
                string CompanyName = getValue(jobject.GetValue("CompanyName"));
                string CompanyNameTel = getValue(jobject.GetValue("CompanyNameTel"));
                int zhuangche = MyToInt32(getValue(jobject.GetValue("zhuangche")));
                string CarCode2 = getValue(jobject.GetValue("CarCode2"));
                string CarCode = getValue(jobject.GetValue("CarCode"));
                // When zhuangche is 1, a non-empty CarCode2 replaces CarCode. This happens before
                // the CarCode required check, so that check sees the replacement.
                if (CarCode2 != "" && zhuangche == 1)
                {
                    CarCode = CarCode2;
                }

                decimal ReAgentFee = MyToDecimal(getValue(jobject.GetValue("ReAgentFee")));
                string BankName = getValue(jobject.GetValue("BankName"));
                string BankTrueName = getValue(jobject.GetValue("BankTrueName"));
                string BankCode = getValue(jobject.GetValue("BankCode"));
                decimal TPrice = MyToDecimal(getValue(jobject.GetValue("TPrice")));
                int TPricehasPay = MyToInt32(getValue(jobject.GetValue("TPricehasPay")));

                //必添
                int backInt = 0;
                // The checks run in a fixed order, and the first field that is missing shows its
                // message and ends the call with 0, so the user sees one message at a time. Each
                // field is required only if getMust finds its name in the Remark list.
                if (OrderCode == "" && getMust("OrderCode"))
                {
                    backInt = WriteErrMsg("", "请输入单号！", "");
                    return 0;
                }
                if (PrintCode == "" && getMust("PrintCode"))
                {
                    backInt = WriteErrMsg("", "请输入印刷单号！", "");
                    return 0;
                }
                if (CarCode == "" && getMust("CarCode"))
                {
                    backInt = WriteErrMsg("", "请输入车牌号！", "");
                    return 0;
                }
                if (Origin == "" && getMust("Origin"))
                {
                    backInt = WriteErrMsg("", "请输始发地！", "");
                    return 0;
                }
                if (Destination == "" && getMust("Destination"))
                {
                    backInt = WriteErrMsg("", "请输目的地！", "");
                    return 0;
                }
                if (ConsignerUnit == "" && getMust("ConsignerUnit"))
                {
                    backInt = WriteErrMsg("", "请输发货人单位！", "");
                    return 0;
                }
                if (Consigner == "" && getMust("Consigner"))
                {
                    backInt = WriteErrMsg("", "请输发货人！", "");
                    return 0;
                }
                if (ConsignerPhone == "" && getMust("ConsignerPhone"))
                {
                    backInt = WriteErrMsg("", "请输发货人座机！", "");
                    return 0;
                }
                if (ConsignerTel == "" && getMust("ConsignerTel"))
                {
                    backInt = WriteErrMsg("", "请输发货人手机！", "");
                    return 0;
                }
                if (ConsignerAddress == "" && getMust("ConsignerAddress"))
                {
                    backInt = WriteErrMsg("", "请输发货人地址！", "");
                    return 0;
                }
                if (RecipientUnit == "" && getMust("RecipientUnit"))
                {
                    backInt = WriteErrMsg("", "请输收货人单位！", "");
                    return 0;
                }
                if (Recipient == "" && getMust("Recipient"))
                {
                    backInt = WriteErrMsg("", "请输收货人！", "");
                    return 0;
                }
                if (RecipientPhone == "" && getMust("RecipientPhone"))
                {
                    backInt = WriteErrMsg("", "请输收货人座机！", "");
                    return 0;
                }
                if (RecipientTel == "" && getMust("RecipientTel"))
                {
                    backInt = WriteErrMsg("", "请输收货人手机！", "");
                    return 0;
                }
                if (RecipientAddress == "" && getMust("RecipientAddress"))
                {
                    backInt = WriteErrMsg("", "请输收货人地址！", "");
                    return 0;
                }
                // A TotalFee of zero or below counts as missing, and non-numeric input also
                // arrives here as 0.
                if (TotalFee <= 0 && getMust("TotalFee"))
                {
                    backInt = WriteErrMsg("", "请输合计运费！", "");
                    return 0;
                }
                // A goods slot is checked only when its product name is filled in. For example,
                // ProductName2 "box" with an empty Num2 fails.
                if (getMust("Num"))
                {
                    if ((ProductName != "" && Num == "") || (ProductName1 != "" && Num1 == "") || (ProductName2 != "" && Num2 == "") || (ProductName3 != "" && Num3 == "") || (ProductName4 != "" && Num4 == ""))
                    {
                        backInt = WriteErrMsg("", "请输入清点数量！", "");
                        return 0;
                    }
                }
                // A quantity of 0 counts as missing, and that includes non-numeric input, which
                // MyToInt32 turns into 0.
                if (getMust("Quantity"))
                {
                    if ((ProductName != "" && Quantity == 0) || (ProductName1 != "" && Quantity1 == 0) || (ProductName2 != "" && Quantity2 == 0) || (ProductName3 != "" && Quantity3 == 0) || (ProductName4 != "" && Quantity4 == 0))
                    {
                        backInt = WriteErrMsg("", "请输入计费数量！", "");
                        return 0;
                    }
                }

                //验证单号
                if (OrderCode != "")
                {
                    // The duplicate check runs whenever OrderCode is non-empty, whether or not
                    // OrderCode is marked as required.
                    if (conn.ExecuteCount("SELECT COUNT(*) FROM [" + Conn.AppPrefix + "D_Orders] WHERE OrderCode=@OrderCode", new IDbDataParameter[] { (conn.CreateParameter("@OrderCode", DbType.String, OrderCode.Trim())) }) > 0)
                    {
                        backInt = WriteErrMsg("", "运单号已存在！", "");
                        return 0;
                    }
                }
                // Every failing check above has already returned, so reaching this point means all
                // checks passed.
                if (backInt == 0)
                {
                    Orders o = new Orders();
                    // The parsed values and the raw JSON obj are passed on together, along with
                    // the current LoginUserID.
                    return o.Add(OrderCode, PrintCode, xuhao, LoginUserID, BackDate, SendDate, ProductName, Package, Quantity, Weight, Volume, Units, ProductPrice, Origin, Destination, ConsignerUnit, Consigner, ConsignerTel, ConsignerPhone, ConsignerAddress, RecipientUnit, Recipient, RecipientTel, RecipientPhone, RecipientAddress, InsuranceFee, PremiumRate, MainFare, PackageFee, AgentFee, AgentFeeType, ReAgentFee, SendFee, PayType, NowPay, PickPay, BackPay, TotalFee, Salesman, Operator, ReMark, PickType, PickUp, PickUpFee, BackBill, BillQuantity, Checked, Checker, ProductName1, Package1, Quantity1, Weight1, Volume1, Units1, ProductPrice1, ProductName2, Package2, Quantity2, Weight2, Volume2, Units2, ProductPrice2, ProductName3, Package3, Quantity3, Weight3, Volume3, Units3, ProductPrice3, ProductName4, Package4, Quantity4, Weight4, Volume4, Units4, ProductPrice4, TotalQuantity, TotalWeight, TotalVolume, isControl, PerPrice, PerPrice1, PerPrice2, PerPrice3, PerPrice4, QuantityUnits, QuantityUnits1, QuantityUnits2, QuantityUnits3, QuantityUnits4, Num, Num1, Num2, Num3, Num4, InsuranceFee1, InsuranceFee2, InsuranceFee3, InsuranceFee4, InsuranceFee5, PremiumRate1, PremiumRate2, PremiumRate3, PremiumRate4, PremiumRate5, ProduRemark1, ProduRemark2, ProduRemark3, ProduRemark4, ProduRemark5, Driver, TelPhone, CarCode, CompanyName, CompanyNameTel, ClassID, ClassID1, ClassID2, ClassID3, ClassID4, BankName, BankTrueName, BankCode, TPrice, TPricehasPay, obj);
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Parse errors, a bad SendDate and database failures all end up here. The caller
                // gets the same 0 as for a validation failure, plus a message box.
                MessageBox.Show("缓存失败！(" + ex.Message + ")");
                return 0;
            }
        }

        /// <summary>
        /// Returns the token's text. A missing key passes null, ToString then throws, and the
        /// method returns "".
        /// </summary>
        protected string getValue(object obj)
        {
            try
            {
                return obj.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 检查字符类型，是否转换为int
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        protected int MyToInt32(object str)
        {
            // Convert.ToInt32 turns null into 0 and "12" into 12. Text such as "12.5", "abc" or
            // "99999999999" throws a format or overflow error, and the method returns 0 instead.
            int backInt = 0;
            try
            {
                backInt = Convert.ToInt32(str);
            }
            catch
            {
                return 0;
            }
            return backInt;
        }
        /// <summary>
        /// 检查字符类型，是否转换为decimal
        /// </summary> 
        /// <returns></returns>
        protected decimal MyToDecimal(object str)
        {
            // Any failed conversion leaves 0: "" and "abc" both give 0. Strings are parsed with
            // the current culture, so the decimal separator follows the machine's settings.
            decimal backDecimal = 0;

            try
            {
                backDecimal = Convert.ToDecimal(str);
            }
            catch
            {

            }
            return backDecimal;
        }

        /// <summary>
        /// 必填
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        protected bool getMust(string f)
        {
            // Matching trims each entry and ignores case. With Remark "OrderCode, Origin",
            // getMust("origin") returns true. An empty Remark makes every field optional.
            if (Remark != "")
            {
                string[] Remarks = Remark.Split(',');
                for (int i = 0; i < Remarks.Length; i++)
                {
                    if (Remarks[i].ToString().Trim().ToLower() == f.ToLower())
                    {
                        return true;
                    }
                }
                return false;
            }
            else return false;
        }

        /// <summary>
        /// 必填
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        protected string getMustStar(string f)
        {
            // Uses the same matching as getMust but returns "*" for a required field and ""
            // otherwise.
            if (Remark != "")
            {
                string[] Remarks = Remark.Split(',');
                for (int i = 0; i < Remarks.Length; i++)
                {
                    if (Remarks[i].ToString().Trim().ToLower() == f.ToLower())
                    {
                        return "*";
                    }
                }
                return "";
            }
            else return "";
        }
        /// <summary>
        /// Loads lazily. An empty result is not cached, so while the table is empty or its ReMark
        /// is blank, every read queries again.
        /// </summary>
        protected string Remark
        {
            get
            {
                if (_remark != "") return _remark;
                // No UserID filter is applied, so when several users have rows, whichever row the
                // database returns first supplies the list.
                DataTable dt = conn.GetDataTable("SELECT TOP 1 ReMark FROM [" + Conn.AppPrefix + "D_OrderMust]");
                if (dt.Rows.Count == 0) return "";
                _remark = dt.Rows[0]["ReMark"].ToString();
                return _remark;
            }
        }

        /// <summary>
        /// 显示验证错误
        /// </summary>
        /// <param name="Tit"></param>
        /// <param name="Con"></param>
        /// <returns></returns>
        protected int WriteErrMsg(string Tit, string Con, string Url)
        {
            // The pressed button is not read, so OK and Cancel act the same. The method always
            // returns 1.
            MessageBox.Show(Con, Tit, MessageBoxButtons.OKCancel);
            return 1;
        }
    }
}
