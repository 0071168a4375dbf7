/*
 * Finds lines of received transfers whose received quantity differs from the shipped one, and
 * settles them. GetCompareProcessData lists these lines with party, goods and colour names and any
 * stored handling. CheckOverStock and ChangeProcess both pass each grid row through Plan, which
 * rereads the line from the database, rejects lines already processed and works out the bill line
 * the chosen mode creates. CheckOverStock totals those outgoing quantities per party and SKU and
 * reports shortfalls without writing anything. ChangeProcess, in one transaction, creates bills
 * and lines, moves Stock on both sides and records each line's handling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// Transfer differences: lines of received transfers whose received quantity differs from the shipped one,
    /// and their handling (the CompareProcess row of the line).
    /// </summary>
    public static class CompareProcess
    {
        /// <summary>
        /// ProcessMode values the grid sends; Plan matches them exactly after trimming, and any
        /// other text fails. Offline creates no bill and only records the handling.
        /// </summary>
        private const string Transfer = "生成出单－入单";
        private const string ReceiverSale = "生成收货方销售单";
        private const string ShipperSale = "生成出货方销售单";
        private const string ReceiverProfitLoss = "生成收货方损益单";
        private const string Offline = "线下实物调整";

        /// <summary>
        /// A line counts only when both sides are set, the bill has a ReceiveDate and InQuantity
        /// differs from Quantity. Party names try the warehouse first, then the customer.
        /// CompareQuantity is InQuantity minus Quantity, so shipping 10 and receiving 8 gives -2.
        /// </summary>
        private const string LineSql =
            "SELECT COALESCE(k.BillName, b.BillType) AS BillName, b.BillID, b.Manual_ID, b.BillDate," +
            " b.OutItemID, COALESCE(ow.Warehouse_Na, oc.Abbrev, '') AS OutItemName," +
            " b.InItemID, COALESCE(iw.Warehouse_Na, ic.Abbrev, '') AS InItemName," +
            " d.Goods_No, COALESCE(g.Goods_Name, '') AS Goods_Name, d.ColorID, COALESCE(c.Color, '') AS Color, d.Long, d.Size," +
            " d.Quantity AS OutQuantity, d.InQuantity, CAST(d.InQuantity - d.Quantity AS REAL) AS CompareQuantity," +
            " COALESCE(p.ProcessMode, '') AS ProcessMode, COALESCE(p.ProcessBillID, '') AS ProcessBillID," +
            " COALESCE(p.Remark, '') AS Remark, COALESCE(p.SaleObject, '') AS SaleObject," +
            " COALESCE(p.IsProcessed, 0) AS IsProcessed, COALESCE(p.ProcessUser, '') AS ProcessUser," +
            " COALESCE(p.ProcessTime, '') AS ProcessTime, d.DetailID, b.BillType" +
            " FROM BillDetail d JOIN Bill b ON b.BillID = d.BillID" +
            " LEFT JOIN BillKind k ON k.BillType = b.BillType" +
            " LEFT JOIN Warehouse ow ON ow.Warehouse_No = b.OutItemID LEFT JOIN Customer oc ON oc.Customer_ID = b.OutItemID" +
            " LEFT JOIN Warehouse iw ON iw.Warehouse_No = b.InItemID LEFT JOIN Customer ic ON ic.Customer_ID = b.InItemID" +
            " LEFT JOIN Goods g ON g.Goods_No = d.Goods_No LEFT JOIN Color c ON c.ColorID = d.ColorID" +
            " LEFT JOIN CompareProcess p ON p.DetailID = d.DetailID" +
            " WHERE b.OutItemID <> '' AND b.InItemID <> '' AND b.ReceiveDate <> '' AND d.InQuantity <> d.Quantity";

        /// <summary>What processing one difference line does: the bill line it creates (none when BillType is '').</summary>
        private sealed class Move
        {
            /// <summary>
            /// Quantity is the absolute difference; an empty OutItemID or InItemID leaves that
            /// side's stock unchanged.
            /// </summary>
            public long DetailID;
            public string Mode, SaleObject, Remark, SourceBillID;
            public string BillType = "", OutItemID = "", InItemID = "", CustomerID = "";
            public string Goods_No, ColorID, Long, Size;
            public decimal Quantity;
        }

        /// <summary>One row per difference line; the filter rows (ID/Data, IDs case-insensitive) with an empty value add no condition.</summary>
        public static DataTable GetCompareProcessData(DataSet filter)
        {
            StringBuilder sql = new StringBuilder(LineSql);
            List<object> args = new List<object>();
            // A row whose ID matches no case adds nothing; two rows with the same ID both add
            // their condition, joined by AND.
            foreach (DataRow row in filter.Tables[0].Rows)
            {
                string value = Convert.ToString(row["Data"]).Trim();
                if (value == "")
                {
                    continue;
                }
                object arg = value;
                string condition = null;
                switch (Convert.ToString(row["ID"]).Trim().ToLowerInvariant())
                {
                    case "__userno":
                        // VisibleTo takes its user parameter through {0}, just like the other
                        // templates.
                        condition = BillFind.VisibleTo;
                        break;
                    case "billdatebegin":
                        // Database.Day brings the parsed date into the stored day form;
                        // DateTime.Parse throws on unreadable text.
                        arg = Database.Day(DateTime.Parse(value));
                        condition = " AND b.BillDate >= {0}";
                        break;
                    case "billdateend":
                        arg = Database.Day(DateTime.Parse(value));
                        condition = " AND b.BillDate <= {0}";
                        break;
                    case "isprocessed":
                        // Only "1" selects processed lines; any other non-blank value selects
                        // unprocessed ones.
                        arg = value == "1" ? 1 : 0;
                        condition = " AND COALESCE(p.IsProcessed, 0) = {0}";
                        break;
                    case "outitemid":
                        condition = " AND b.OutItemID = {0}";
                        break;
                    case "initemid":
                        condition = " AND b.InItemID = {0}";
                        break;
                    case "billid":
                        condition = " AND b.BillID = {0}";
                        break;
                    case "processmode":
                        condition = " AND COALESCE(p.ProcessMode, '') = {0}";
                        break;
                }
                if (condition != null)
                {
                    // The placeholder number is args.Count before the value is added, so the first
                    // kept condition uses @p0, the next @p1, and so on.
                    sql.AppendFormat(condition, "@p" + args.Count);
                    args.Add(arg);
                }
            }
            sql.Append(" ORDER BY b.BillDate, b.BillID, d.DetailID");
            return Database.ToBoolean(Database.Query(sql.ToString(), args.ToArray()), "IsProcessed");
        }

        /// <summary>
        /// The (party, SKU) pairs the rows would ship out of a party beyond its current stock:
        /// ItemID, ItemName, Goods_No, Goods_Name, ColorID, Color, Long, Size, Q1 (to ship), Q2 (stock).
        /// </summary>
        public static DataSet CheckOverStock(DataSet data, string userId)
        {
            DataTable result = new DataTable("OverStock");
            foreach (string name in new[] { "ItemID", "ItemName", "Goods_No", "Goods_Name", "ColorID", "Color", "Long", "Size" })
            {
                result.Columns.Add(name, typeof(string));
            }
            result.Columns.Add("Q1", typeof(decimal));
            result.Columns.Add("Q2", typeof(decimal));

            // The transaction is used only for reads here and is never committed.
            using (Database db = Database.Begin())
            {
                Dictionary<string, Move> outgoing = new Dictionary<string, Move>();
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    // Plan throws for a missing, already processed or invalid line, which aborts
                    // the whole check.
                    Move m = Plan(db, row);
                    // Offline lines create no bill and surplus profit-loss lines take nothing out,
                    // so neither can overdraw stock.
                    if (m.BillType == "" || m.OutItemID == "")
                    {
                        continue;
                    }
                    string key = string.Join("\u0001", m.OutItemID, m.Goods_No, m.ColorID, m.Long, m.Size);
                    Move sum;
                    if (outgoing.TryGetValue(key, out sum))
                    {
                        sum.Quantity += m.Quantity;
                    }
                    else
                    {
                        outgoing.Add(key, m);
                    }
                }
                foreach (Move m in outgoing.Values)
                {
                    // Stock sums every Stock row of the party and SKU, giving 0 when there are
                    // none.
                    DataRow info = db.Select(
                        "SELECT COALESCE((SELECT Warehouse_Na FROM Warehouse WHERE Warehouse_No = @p0), (SELECT Abbrev FROM Customer WHERE Customer_ID = @p0), '') AS ItemName," +
                        " COALESCE((SELECT Goods_Name FROM Goods WHERE Goods_No = @p1), '') AS Goods_Name," +
                        " COALESCE((SELECT Color FROM Color WHERE ColorID = @p2), '') AS Color," +
                        " COALESCE((SELECT SUM(Quantity) FROM Stock WHERE ItemID = @p0 AND Goods_No = @p1 AND ColorID = @p2 AND Long = @p3 AND Size = @p4), 0) AS Stock",
                        m.OutItemID, m.Goods_No, m.ColorID, m.Long, m.Size).Rows[0];
                    decimal stock = Convert.ToDecimal(info["Stock"]);
                    // Only a strict shortfall is reported. Example: stock 4 against 5 to ship adds
                    // a row with Q1 5 and Q2 4; stock 5 adds nothing.
                    if (stock < m.Quantity)
                    {
                        result.Rows.Add(m.OutItemID, info["ItemName"], m.Goods_No, info["Goods_Name"], m.ColorID, info["Color"], m.Long, m.Size, m.Quantity, stock);
                    }
                }
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(result);
            return ds;
        }

        /// <summary>
        /// Processes the rows in one transaction: creates the posted bill each mode names (lines of one source bill
        /// going the same way share a bill), moves the current stock, and stores the lines' handling state.
        /// </summary>
        public static void ChangeProcess(DataSet data, string userId)
        {
            // One timestamp is shared by every bill id, bill date and handling time written in
            // this call.
            DateTime now = DateTime.Now;
            using (Database db = Database.Begin())
            {
                Dictionary<string, string> bills = new Dictionary<string, string>();
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    Move m = Plan(db, row);
                    string billId = "";
                    if (m.BillType != "")
                    {
                        // The key holds the source bill, the kind and both sides, so lines of one
                        // source bill going the same way share a bill. Under Transfer, a shortage
                        // and a surplus in one source bill go opposite ways and get two bills.
                        string key = string.Join("\u0001", m.SourceBillID, m.BillType, m.OutItemID, m.InItemID);
                        if (!bills.TryGetValue(key, out billId))
                        {
                            // NewBillID reads MAX inside this same transaction, so bills inserted
                            // earlier in the loop are counted and each new number is higher.
                            billId = NewBillID(db, now);
                            // The bill is inserted already posted and booked (Posted and JiZhang
                            // 1). ReceiveDate is set only when there is a receiving side, and
                            // AccountingType is 1 only when the bill has a customer, as sale bills
                            // do.
                            db.Run("INSERT INTO Bill (BillID, BillType, BillDate, Remark, InputDate, OutItemID, InItemID, ReceiveDate, Customer_ID, AccountingType, Posted, JiZhang)" +
                                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, 1, 1)",
                                billId, m.BillType, Database.Day(now), "差异处理 " + m.SourceBillID, Database.Moment(now), m.OutItemID, m.InItemID,
                                m.InItemID == "" ? "" : Database.Day(now), m.CustomerID, m.CustomerID == "" ? 0 : 1);
                            bills.Add(key, billId);
                        }
                        // @p5 fills both Quantity and InQuantity, so the new line has no
                        // difference of its own and never shows up in the difference list.
                        db.Run("INSERT INTO BillDetail (BillID, Goods_No, ColorID, Long, Size, Quantity, InQuantity) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p5)",
                            billId, m.Goods_No, m.ColorID, m.Long, m.Size, m.Quantity);
                        db.Run("UPDATE Bill SET Quantity = Quantity + @p1 WHERE BillID = @p0", billId, m.Quantity);
                        // The out side loses the quantity and the in side gains it; AddStock skips
                        // an empty side.
                        AddStock(db, m.OutItemID, m, -m.Quantity);
                        AddStock(db, m.InItemID, m, m.Quantity);
                    }
                    // Written for every row, Offline included, whose ProcessBillID stays "". The
                    // OR REPLACE lets a stored row that conflicts with this one be replaced rather
                    // than fail the insert.
                    db.Run("INSERT OR REPLACE INTO CompareProcess (DetailID, ProcessMode, SaleObject, Remark, IsProcessed, ProcessUser, ProcessTime, ProcessBillID)" +
                        " VALUES (@p0, @p1, @p2, @p3, 1, @p4, @p5, @p6)",
                        m.DetailID, m.Mode, m.SaleObject, m.Remark, userId ?? "", Database.Moment(now), billId);
                }
                // Commit runs only after every row; an exception from Plan or any statement leaves
                // nothing committed.
                db.Commit();
            }
        }

        /// <summary>Reads the row's difference line and works out the bill line its mode creates.</summary>
        private static Move Plan(Database db, DataRow row)
        {
            Move m = new Move();
            m.DetailID = Convert.ToInt64(row["DetailID"]);
            m.Mode = Convert.ToString(row["ProcessMode"]).Trim();
            // A target typed in the grid comes back from the shop lookup as "ID/abbreviation".
            m.SaleObject = Convert.ToString(row["SaleObject"]).Split('/')[0].Trim();
            m.Remark = Convert.ToString(row["Remark"]);
            // The line is reread by DetailID, so quantities, SKU and sides come from the stored
            // line rather than from the grid.
            DataTable lines = db.Select("SELECT b.BillID, b.BillType, b.OutItemID, b.InItemID, d.Goods_No, d.ColorID, d.Long, d.Size, d.Quantity, d.InQuantity," +
                " COALESCE(p.IsProcessed, 0) AS IsProcessed FROM BillDetail d JOIN Bill b ON b.BillID = d.BillID" +
                " LEFT JOIN CompareProcess p ON p.DetailID = d.DetailID WHERE d.DetailID = @p0", m.DetailID);
            if (lines.Rows.Count == 0)
            {
                throw new InvalidOperationException("差异行[" + m.DetailID + "]不存在");
            }
            DataRow line = lines.Rows[0];
            m.SourceBillID = line["BillID"].ToString();
            // A processed line throws, failing the whole batch.
            if (Convert.ToInt64(line["IsProcessed"]) != 0)
            {
                throw new InvalidOperationException("单据[" + m.SourceBillID + "]的差异已处理，不允许再处理");
            }
            m.Goods_No = line["Goods_No"].ToString();
            m.ColorID = line["ColorID"].ToString();
            m.Long = line["Long"].ToString();
            m.Size = line["Size"].ToString();
            // The sign of diff picks the direction, and Quantity is always the positive size.
            // Example: shipped 10, received 8 gives diff -2 and Quantity 2.
            decimal diff = Convert.ToDecimal(line["InQuantity"]) - Convert.ToDecimal(line["Quantity"]);
            m.Quantity = Math.Abs(diff);
            string shipper = line["OutItemID"].ToString();
            string receiver = line["InItemID"].ToString();
            switch (m.Mode)
            {
                case Transfer:
                    // The difference moves on from shipper to receiver: a shortage (CompareQuantity < 0) goes back from receiver to shipper.
                    m.BillType = line["BillType"].ToString();
                    // Traced: diff -2 gives OutItemID = receiver and InItemID = shipper, with the
                    // source bill's own kind.
                    m.OutItemID = diff < 0 ? receiver : shipper;
                    m.InItemID = diff < 0 ? shipper : receiver;
                    break;
                case ReceiverSale:
                case ShipperSale:
                    // Both sale modes need SaleObject, which becomes the buyer side and
                    // Customer_ID, so the sale bill is inserted with AccountingType 1.
                    if (m.SaleObject == "")
                    {
                        throw new InvalidOperationException("单据[" + m.SourceBillID + "]未选择销售对象");
                    }
                    m.BillType = "Sale";
                    m.OutItemID = m.Mode == ReceiverSale ? receiver : shipper;
                    m.InItemID = m.SaleObject;
                    m.CustomerID = m.SaleObject;
                    break;
                case ReceiverProfitLoss:
                    // A shortage is a loss shipped out of the receiver, a surplus a gain received by it.
                    m.BillType = "ProfitLoss";
                    // Example: diff +3 gives InItemID = receiver and an empty OutItemID, so only
                    // the receiver's stock rises by 3.
                    m.OutItemID = diff < 0 ? receiver : "";
                    m.InItemID = diff < 0 ? "" : receiver;
                    break;
                // BillType stays "", so ChangeProcess creates no bill or stock move and only
                // stores the handling.
                case Offline:
                    break;
                // Any other mode, a blank one included, throws and fails the batch.
                default:
                    throw new InvalidOperationException("单据[" + m.SourceBillID + "]的处理方式[" + m.Mode + "]无效");
            }
            return m;
        }

        /// <summary>A new bill number: CY + day + four-digit sequence of that day.</summary>
        private static string NewBillID(Database db, DateTime now)
        {
            string prefix = "CY" + now.ToString("yyyyMMdd");
            // GLOB matches the prefix followed by exactly four digits, so ids of another form
            // under the same prefix do not affect the sequence.
            object last = db.Value("SELECT MAX(BillID) FROM Bill WHERE BillID GLOB @p0", prefix + "[0-9][0-9][0-9][0-9]");
            // With no bill of that day the sequence starts at 1; otherwise it is the last four
            // digits plus one, so a last id ending 0007 yields one ending 0008.
            int sequence = last == null || last == DBNull.Value ? 1 : int.Parse(last.ToString().Substring(prefix.Length)) + 1;
            return prefix + sequence.ToString("0000");
        }

        private static void AddStock(Database db, string itemId, Move m, decimal quantity)
        {
            // An empty side stands for no party, as a profit-loss bill's missing side does, so no
            // stock moves.
            if (itemId == "")
            {
                return;
            }
            // A zero-quantity row is inserted first so that the UPDATE below has a row to change
            // when the party has no stock of this SKU yet.
            db.Run("INSERT OR IGNORE INTO Stock (ItemID, Goods_No, ColorID, Long, Size, Quantity) VALUES (@p0, @p1, @p2, @p3, @p4, 0)",
                itemId, m.Goods_No, m.ColorID, m.Long, m.Size);
            db.Run("UPDATE Stock SET Quantity = Quantity + @p5 WHERE ItemID = @p0 AND Goods_No = @p1 AND ColorID = @p2 AND Long = @p3 AND Size = @p4",
                itemId, m.Goods_No, m.ColorID, m.Long, m.Size, quantity);
        }
    }
}
