/*
 * Fills an order print template with the first row of an order table and returns the result as
 * JavaScript text. The caller sets OrderTable and PrintTemTable before calling GetJS, which reads
 * the template from the first template row's TemContent. It replaces each quoted "{$Column}"
 * placeholder with that column's value, formatted by column: dates are formatted, codes become
 * labels, zero amounts are blanked and other text is JavaScript-string-encoded. It then fills
 * derived placeholders: send-date parts, the combined total from GetAllTotalFee, the product
 * count, and one Chinese capital numeral per digit from GetDaxie for four amounts.
 * GetMainOrderCode looks up the main order code in the database, and the output ends with a LODOP
 * new-page call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using zalrenia;

namespace wuliu
{
    /// <summary>
    /// “打印订单”公用类。
    /// </summary>
    public class OrderPrint
    {
        /// <summary>
        /// 订单信息
        /// </summary>
        public DataTable OrderTable = null;
        /// <summary>
        /// 订单模板信息
        /// </summary>
        public DataTable PrintTemTable = null;

        /// <summary>
        /// 默认构造。
        /// </summary>
        public OrderPrint()
        {

        }

        /// <summary>
        /// 获取JavaScript。
        /// </summary>
        /// <returns></returns>
        public string GetJS()
        {
            // Both tables must be set and hold at least one row. Otherwise the result is the empty
            // string, with no template text and no LODOP page call.
            if (this.OrderTable == null || this.OrderTable.Rows.Count <= 0)
                return "";
            // Only the first template row is used below, so extra template rows have no effect.
            if (this.PrintTemTable == null || this.PrintTemTable.Rows.Count <= 0)
                return "";

            // Every value below is read from this table by column name. The columns num to num4,
            // SendDate, TotalFee, AgentFee, iscontrol, ReAgentFee and ID must exist, because
            // indexing a missing column name throws.
            DataTable OrdersTable = this.OrderTable;
            // n stays 0, so only the first order row is ever read. That includes the productCount
            // sum of num through num4, for example 2 + 3 + 0 + 0 + 0 = 5.
            int n = 0;

            // 获得模板内容
            string curContent = PrintTemTable.Rows[0]["TemContent"].ToString();

            // 计算产品数量
            int productCount = Text.ToInt32(OrdersTable.Rows[n]["num"]) + Text.ToInt32(OrdersTable.Rows[n]["num1"]) + Text.ToInt32(OrdersTable.Rows[n]["num2"]) + Text.ToInt32(OrdersTable.Rows[n]["num3"]) + Text.ToInt32(OrdersTable.Rows[n]["num4"]);
            // The branch is chosen by the lower-cased column name, but the placeholder is built
            // from the name as stored and String.Replace is case-sensitive, so the template must
            // match its case exactly. The placeholder includes its quotes and closing brace, so
            // "{$Num}" is not matched inside "{$Num1}", and each replacement puts back a quoted
            // JavaScript string. For numeric columns, zero gives an empty string: Weight 0 gives
            // "" and Weight 12.5 gives "12.5". Any name not listed falls to the last branch, which
            // encodes the value for a JavaScript string.
            for (int i = 0; i < OrdersTable.Columns.Count; i++)
            {
                // 日期
                if (OrdersTable.Columns[i].ColumnName.ToLower() == "senddate")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + System.Convert.ToDateTime(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]).ToString("yyyy年MM月dd日HH时mm分") + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "backdate")
                {
                    // DBNull turns into "" with ToString, so an empty BackDate becomes an empty
                    // string literal. A filled BackDate prints the date only, while SendDate above
                    // also prints hour and minute. SendDate has no such check and must hold a
                    // convertible date.
                    if(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString() != "")
                        curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + System.Convert.ToDateTime(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]).ToString("yyyy年MM月dd日") + "\"");
                    else
                        curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"\"");
                }
                // 运费付款
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "paytype")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"",
                        "\"" + (OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString() == "0" ? "已付" :
                        OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString() == "1" ? "提货方付" : "回付") + "\"");

                // 送货方式
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "picktype")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString() == "0" ? "自提" : "送货") + "\"");
                // 垫付
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "agentfeetype")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString() == "1" ? "垫付" : "") + "\"");
                // 代结账
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "iscontrol")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString() == "1" ? "自付货款" : "") + "\"");
                // 是否回总单
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "backbill")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString() == "1" ? "是" : "否") + "\"");
                // 数量
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "quantity1")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToInt32(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "quantity2")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToInt32(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "quantity3")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToInt32(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "quantity4")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToInt32(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");

                // 产品总数
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "num")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToInt32(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "num1")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToInt32(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "num2")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToInt32(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "num3")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToInt32(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "num4")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToInt32(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");


                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "perprice")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "perprice1")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "perprice2")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "perprice3")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "perprice4")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");


                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "weight")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "weight1")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "weight2")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "weight3")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "weight4")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");

                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "units1")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + HttpUtility.JavaScriptStringEncode(OrdersTable.Rows[n]["ProductName1"].ToString() == "" && OrdersTable.Rows[n]["Num1"].ToString() == "" ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "units2")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + HttpUtility.JavaScriptStringEncode(OrdersTable.Rows[n]["ProductName2"].ToString() == "" && OrdersTable.Rows[n]["Num2"].ToString() == "" ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "units3")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + HttpUtility.JavaScriptStringEncode(OrdersTable.Rows[n]["ProductName3"].ToString() == "" && OrdersTable.Rows[n]["Num3"].ToString() == "" ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "units4")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + HttpUtility.JavaScriptStringEncode(OrdersTable.Rows[n]["ProductName4"].ToString() == "" && OrdersTable.Rows[n]["Num4"].ToString() == "" ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");

                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "productprice1")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + HttpUtility.JavaScriptStringEncode(OrdersTable.Rows[n]["ProductName1"].ToString() == "" && OrdersTable.Rows[n]["Num1"].ToString() == "" ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "productprice2")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + HttpUtility.JavaScriptStringEncode(OrdersTable.Rows[n]["ProductName2"].ToString() == "" && OrdersTable.Rows[n]["Num2"].ToString() == "" ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "productprice3")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + HttpUtility.JavaScriptStringEncode(OrdersTable.Rows[n]["ProductName3"].ToString() == "" && OrdersTable.Rows[n]["Num3"].ToString() == "" ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "productprice4")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + HttpUtility.JavaScriptStringEncode(OrdersTable.Rows[n]["ProductName4"].ToString() == "" && OrdersTable.Rows[n]["Num4"].ToString() == "" ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");

                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "insurancefee")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "premiumrate")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");

                // 获得总单号
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "mainordercode")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + HttpUtility.JavaScriptStringEncode(GetMainOrderCode(OrdersTable.Rows[n]["ID"])) + "\"");

                // 费用
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "totalfee")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n]["TotalFee"]) == 0 ? "" : OrdersTable.Rows[n]["TotalFee"].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "tpricehaspay")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToInt32(OrdersTable.Rows[n]["TPricehasPay"]) == 1 ? "已付" : "") + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "pickpay" || OrdersTable.Columns[i].ColumnName.ToLower() == "backpay" || OrdersTable.Columns[i].ColumnName.ToLower() == "nowpay")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName]) == 0 ? "" : OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");
                else if (OrdersTable.Columns[i].ColumnName.ToLower() == "agentfee")
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + (Text.ToDecimal(OrdersTable.Rows[n]["AgentFee"]) == 0 ? "" : OrdersTable.Rows[n]["AgentFee"].ToString()) + "\"");

                else
                    curContent = curContent.Replace("\"{$" + OrdersTable.Columns[i].ColumnName + "}\"", "\"" + HttpUtility.JavaScriptStringEncode(OrdersTable.Rows[n][OrdersTable.Columns[i].ColumnName].ToString()) + "\"");

            }

            // 变化的日期
            curContent = curContent.Replace("\"{$SendDateYYYY}\"", "\"" + System.Convert.ToDateTime(OrdersTable.Rows[n]["SendDate"]).ToString("yyyy") + "\"");
            // These split date placeholders are filled after the loop from the SendDate column. A
            // null or non-date SendDate throws here rather than leaving blanks. "MM" here is the
            // month.
            curContent = curContent.Replace("\"{$SendDateMM}\"", "\"" + System.Convert.ToDateTime(OrdersTable.Rows[n]["SendDate"]).ToString("MM") + "\"");
            // "dd" is the day of the month, written with two digits, so the 5th gives "05".
            curContent = curContent.Replace("\"{$SendDatedd}\"", "\"" + System.Convert.ToDateTime(OrdersTable.Rows[n]["SendDate"]).ToString("dd") + "\"");
            // "HH" is the 24-hour hour, so 3 p.m. gives "15".
            curContent = curContent.Replace("\"{$SendDateHH}\"", "\"" + System.Convert.ToDateTime(OrdersTable.Rows[n]["SendDate"]).ToString("HH") + "\"");
            // Lower-case "mm" is minutes, not the month handled two lines above.
            curContent = curContent.Replace("\"{$SendDatemm}\"", "\"" + System.Convert.ToDateTime(OrdersTable.Rows[n]["SendDate"]).ToString("mm") + "\"");

            // 汇总费用 购物款+垫付或者扣除
            decimal alltotal = GetAllTotalFee(OrdersTable.Rows[n]["TotalFee"], OrdersTable.Rows[n]["AgentFee"], OrdersTable.Rows[n]["iscontrol"]);
            // The check looks for the bare token, but the replacement needs the quoted form. A
            // template holding only an unquoted {$AllTotalFee} passes the check and is left
            // unchanged.
            if (curContent.Contains("{$AllTotalFee}"))
            {
                // The quotes are dropped, so the total becomes a bare numeric JavaScript literal.
                // With TotalFee 120.5, AgentFee 30 and iscontrol 0, the template gets 150.5 rather
                // than "150.5".
                curContent = curContent.Replace("\"{$AllTotalFee}\"", alltotal.ToString());
            }

            // 产品总个数
            if (curContent.Contains("{$TotalNum}"))
            {
                // Like the total, the product count is written without quotes, as a JavaScript
                // number. With num = 2 and num1 = 3 it becomes 5.
                curContent = curContent.Replace("\"{$TotalNum}\"", productCount.ToString());
            }

            // 数字大写统计和处理-------开始-------------
            if (alltotal > 0)
            {
                // GetDaxie counts characters from the right. For "1234.56", v=1 gives 6 (fen), v=2
                // gives 5 (jiao), position 3 is the decimal point and is not requested, v=4 gives
                // 4 (yuan), and so on up to v=7, which gives 1 (qian). Here v=8 (wan) gives 零
                // because the index falls below zero. The positions line up only when the string
                // has exactly two digits after the point. decimal.Round to 2 places caps the scale
                // but does not pad it.
                curContent = curContent.Replace("\"{$allwan}\"", "\"" + GetDaxie(alltotal.ToString(), 8) + "\"");
                // Position 7 is the thousands digit, two places left of the hundreds at position
                // 6.
                curContent = curContent.Replace("\"{$allqian}\"", "\"" + GetDaxie(alltotal.ToString(), 7) + "\"");
                curContent = curContent.Replace("\"{$allbai}\"", "\"" + GetDaxie(alltotal.ToString(), 6) + "\"");
                curContent = curContent.Replace("\"{$allshi}\"", "\"" + GetDaxie(alltotal.ToString(), 5) + "\"");
                // Position 4 is the units digit, just left of the decimal point at position 3.
                curContent = curContent.Replace("\"{$allyuan}\"", "\"" + GetDaxie(alltotal.ToString(), 4) + "\"");
                // Position 2 is the first decimal digit (jiao). Position 3 is skipped because it
                // holds the decimal point.
                curContent = curContent.Replace("\"{$alljiao}\"", "\"" + GetDaxie(alltotal.ToString(), 2) + "\"");
                // Position 1 is the last character, the second decimal digit (fen).
                curContent = curContent.Replace("\"{$allfen}\"", "\"" + GetDaxie(alltotal.ToString(), 1) + "\"");
            }
            else
            {
                // A total of zero or below blanks every digit placeholder instead of printing a
                // row of 零.
                curContent = curContent.Replace("\"{$allwan}\"", "\"\"");
                curContent = curContent.Replace("\"{$allqian}\"", "\"\"");
                curContent = curContent.Replace("\"{$allbai}\"", "\"\"");
                curContent = curContent.Replace("\"{$allshi}\"", "\"\"");
                curContent = curContent.Replace("\"{$allyuan}\"", "\"\"");
                curContent = curContent.Replace("\"{$alljiao}\"", "\"\"");
                curContent = curContent.Replace("\"{$allfen}\"", "\"\"");
            }

            // 代收货款 是否垫付处理
            curContent = curContent.Replace("\"{$isAgentFee}\"",
                            "\"" + (Text.ToDecimal(OrdersTable.Rows[n]["AgentFee"])>0 && 
                            Text.ToDecimal(OrdersTable.Rows[n]["iscontrol"]) == 0 ? "代收货款" : "") + "\"");

            // 购物款大写
            if (Text.ToDecimal(OrdersTable.Rows[n]["TotalFee"])>0)
            {
                // Same digit scheme as the combined total, but for TotalFee alone, rounded to two
                // places before conversion. This amount never includes AgentFee, whatever
                // iscontrol holds.
                curContent = curContent.Replace("\"{$wan}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["TotalFee"]), 2).ToString(), 8) + "\"");
                curContent = curContent.Replace("\"{$qian}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["TotalFee"]), 2).ToString(), 7) + "\"");
                curContent = curContent.Replace("\"{$bai}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["TotalFee"]), 2).ToString(), 6) + "\"");
                curContent = curContent.Replace("\"{$shi}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["TotalFee"]), 2).ToString(), 5) + "\"");
                curContent = curContent.Replace("\"{$yuan}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["TotalFee"]), 2).ToString(), 4) + "\"");
                curContent = curContent.Replace("\"{$jiao}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["TotalFee"]), 2).ToString(), 2) + "\"");
                // With TotalFee 56.78, fen is 捌 and jiao is 柒, while the digits from shi upward
                // print 零 because the string is only five characters long.
                curContent = curContent.Replace("\"{$fen}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["TotalFee"]), 2).ToString(), 1) + "\"");
            }
            else
            {
                // A TotalFee of zero or below leaves all seven of these placeholders as empty
                // strings.
                curContent = curContent.Replace("\"{$wan}\"", "\"\"");
                curContent = curContent.Replace("\"{$qian}\"", "\"\"");
                curContent = curContent.Replace("\"{$bai}\"", "\"\"");
                curContent = curContent.Replace("\"{$shi}\"", "\"\"");
                curContent = curContent.Replace("\"{$yuan}\"", "\"\"");
                curContent = curContent.Replace("\"{$jiao}\"", "\"\"");
                curContent = curContent.Replace("\"{$fen}\"", "\"\"");
            }

            // 垫付大写
            if (Text.ToDecimal(OrdersTable.Rows[n]["AgentFee"]) > 0)
            {
                // The agent-prefixed placeholders take AgentFee digits even when iscontrol is 1.
                // The combined total, by contrast, drops AgentFee in that case.
                curContent = curContent.Replace("\"{$agentwan}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["AgentFee"]), 2).ToString(), 8) + "\"");
                curContent = curContent.Replace("\"{$agentqian}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["AgentFee"]), 2).ToString(), 7) + "\"");
                curContent = curContent.Replace("\"{$agentbai}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["AgentFee"]), 2).ToString(), 6) + "\"");
                curContent = curContent.Replace("\"{$agentshi}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["AgentFee"]), 2).ToString(), 5) + "\"");
                curContent = curContent.Replace("\"{$agentyuan}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["AgentFee"]), 2).ToString(), 4) + "\"");
                curContent = curContent.Replace("\"{$agentjiao}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["AgentFee"]), 2).ToString(), 2) + "\"");
                // With AgentFee 30.00, fen and jiao print 零, yuan prints 零, shi prints 叁, and
                // higher positions print 零.
                curContent = curContent.Replace("\"{$agentfen}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["AgentFee"]), 2).ToString(), 1) + "\"");
            }
            else
            {
                // An AgentFee of zero or below blanks the agent digit placeholders.
                curContent = curContent.Replace("\"{$agentwan}\"", "\"\"");
                curContent = curContent.Replace("\"{$agentqian}\"", "\"\"");
                curContent = curContent.Replace("\"{$agentbai}\"", "\"\"");
                curContent = curContent.Replace("\"{$agentshi}\"", "\"\"");
                curContent = curContent.Replace("\"{$agentyuan}\"", "\"\"");
                curContent = curContent.Replace("\"{$agentjiao}\"", "\"\"");
                curContent = curContent.Replace("\"{$agentfen}\"", "\"\"");
            }

            // 代收货款大写
            if (Text.ToDecimal(OrdersTable.Rows[n]["ReAgentFee"]) > 0)
            {
                // ReAgentFee is read only in this block and fills the dian-prefixed placeholders,
                // using the same two-decimal position scheme.
                curContent = curContent.Replace("\"{$dianwan}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["ReAgentFee"]), 2).ToString(), 8) + "\"");
                curContent = curContent.Replace("\"{$dianqian}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["ReAgentFee"]), 2).ToString(), 7) + "\"");
                curContent = curContent.Replace("\"{$dianbai}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["ReAgentFee"]), 2).ToString(), 6) + "\"");
                curContent = curContent.Replace("\"{$dianshi}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["ReAgentFee"]), 2).ToString(), 5) + "\"");
                curContent = curContent.Replace("\"{$dianyuan}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["ReAgentFee"]), 2).ToString(), 4) + "\"");
                curContent = curContent.Replace("\"{$dianjiao}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["ReAgentFee"]), 2).ToString(), 2) + "\"");
                // Position 1 is again the last character of the rounded string, so it is the fen
                // digit only when two decimals are present.
                curContent = curContent.Replace("\"{$dianfen}\"", "\"" + GetDaxie(decimal.Round(Text.ToDecimal(OrdersTable.Rows[n]["ReAgentFee"]), 2).ToString(), 1) + "\"");
            }
            else
            {
                // A ReAgentFee of zero or below blanks the dian digit placeholders.
                curContent = curContent.Replace("\"{$dianwan}\"", "\"\"");
                curContent = curContent.Replace("\"{$dianqian}\"", "\"\"");
                curContent = curContent.Replace("\"{$dianbai}\"", "\"\"");
                curContent = curContent.Replace("\"{$dianshi}\"", "\"\"");
                curContent = curContent.Replace("\"{$dianyuan}\"", "\"\"");
                curContent = curContent.Replace("\"{$dianjiao}\"", "\"\"");
                curContent = curContent.Replace("\"{$dianfen}\"", "\"\"");
            }

            // 数字大写统计和处理-------结束-------------

            curContent += "LODOP.NEWPAGEA();\n";

            // The returned script always ends with LODOP.NEWPAGEA(); unless the early checks
            // returned "".
            return curContent;
        }

        /// <summary>
        /// 处理总价
        /// </summary>
        /// <param name="TotalFee"></param>
        /// <param name="AgentFee"></param>
        /// <param name="isControl"></param>
        /// <returns></returns>
        protected decimal GetAllTotalFee(object TotalFee,object AgentFee,object isControl)
        {
            // Result = TotalFee + AgentFee, with AgentFee dropped when isControl is 1, rounded to
            // two places. For example, 120.5 and 30 with isControl 0 give 150.5, and with
            // isControl 1 give 120.5.
            decimal AllTotalFee=0;
            // The three inputs arrive as raw cell objects and are converted through Text before
            // any arithmetic.
            decimal totalfee=Text.ToDecimal(TotalFee);
            decimal agentfee=Text.ToDecimal(AgentFee);
            // isControl is read as an integer, so only a value that converts to exactly 1 takes
            // the branch below.
            int iscontrol = Text.ToInt32(isControl);

            // Only the value 1 drops AgentFee. Any other value, such as 0 or 2, keeps it in the
            // sum.
            if (iscontrol == 1)// 付款方式是自付
                agentfee = 0;

            // The sum keeps the larger decimal scale of its two parts, so 120.50 + 30 gives
            // 150.50.
            AllTotalFee = totalfee + agentfee;

            // decimal.Round uses round-half-to-even by default: 10.005 gives 10.00 and 10.015
            // gives 10.02.
            return decimal.Round(AllTotalFee, 2);
        }

        /// <summary>
        /// 获得总单号
        /// </summary>
        /// <param name="OrderID">分单身份</param>
        /// <returns></returns>
        protected string GetMainOrderCode(Object OrderID)
        {
            // Runs one scalar query per call on a new Conn. The table name is built from
            // Conn.AppPrefix plus D_MainOrdersDetail, and GetJS calls this only when the order
            // table has a MainOrderCode column.
            Conn myConn = new Conn();
            // The empty string is the result whenever the lookup yields no value.
            string responseText = "";
            // OrderID is converted to an int before being concatenated, so the query text holds
            // only a number. For example, an ID of 57 becomes "WHERE OrderID=57".
            object MainOrderCode = myConn.GetScalar("SELECT MainOrderCode FROM [" + Conn.AppPrefix + "D_MainOrdersDetail] WHERE OrderID=" + Text.ToInt32(OrderID));
            // A null result and a DBNull result both leave responseText empty, so the template
            // gets "" rather than an error.
            if (MainOrderCode != null && MainOrderCode != DBNull.Value)
            {
                // The code is returned as text and is JavaScript-string-encoded by the caller
                // before it goes into the template.
                responseText = MainOrderCode.ToString();
            }
            // Returns the code text, or "" when nothing was found.
            return responseText;
        }

        /// <summary>
        /// 数字金额大写转换
        /// </summary>
        /// <param name="obj">转换的目标值</param>
        /// <returns></returns>
        protected string FormatShu(object obj)
        {
            // Returns the plain decimal text of obj, not capital numerals. Zero gives "", and so
            // does any value that fails conversion.
            try
            {
                // Convert.ToDecimal gives 0 for null, so null yields "". DBNull or non-numeric
                // text such as "abc" throws and is caught below.
                decimal num = Convert.ToDecimal(obj);
                // Zero in any scale, such as 0.00, compares equal to 0 and gives "".
                if (num == 0)
                    return "";
                else
                    return num.ToString();
            }
            catch
            {
                // Every conversion failure produces "", the same result as zero.
                return "";
            }
        }

        /// <summary>
        /// 数字金额大写转换
        /// </summary>
        /// <param name="fee">待处理的金额字符串</param>
        /// <param name="v">从右开始第几位</param>
        /// <returns></returns>
        protected string GetDaxie(string fee,int v)
        {
            // k is the index of the v-th character from the right, with v=1 being the last. For
            // "56.78" and v=4, k = 5 - 4 = 1, which gives '6' and so 陆.
            int k = fee.Length - v;
            // A position beyond the string's length, such as v=6 on "56.78", returns 零 instead of
            // throwing on a negative index.
            if (k < 0)
                return "零";
            // Takes exactly one character, so each call maps a single digit to its capital form.
            switch (fee.Substring(k, 1))
            {
                // A real zero digit and an out-of-range position both print 零, so they look the
                // same on the page.
                case "0": return "零";
                case "1": return "壹";
                case "2": return "贰";
                case "3": return "叁";
                case "4": return "肆";
                case "5": return "伍";
                case "6": return "陆";
                case "7": return "柒";
                case "8": return "捌";
                case "9": return "玖";
                // Any non-digit at position k, such as the decimal point when v=3 on "56.78", also
                // returns 零.
                default: return "零";
            }
        }
    }
}
