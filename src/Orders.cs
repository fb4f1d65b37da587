/*
 * Reads, inserts and deletes rows of the D_Orders table, whose name is prefixed with
 * Conn.AppPrefix, through the Conn helper. Each method makes its own Conn and builds SQL text.
 * Caller values go in as IDbDataParameter objects from conn.CreateParameter, while integer IDs are
 * formatted straight into the text. The GetAllData overloads all end in the eight-argument
 * version, which builds a WHERE clause only from the filters that are given. Add writes one row
 * and then reads back its ID by OrderCode. The class keeps no state between calls, so its methods
 * can be called in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Data;
namespace wuliu
{
    public class Orders
    {
        public Orders()
        { }

        #region  BasicMethod
        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllData()
        {
            // Empty strings and null dates skip every filter in the full overload, so this returns
            // all columns of every order row, highest ID first.
            return GetAllData("", "", "", "", "", null, null, "*");
        }

        /// <summary>
        /// Takes the same filters as the full overload but always selects every column by passing
        /// "*".
        /// </summary>
        public DataTable GetAllData(string OrderCode, string PrintCode, string Origin, string Destination, string Customer, DateTime? StartSendTime, DateTime? EndSendTime)
        {
            return GetAllData(OrderCode, PrintCode, Origin, Destination, Customer, StartSendTime, EndSendTime, "*");
        }

        public DataTable GetAllData(string OrderCode, string PrintCode, string Origin, string Destination, string Customer, DateTime? StartSendTime, DateTime? EndSendTime, string fields)
        {
            Conn conn = new Conn();
            // al collects the parameters in the same order that their clauses are appended. It is
            // turned into a typed array only if at least one filter was added.
            ArrayList al = new ArrayList();
            string sqlwhere = "";
            IDbDataParameter[] paras = null;
            // IsNullOrEmpty does not catch whitespace. For "   " the clause is still added, Trim
            // gives "", and the pattern becomes '%%', which matches every non-null OrderCode.
            if (!string.IsNullOrEmpty(OrderCode))
            {
                sqlwhere += "AND OrderCode LIKE '%'+@OrderCode+'%' ";
                al.Add(conn.CreateParameter("@OrderCode", DbType.String, OrderCode.Trim()));
            }
            if (!string.IsNullOrEmpty(PrintCode))
            {
                sqlwhere += "AND PrintCode LIKE '%'+@PrintCode+'%' ";
                al.Add(conn.CreateParameter("@PrintCode", DbType.String, PrintCode.Trim()));
            }
            if (!string.IsNullOrEmpty(Customer))
            {
                // One @Customer parameter is referenced twice, so a single value matches either
                // the Consigner or the Recipient column. A row passes if either name contains the
                // text.
                sqlwhere += "AND (Consigner LIKE '%'+@Customer+'%' OR Recipient LIKE '%'+@Customer+'%') ";
                al.Add(conn.CreateParameter("@Customer", DbType.String, Customer.Trim()));
            }
            if (!string.IsNullOrEmpty(Origin))
            {
                sqlwhere += "AND Origin LIKE '%'+@Origin+'%' ";
                al.Add(conn.CreateParameter("@Origin", DbType.String, Origin.Trim()));
            }
            if (!string.IsNullOrEmpty(Destination))
            {
                sqlwhere += "AND Destination LIKE '%'+@Destination+'%' ";
                al.Add(conn.CreateParameter("@Destination", DbType.String, Destination.Trim()));
            }
            // The date bounds are passed as DateTime parameters, so the database never reads
            // them as culture text. DateDiff(unit, SendDate, start) <= 0 keeps orders whose
            // SendDate is at or after the start, counted in whole Conn.dd units.
            if (StartSendTime != null)
            {
                // Unlike the text filters, a date bound is tested for null only, so any non-null
                // DateTime adds the clause.
                sqlwhere += "AND DateDiff(" + Conn.dd + ",SendDate,@StartSendTime)<=0 ";
                al.Add(conn.CreateParameter("@StartSendTime", DbType.DateTime, StartSendTime));
            }
            if (EndSendTime != null)
            {
                // DateDiff(unit, SendDate, end) >= 0 keeps orders whose SendDate is at or before
                // the end bound in the same Conn.dd units. When both bounds are given, the range
                // includes both ends.
                sqlwhere += "AND DateDiff(" + Conn.dd + ",SendDate,@EndSendTime)>=0 ";
                al.Add(conn.CreateParameter("@EndSendTime", DbType.DateTime, EndSendTime));
            }
            // Every clause begins with "AND ". Prefixing one more "AND" makes the string start
            // with "ANDAND ", and Replace turns that single leading pair into "WHERE " while the
            // later " AND " separators stay as they are. For example, with OrderCode and Origin
            // set, "AND OrderCode LIKE … AND Origin LIKE …" becomes "WHERE OrderCode LIKE … AND
            // Origin LIKE …".
            if (sqlwhere != "")
            {
                sqlwhere = "AND" + sqlwhere;
                sqlwhere = sqlwhere.Replace("ANDAND", "WHERE");
            }
            // Only the empty string is mapped to "*". Any other value, including a single column
            // name, is used as given.
            if (fields == "") fields = "*";
            DataTable dt = new DataTable();
            
            // With no filter there are no parameters, and the branch without them is taken.
            if (al.Count > 0)
            {
                // ArrayList is untyped, so its items are copied into an IDbDataParameter array of
                // the same length. The copy keeps the order in which the filters were appended.
                paras = new IDbDataParameter[al.Count];
                al.CopyTo(paras, 0);
                dt = conn.GetDataTable("SELECT " + fields + " FROM [" + Conn.AppPrefix + "D_Orders] " + sqlwhere + " ORDER BY ID DESC", paras);
            }
            else
            {
                // sqlwhere is empty on this branch, so the query has no WHERE clause and returns
                // the whole table.
                dt = conn.GetDataTable("SELECT " + fields + " FROM [" + Conn.AppPrefix + "D_Orders] " + sqlwhere + " ORDER BY ID DESC");
            }
            return dt;
        }

        /// <summary>
        /// ID is an int, so the concatenated text is only digits with an optional minus sign. The
        /// DataTable holds the row with that ID if one exists.
        /// </summary>
        public DataTable GetDataByID(int ID)
        {
            Conn conn = new Conn();
            return conn.GetDataTable("SELECT * FROM [" + Conn.AppPrefix + "D_Orders] WHERE ID=" + ID);


        }
        /// <summary>
        /// 删除单个订单
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool Delete(int ID)
        {
            Conn conn = new Conn();
            // conn.Execute returns the affected row count. An ID that matches no row gives 0 and
            // so false.
            int rows = conn.Execute("DELETE FROM [" + Conn.AppPrefix + "D_Orders] WHERE ID=" + ID);
            return (rows > 0);


        }
        /// <summary>
        /// 批量删除订单
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool Delete(string ids)
        {
            // ids is a comma-separated list of order IDs. A null or empty string returns false
            // without touching the database.
            if (string.IsNullOrEmpty(ids)) return false;
            List<string> idList = new List<string>();
            // Each piece is parsed on its own, and pieces that are not integers are dropped. For
            // example, "3, x,,12" yields "3" and "12": " x" and the empty piece fail to parse.
            // int.TryParse by default accepts leading and trailing whitespace, so " 7" would parse
            // as well. Only value.ToString() is kept, so the SQL list holds re-formatted numbers
            // and never the raw input.
            foreach (string id in ids.Split(','))
            {
                int value;
                if (int.TryParse(id, out value)) idList.Add(value.ToString());
            }
            // If no piece parsed, no query runs and the result is false.
            if (idList.Count == 0) return false;
            Conn conn = new Conn();
            // The list becomes, for example, "ID IN(3,12)". The method returns true if any row was
            // deleted, even when some of the listed IDs did not exist.
            int rows = conn.Execute("DELETE FROM [" + Conn.AppPrefix + "D_Orders] WHERE ID IN(" + string.Join(",", idList) + ")");
            return (rows > 0);


        }
        /// <summary>
        /// 添加一个订单
        /// </summary>
        /// <param name="SendFee">报送邮费</param>
        /// <returns></returns>
        public int Add(string OrderCode, string PrintCode, string xuhao, int UserID, string BackDate, DateTime SendDate, string ProductName, string Package, int Quantity, decimal Weight, string Volume, string Units, decimal ProductPrice, string Origin, string Destination, string ConsignerUnit, string Consigner, string ConsignerTel, string ConsignerPhone, string ConsignerAddress, string RecipientUnit, string Recipient, string RecipientTel, string RecipientPhone, string RecipientAddress, decimal InsuranceFee, decimal PremiumRate, decimal MainFare, decimal PackageFee, decimal AgentFee, int AgentFeeType, decimal ReAgentFee, decimal SendFee, int PayType, decimal NowPay, decimal PickPay, decimal BackPay, decimal TotalFee, string Salesman, string Operator, string ReMark, int PickType, int isPickUp, decimal PickUpFee, int BackBill, int BillQuantity, int Checked, string Checker, string ProductName1, string Package1, int Quantity1, decimal Weight1, string Volume1, string Units1, decimal ProductPrice1, string ProductName2, string Package2, int Quantity2, decimal Weight2, string Volume2, string Units2, decimal ProductPrice2, string ProductName3, string Package3, int Quantity3, decimal Weight3, string Volume3, string Units3, decimal ProductPrice3, string ProductName4, string Package4, int Quantity4, decimal Weight4, string Volume4, string Units4, decimal ProductPrice4, int TotalQuantity, decimal TotalWeight, decimal TotalVolume, int isControl, decimal PerPrice, decimal PerPrice1, decimal PerPrice2, decimal PerPrice3, decimal PerPrice4, string QuantityUnits, string QuantityUnits1, string QuantityUnits2, string QuantityUnits3, string QuantityUnits4, string Num, string Num1, string Num2, string Num3, string Num4, decimal InsuranceFee1, decimal InsuranceFee2, decimal InsuranceFee3, decimal InsuranceFee4, decimal InsuranceFee5, decimal PremiumRate1, decimal PremiumRate2, decimal PremiumRate3, decimal PremiumRate4, decimal PremiumRate5, string ProduRemark1, string ProduRemark2, string ProduRemark3, string ProduRemark4, string ProduRemark5, string Driver, string TelPhone, string CarCode, string CompanyName, string CompanyNameTel, int ClassID, int ClassID1, int ClassID2, int ClassID3, int ClassID4, string BankName, string BankTrueName, string BankCode, decimal TPrice, int TPricehasPay, string JsonText)
        {
            // Inserts one order row and returns its ID, or 0 when Execute does not report exactly
            // one affected row. Most columns take the argument of the same name. Signed, Status,
            // isException, AgentFeeStatus, AgentFeeStatusPay, BackPayStatus and InsuranceTypeID
            // always start at 0, and picpath starts as an empty string. CreateTime and CheckTime
            // take the current local time.
            Conn conn = new Conn();
            // CreateTime is sent as text from DateTime.Now.ToString(), which follows the current
            // culture's date format. SendDate is sent as text in the fixed pattern "yyyy-MM-dd
            // HH:mm:ss" with a 24-hour clock, so its layout does not depend on culture.
            IDbDataParameter[] paras = {
conn.CreateParameter("@OrderCode",DbType.String,OrderCode),
conn.CreateParameter("@xuhao",DbType.String,xuhao),
conn.CreateParameter("@PrintCode",DbType.String,PrintCode),
conn.CreateParameter("@UserID",DbType.Int32,UserID),
conn.CreateParameter("@CreateTime",DbType.String,System.DateTime.Now.ToString()),
conn.CreateParameter("@SendDate",DbType.String,SendDate.ToString("yyyy-MM-dd HH:mm:ss")),
conn.CreateParameter("@BackDate",DbType.String,BackDate),
conn.CreateParameter("@ProductName",DbType.String,ProductName),
conn.CreateParameter("@Num",DbType.String,Num),
conn.CreateParameter("@Package",DbType.String,Package),
conn.CreateParameter("@Quantity",DbType.Int32,Quantity),
conn.CreateParameter("@Weight",DbType.Decimal,Weight),
conn.CreateParameter("@Volume",DbType.String,Volume),
conn.CreateParameter("@Units",DbType.String,Units),
conn.CreateParameter("@ProductPrice",DbType.Decimal,ProductPrice),
conn.CreateParameter("@Origin",DbType.String,Origin),
conn.CreateParameter("@Destination",DbType.String,Destination),
conn.CreateParameter("@Consigner",DbType.String,Consigner),
conn.CreateParameter("@ConsignerTel",DbType.String,ConsignerTel),
conn.CreateParameter("@ConsignerPhone",DbType.String,ConsignerPhone),
conn.CreateParameter("@ConsignerAddress",DbType.String,ConsignerAddress),
conn.CreateParameter("@Recipient",DbType.String,Recipient),
conn.CreateParameter("@RecipientTel",DbType.String,RecipientTel),
conn.CreateParameter("@RecipientPhone",DbType.String,RecipientPhone),
conn.CreateParameter("@RecipientAddress",DbType.String,RecipientAddress),
conn.CreateParameter("@InsuranceFee",DbType.Decimal,InsuranceFee),
conn.CreateParameter("@PremiumRate",DbType.Decimal,PremiumRate),
conn.CreateParameter("@MainFare",DbType.Decimal,MainFare),
conn.CreateParameter("@PackageFee",DbType.Decimal,PackageFee),
conn.CreateParameter("@AgentFee",DbType.Decimal,AgentFee),
conn.CreateParameter("@AgentFeeType",DbType.Int32,AgentFeeType),
conn.CreateParameter("@ReAgentFee",DbType.Decimal,ReAgentFee),
conn.CreateParameter("@PayType",DbType.Int32,PayType),
conn.CreateParameter("@NowPay",DbType.Decimal,NowPay),
conn.CreateParameter("@PickPay",DbType.Decimal,PickPay),
conn.CreateParameter("@BackPay",DbType.Decimal,BackPay),
conn.CreateParameter("@TotalFee",DbType.Decimal,TotalFee),
conn.CreateParameter("@Salesman",DbType.String,Salesman),
conn.CreateParameter("@Operator",DbType.String,Operator),
conn.CreateParameter("@ReMark",DbType.String,ReMark),
conn.CreateParameter("@PickType",DbType.Int32,PickType),
conn.CreateParameter("@SendFee",DbType.Decimal,SendFee),
conn.CreateParameter("@isPickUp",DbType.Int32,isPickUp),
conn.CreateParameter("@PickUpFee",DbType.Decimal,PickUpFee),
conn.CreateParameter("@BackBill",DbType.Int32,BackBill),
conn.CreateParameter("@BillQuantity",DbType.Int32,BillQuantity),
conn.CreateParameter("@Signed",DbType.Int32,0),
conn.CreateParameter("@Status",DbType.Int32,0),
conn.CreateParameter("@isException",DbType.Int32,0),
conn.CreateParameter("@Checked",DbType.Int32,Checked),
conn.CreateParameter("@Checker",DbType.String,Checker),
conn.CreateParameter("@CheckTime",DbType.DateTime,System.DateTime.Now.ToString()),
conn.CreateParameter("@ProductName1",DbType.String,ProductName1),
conn.CreateParameter("@Package1",DbType.String,Package1),
conn.CreateParameter("@Quantity1",DbType.Int32,Quantity1),
conn.CreateParameter("@Weight1",DbType.Decimal,Weight1),
conn.CreateParameter("@Volume1",DbType.String,Volume1),
conn.CreateParameter("@Units1",DbType.String,Units1),
conn.CreateParameter("@ProductPrice1",DbType.Decimal,ProductPrice1),
conn.CreateParameter("@ProductName2",DbType.String,ProductName2),
conn.CreateParameter("@Package2",DbType.String,Package2),
conn.CreateParameter("@Quantity2",DbType.Int32,Quantity2),
conn.CreateParameter("@Weight2",DbType.Decimal,Weight2),
conn.CreateParameter("@Volume2",DbType.String,Volume2),
conn.CreateParameter("@Units2",DbType.String,Units2),
conn.CreateParameter("@ProductPrice2",DbType.Decimal,ProductPrice2),
conn.CreateParameter("@ProductName3",DbType.String,ProductName3),
conn.CreateParameter("@Package3",DbType.String,Package3),
conn.CreateParameter("@Quantity3",DbType.Int32,Quantity3),
conn.CreateParameter("@Weight3",DbType.Decimal,Weight3),
conn.CreateParameter("@Volume3",DbType.String,Volume3),
conn.CreateParameter("@Units3",DbType.String,Units3),
conn.CreateParameter("@ProductPrice3",DbType.Decimal,ProductPrice3),
conn.CreateParameter("@ProductName4",DbType.String,ProductName4),
conn.CreateParameter("@Package4",DbType.String,Package4),
conn.CreateParameter("@Quantity4",DbType.Int32,Quantity4),
conn.CreateParameter("@Weight4",DbType.Decimal,Weight4),
conn.CreateParameter("@Volume4",DbType.String,Volume4),
conn.CreateParameter("@Units4",DbType.String,Units4),
conn.CreateParameter("@ProductPrice4",DbType.Decimal,ProductPrice4),
conn.CreateParameter("@TotalQuantity",DbType.Int32,TotalQuantity),
conn.CreateParameter("@TotalWeight",DbType.Decimal,TotalWeight),
conn.CreateParameter("@TotalVolume",DbType.Decimal,TotalVolume),
conn.CreateParameter("@isControl",DbType.Int32,isControl),
conn.CreateParameter("@PerPrice",DbType.Decimal,PerPrice),
conn.CreateParameter("@PerPrice1",DbType.Decimal,PerPrice1),
conn.CreateParameter("@PerPrice2",DbType.Decimal,PerPrice2),
conn.CreateParameter("@PerPrice3",DbType.Decimal,PerPrice3),
conn.CreateParameter("@PerPrice4",DbType.Decimal,PerPrice4),
conn.CreateParameter("@QuantityUnits",DbType.String,QuantityUnits),
conn.CreateParameter("@QuantityUnits1",DbType.String,QuantityUnits1),
conn.CreateParameter("@QuantityUnits2",DbType.String,QuantityUnits2),
conn.CreateParameter("@QuantityUnits3",DbType.String,QuantityUnits3),
conn.CreateParameter("@QuantityUnits4",DbType.String,QuantityUnits4),
conn.CreateParameter("@Num1",DbType.String,Num1),
conn.CreateParameter("@Num2",DbType.String,Num2),
conn.CreateParameter("@Num3",DbType.String,Num3),
conn.CreateParameter("@Num4",DbType.String,Num4),
conn.CreateParameter("@InsuranceFee1",DbType.Decimal,InsuranceFee1),
conn.CreateParameter("@InsuranceFee2",DbType.Decimal,InsuranceFee2),
conn.CreateParameter("@InsuranceFee3",DbType.Decimal,InsuranceFee3),
conn.CreateParameter("@InsuranceFee4",DbType.Decimal,InsuranceFee4),
conn.CreateParameter("@InsuranceFee5",DbType.Decimal,InsuranceFee5),
conn.CreateParameter("@PremiumRate1",DbType.Decimal,PremiumRate1),
conn.CreateParameter("@PremiumRate2",DbType.Decimal,PremiumRate2),
conn.CreateParameter("@PremiumRate3",DbType.Decimal,PremiumRate3),
conn.CreateParameter("@PremiumRate4",DbType.Decimal,PremiumRate4),
conn.CreateParameter("@PremiumRate5",DbType.Decimal,PremiumRate5),
conn.CreateParameter("@ProduRemark1",DbType.String,ProduRemark1),
conn.CreateParameter("@ProduRemark2",DbType.String,ProduRemark2),
conn.CreateParameter("@ProduRemark3",DbType.String,ProduRemark3),
conn.CreateParameter("@ProduRemark4",DbType.String,ProduRemark4),
conn.CreateParameter("@ProduRemark5",DbType.String,ProduRemark5),
conn.CreateParameter("@Driver",DbType.String,Driver),
conn.CreateParameter("@CarCode",DbType.String,CarCode),
conn.CreateParameter("@CompanyName",DbType.String,CompanyName),
conn.CreateParameter("@CompanyNameTel",DbType.String,CompanyNameTel),
conn.CreateParameter("@TelPhone",DbType.String,TelPhone),
conn.CreateParameter("@ClassID",DbType.Int32,ClassID),
conn.CreateParameter("@ClassID1",DbType.Int32,ClassID1),
conn.CreateParameter("@ClassID2",DbType.Int32,ClassID2),
conn.CreateParameter("@ClassID3",DbType.Int32,ClassID3),
conn.CreateParameter("@ClassID4",DbType.Int32,ClassID4),
conn.CreateParameter("@AgentFeeStatus",DbType.Int32,0),
conn.CreateParameter("@AgentFeeStatusPay",DbType.Int32,0),
conn.CreateParameter("@BackPayStatus",DbType.Int32,0),
conn.CreateParameter("@BankName",DbType.String,BankName),
conn.CreateParameter("@BankTrueName",DbType.String,BankTrueName),
conn.CreateParameter("@BankCode",DbType.String,BankCode),
conn.CreateParameter("@picpath",DbType.String,""),
conn.CreateParameter("@InsuranceTypeID",DbType.Int32,0),
conn.CreateParameter("@TPrice",DbType.Decimal,TPrice),
conn.CreateParameter("@TPricehasPay",DbType.Int32,TPricehasPay),
conn.CreateParameter("@ConsignerUnit",DbType.String,ConsignerUnit),
conn.CreateParameter("@RecipientUnit",DbType.String,RecipientUnit),
conn.CreateParameter("@JsonText",DbType.String,JsonText)
};
            // result stays 0 unless the insert reports exactly one row, so 0 means no usable ID
            // came back.
            int result = 0;
            // The column list and the VALUES list must stay in step name for name. A column added
            // to one needs its @parameter in the other and an entry in paras.
            string sql = @"INSERT INTO [" + Conn.AppPrefix + "D_Orders](OrderCode, xuhao, PrintCode, UserID, CreateTime, SendDate, BackDate, ProductName, Num, Package, Quantity, Weight, Volume, Units, ProductPrice, Origin, Destination, Consigner, ConsignerTel, ConsignerPhone, ConsignerAddress, Recipient, RecipientTel, RecipientPhone, RecipientAddress, InsuranceFee, PremiumRate, MainFare, PackageFee, AgentFee, AgentFeeType, ReAgentFee, PayType, NowPay, PickPay, BackPay, TotalFee, Salesman, Operator, ReMark, PickType, SendFee, isPickUp, PickUpFee, BackBill, BillQuantity, [Signed], [Status], isException, Checked, Checker, CheckTime, ProductName1, Package1, Quantity1, Weight1, Volume1, Units1, ProductPrice1, ProductName2, Package2, Quantity2, Weight2, Volume2, Units2, ProductPrice2, ProductName3, Package3, Quantity3, Weight3, Volume3, Units3, ProductPrice3, ProductName4, Package4, Quantity4, Weight4, Volume4, Units4, ProductPrice4, TotalQuantity, TotalWeight, TotalVolume, isControl, PerPrice, PerPrice1, PerPrice2, PerPrice3, PerPrice4, QuantityUnits, QuantityUnits1, QuantityUnits2, QuantityUnits3, QuantityUnits4, Num1, Num2, Num3, Num4, InsuranceFee1, InsuranceFee2, InsuranceFee3, InsuranceFee4, InsuranceFee5, PremiumRate1, PremiumRate2, PremiumRate3, PremiumRate4, PremiumRate5, ProduRemark1, ProduRemark2, ProduRemark3, ProduRemark4, ProduRemark5, Driver, CarCode, CompanyName, CompanyNameTel, TelPhone, ClassID, ClassID1, ClassID2, ClassID3, ClassID4, AgentFeeStatus, AgentFeeStatusPay, BackPayStatus, BankName, BankTrueName, BankCode, picpath, InsuranceTypeID, TPrice, TPricehasPay, ConsignerUnit, RecipientUnit, JsonText) VALUES(@OrderCode, @xuhao, @PrintCode, @UserID, @CreateTime, @SendDate, @BackDate, @ProductName, @Num, @Package, @Quantity, @Weight, @Volume, @Units, @ProductPrice, @Origin, @Destination, @Consigner, @ConsignerTel, @ConsignerPhone, @ConsignerAddress, @Recipient, @RecipientTel, @RecipientPhone, @RecipientAddress, @InsuranceFee, @PremiumRate, @MainFare, @PackageFee, @AgentFee, @AgentFeeType, @ReAgentFee, @PayType, @NowPay, @PickPay, @BackPay, @TotalFee, @Salesman, @Operator, @ReMark, @PickType, @SendFee, @isPickUp, @PickUpFee, @BackBill, @BillQuantity, @Signed, @Status, @isException, @Checked, @Checker, @CheckTime, @ProductName1, @Package1, @Quantity1, @Weight1, @Volume1, @Units1, @ProductPrice1, @ProductName2, @Package2, @Quantity2, @Weight2, @Volume2, @Units2, @ProductPrice2, @ProductName3, @Package3, @Quantity3, @Weight3, @Volume3, @Units3, @ProductPrice3, @ProductName4, @Package4, @Quantity4, @Weight4, @Volume4, @Units4, @ProductPrice4, @TotalQuantity, @TotalWeight, @TotalVolume, @isControl, @PerPrice, @PerPrice1, @PerPrice2, @PerPrice3, @PerPrice4, @QuantityUnits, @QuantityUnits1, @QuantityUnits2, @QuantityUnits3, @QuantityUnits4, @Num1, @Num2, @Num3, @Num4, @InsuranceFee1, @InsuranceFee2, @InsuranceFee3, @InsuranceFee4, @InsuranceFee5, @PremiumRate1, @PremiumRate2, @PremiumRate3, @PremiumRate4, @PremiumRate5, @ProduRemark1, @ProduRemark2, @ProduRemark3, @ProduRemark4, @ProduRemark5, @Driver, @CarCode, @CompanyName, @CompanyNameTel, @TelPhone, @ClassID, @ClassID1, @ClassID2, @ClassID3, @ClassID4, @AgentFeeStatus, @AgentFeeStatusPay, @BackPayStatus, @BankName, @BankTrueName, @BankCode, @picpath, @InsuranceTypeID, @TPrice, @TPricehasPay, @ConsignerUnit, @RecipientUnit, @JsonText)";
            int rows = conn.Execute(sql, paras);
            if (rows == 1)
            {
                // The new row's ID is read back as the highest ID among the rows with this
                // OrderCode. If several rows share the code, the newest one is returned. The (int)
                // cast requires the scalar to come back as a boxed Int32.
                result = (int)conn.GetScalar("SELECT TOP 1 ID FROM [" + Conn.AppPrefix + "D_Orders] WHERE OrderCode=@OrderCode ORDER BY ID DESC", new IDbDataParameter[] {
conn.CreateParameter("@OrderCode",DbType.String,OrderCode)});
            }
            // The value is the new ID on success and 0 otherwise. Callers can treat 0 as "not
            // inserted" only if table IDs never equal 0.
            return result;

        }
        #endregion  BasicMethod
    }
}
