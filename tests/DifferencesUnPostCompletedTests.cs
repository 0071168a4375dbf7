/*
 * Drives three WinForms dialogs and the data classes behind them: handling quantity gaps on
 * received transfers, unposting bills on application, and marking orders completed. Every test
 * starts from TestDb.Fresh with its own SQL rows; most then open a form, set named controls found
 * through Screen, press buttons, and answer pop-ups with the scripted clicks held by Dialogs,
 * whose collected texts are checked. Row and Cells flatten a query row or a grid row into
 * pipe-joined text so one string compares many fields. Some tests call the data classes directly
 * to pin rules the forms rely on.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Common;
using Torvoza.Fgs.Agent;
using Xunit;

namespace Dorvitec.FgsForms.Tests
{
    public class DifferencesUnPostCompletedTests
    {
        /// <summary>
        /// An SQLite expression, not a literal: Transfer pastes it unquoted, so the database fills
        /// in today's local date for BillDate and ReceiveDate.
        /// </summary>
        private const string Today = "date('now', 'localtime')";

        /// <summary>
        /// Base data for the difference tests: warehouse W1, shops C001 and C002 with admin edit
        /// rights on all three, and goods G1 and G2, whose names reappear in the expected grid
        /// text.
        /// </summary>
        private const string Parties = @"
INSERT INTO Warehouse (Warehouse_No, Warehouse_Na) VALUES ('W1', '总仓');
INSERT INTO Customer (Customer_ID, Abbrev, Customer_na) VALUES ('C001', '南京路店', '南京路店'), ('C002', '淮海路店', '淮海路店');
INSERT INTO UserDataRight (UserNo, ObjectID, IsEditRight) VALUES ('admin', 'W1', 1), ('admin', 'C001', 1), ('admin', 'C002', 1);
INSERT INTO Goods (Goods_No, Goods_Name) VALUES ('G1', '衬衫'), ('G2', '长裤');";

        /// <summary>A received transfer W1 -> C001 with lines (goods, shipped, received).</summary>
        private static string Transfer(string id, params object[] lines)
        {
            // Lines come in threes, and Range over Length / 3 drops a trailing incomplete group;
            // Transfer("T1", "G1", 10, 8, "G2", 5, 6) gives detail rows ('T1','G1','M',10,8) and
            // ('T1','G2','M',5,6), and the tests take them to get DetailID 1 and 2 in that order.
            string values = string.Join(", ", Enumerable.Range(0, lines.Length / 3)
                .Select(i => string.Format("('{0}', '{1}', 'M', {2}, {3})", id, lines[3 * i], lines[3 * i + 1], lines[3 * i + 2])));
            // The bill is already posted, sender W1 and receiver C001 are fixed, Quantity holds
            // the shipped and InQuantity the received amount.
            return string.Format("INSERT INTO Bill (BillID, BillType, BillDate, OutItemID, InItemID, ReceiveDate, Posted) VALUES ('{0}', 'Delivery', {1}, 'W1', 'C001', {1}, 1);", id, Today)
                + "INSERT INTO BillDetail (BillID, Goods_No, Size, Quantity, InQuantity) VALUES " + values + ";";
        }

        private static string Row(string sql, params object[] args)
        {
            DataTable t = Database.Query(sql, args);
            // Only the first row counts and an empty result gives ""; null and DBNull both turn
            // into empty text, so "1|线下实物调整||admin" means ProcessBillID is null.
            return t.Rows.Count == 0 ? "" : string.Join("|", t.Rows[0].ItemArray.Select(v => Convert.ToString(v)));
        }

        private static string Cells(GridView gv, int row, params string[] fields)
        {
            return string.Join("|", fields.Select(f => Convert.ToString(gv.GetRowCellValue(row, f))));
        }

        private static void Click(Form form, string button)
        {
            // PerformClick raises Click only when the button can be selected, which needs it
            // visible and enabled, so the forms are shown before any click.
            Screen.Get<Button>(form, button).PerformClick();
        }

        private static void Tick(GridView gv, int row, string column)
        {
            gv.FocusedRowHandle = row;
            gv.ToggleCheck(row, gv.Columns[column]);
        }

        /// <summary>Picks the handling mode in the row's combo editor, as the user does.</summary>
        private static void SetMode(GridView gv, int row, string mode)
        {
            // The cast assumes the ProcessMode column edits through a combo box; CloseEditor ends
            // the edit so the picked mode reaches the row before the caller's next step.
            gv.FocusedRowHandle = row;
            gv.ShowEditor(gv.Columns["ProcessMode"]);
            ((ComboBoxEdit)gv.ActiveEditor).SelectedItem = mode;
            gv.CloseEditor();
        }

        [Fact]
        public void DifferencesDialogProcessesTickedLinesIntoBills()
        {
            // G1 came short by 2 and G2 over by 1; C001 holds 5 of G2, enough for the sale taken
            // from it later.
            TestDb.Fresh(Parties + Transfer("T1", "G1", 10, 8, "G2", 5, 6) + "INSERT INTO Stock (ItemID, Goods_No, Size, Quantity) VALUES ('C001', 'G2', 'M', 5);");
            FormDifferencesTreatment form = new FormDifferencesTreatment();
            form.Show();
            GridView gv = Screen.Get<GridView>(form, "gvDiffTreatment");
            // Before any query (no focused row) the shop picker opens, and processing says there is nothing.
            using (Dialogs dialogs = new Dialogs(Dialogs.Click(""), Dialogs.Click("")))
            {
                // The handler is invoked by name with null sender and arguments; the expected text
                // shows it settled on C001, the first shop.
                Screen.Call(form, "btnAcceptShop_ButtonClick", null, null);
                Assert.Equal("C001/南京路店", Screen.Get<Control>(form, "btnAcceptShop").Text);
                Screen.Get<CheckEdit>(form, "chkUnProcess").Checked = false;
                Click(form, "btnProcess");
                Assert.Contains("当前表中没有数据", dialogs.All);
                Screen.Get<CheckEdit>(form, "chkUnProcess").Checked = true;
            }
            Click(form, "btnFind");
            Assert.Equal(2, gv.RowCount);
            // Row 1 is the G2 line: 6 received less 5 shipped gives CompareQuantity 1.
            Assert.Equal("T1|总仓|南京路店|G2|长裤|5|6|1|False", Cells(gv, 1, "BillID", "OutItemName", "InItemName", "Goods_No", "Goods_Name", "OutQuantity", "InQuantity", "CompareQuantity", "IsProcessed"));

            SetMode(gv, 1, "生成收货方销售单");
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                // The receiver-side sale mode needs a sale target, so ticking without one is
                // refused with a message and, as the next assertion shows, undone.
                Tick(gv, 1, "Selected");
                Assert.Contains("请选择销售对象", dialogs.All);
            }
            Assert.False((bool)gv.GetRowCellValue(1, "Selected"));
            // A typed ID + Enter is looked up in the focused row's shop list (built first).
            gv.SetFocusedRowCellValue(gv.Columns["SaleObject"], "C002");
            Screen.Call(form, "saleObject_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal("C002/淮海路店", gv.GetRowCellValue(1, "SaleObject"));
            Tick(gv, 1, "Selected");
            // Row 0, the G1 shortfall, is settled offline, which needs no target and makes no
            // bill.
            SetMode(gv, 0, "线下实物调整");
            Tick(gv, 0, "Selected");
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                Click(form, "btnProcess");
                Assert.Contains("成功处理", dialogs.All);
            }

            // The grid reloads the unprocessed lines: none are left.
            Assert.Equal(0, gv.RowCount);
            Assert.Equal("1|线下实物调整||admin", Row("SELECT IsProcessed, ProcessMode, ProcessBillID, ProcessUser FROM CompareProcess WHERE DetailID = 1"));

            // The mode filter sends the chosen item: only the sold line is listed, with its bill.
            Screen.Get<ComboBoxEdit>(form, "cbbProcessMode").SelectedItem = "生成收货方销售单";
            Click(form, "btnFind");
            Assert.Equal(1, gv.RowCount);
            Assert.Equal("G2|True|C002|admin", Cells(gv, 0, "Goods_No", "IsProcessed", "SaleObject", "ProcessUser"));
            string bill = (string)gv.GetRowCellValue(0, "ProcessBillID");
            // The sale goes from the receiver C001 to C002 for the 1 piece received beyond the
            // shipment, and is posted at once.
            Assert.Equal("Sale|C001|C002|C002|1|1|G2|1", Row("SELECT b.BillType, b.OutItemID, b.InItemID, b.Customer_ID, b.Quantity, b.Posted, d.Goods_No, d.Quantity FROM Bill b JOIN BillDetail d ON d.BillID = b.BillID WHERE b.BillID = @p0", bill));
            // C001's 5 of G2 drop to 4 and C002 gains 1; the inner query reads C002's only stock
            // row.
            Assert.Equal("4|1", Row("SELECT Quantity, (SELECT Quantity FROM Stock WHERE ItemID = 'C002') FROM Stock WHERE ItemID = 'C001' AND Goods_No = 'G2'"));
            Tick(gv, 0, "Selected");
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                Click(form, "btnProcess");
                Assert.Contains("已处理单据不允许再处理", dialogs.All);
            }

            // Export writes the file and leaves the dialog open.
            string xls = Path.Combine(Path.GetTempPath(), "diff-" + Guid.NewGuid().ToString("N") + ".xls");
            // The scripted Save As answer hands this temp path, unique per run, to the export's
            // file dialog.
            using (new Dialogs(Dialogs.SaveAs(xls)))
            {
                Click(form, "btnFindOut");
            }
            Assert.True(File.Exists(xls));
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.True(form.Visible);
            form.Dispose();
            File.Delete(xls);
        }

        [Fact]
        public void ShippingBeyondStockStopsProcessingAndListsTheShortfall()
        {
            // Line order: T1 G1 short 1, T2 G1 short 1, T2 G2 over 1; C001 holds 1 of G1 and W1
            // holds 3 of G2.
            TestDb.Fresh(Parties + Transfer("T1", "G1", 10, 9) + Transfer("T2", "G1", 10, 9, "G2", 5, 6)
                + "INSERT INTO Stock (ItemID, Goods_No, Size, Quantity) VALUES ('C001', 'G1', 'M', 1), ('W1', 'G2', 'M', 3);");
            FormDifferencesTreatment form = new FormDifferencesTreatment();
            form.Show();
            GridView gv = Screen.Get<GridView>(form, "gvDiffTreatment");
            Click(form, "btnFind");
            Screen.Get<ToolStripMenuItem>(form, "tsmiAll").PerformClick();
            Screen.Get<ComboBoxEdit>(form, "cbbProcessModeBatch").SelectedItem = "生成收货方损益单";
            // The G2 line gets its own mode, whose extra delivery draws on W1's stock, while the
            // two G1 losses both fall on C001.
            SetMode(gv, 2, "生成出单－入单");
            // The grid's lines are copied before processing so CheckOverStock can run on the same
            // rows after the form is gone.
            DataSet rows = new DataSet();
            rows.Tables.Add(((DataView)gv.DataSource).Table.Copy());
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("关闭")))
            {
                Click(form, "btnProcess");
                Assert.Contains("以下店铺或仓库出货数超出库存", dialogs.All);
                Assert.DoesNotContain("成功处理", dialogs.All);
            }
            // Nothing was written: no process records, still only the two transfers, and C001's G1
            // stock still 1.
            Assert.Equal("0|2|1", Row("SELECT (SELECT COUNT(*) FROM CompareProcess), (SELECT COUNT(*) FROM Bill), (SELECT Quantity FROM Stock WHERE ItemID = 'C001')"));
            form.Dispose();

            // Each loss of C001 fits its stock of 1 alone, together they ship 2; W1 has enough of G2.
            DataTable shortfall = CompareProcess.CheckOverStock(rows, "admin").Tables[0];
            // Only the short C001 G1 row comes back; Q1 and Q2 carry the 2 shipped and the 1 in
            // stock.
            Assert.Equal(1, shortfall.Rows.Count);
            Assert.Equal("C001|南京路店|G1|衬衫|M|2|1", string.Join("|", "ItemID,ItemName,Goods_No,Goods_Name,Size,Q1,Q2".Split(',').Select(c => shortfall.Rows[0][c])));
        }

        [Fact]
        public void SuppliedLinesWithoutASaleTargetAreNotSold()
        {
            TestDb.Fresh(Parties + Transfer("T1", "G2", 5, 6) + "INSERT INTO Stock (ItemID, Goods_No, Size, Quantity) VALUES ('C001', 'G2', 'M', 5);");
            DataTable lines = CompareProcess.GetCompareProcessData(Utility.GetFilterDataSet());
            // The sale target is cleared before the form gets the line, so processing meets a line
            // without one.
            lines.Rows[0]["SaleObject"] = DBNull.Value;
            FormDifferencesTreatment form = new FormDifferencesTreatment(Dorvitec.Generic.GlobalDorvitec.GlobalDorvitecObject, lines, true);
            form.Show();
            Screen.Get<ToolStripMenuItem>(form, "tsmiAll").PerformClick();
            Screen.Get<ComboBoxEdit>(form, "cbbProcessModeBatch").SelectedItem = "生成收货方销售单";
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                Click(form, "btnProcess");
                Assert.Contains("请选择销售对象", dialogs.All);
            }
            // The refusal left everything untouched: no process records and only the transfer
            // bill.
            Assert.Equal("0|1", Row("SELECT COUNT(*), (SELECT COUNT(*) FROM Bill) FROM CompareProcess"));
            form.Dispose();
        }

        private static DataSet Lines(string[] modes, string[] targets)
        {
            // Row i takes modes[i] and targets[i]; targets must be at least as long as modes and
            // the query must return at least that many lines, or the indexing throws.
            DataTable table = CompareProcess.GetCompareProcessData(Utility.GetFilterDataSet());
            for (int i = 0; i < modes.Length; i++)
            {
                table.Rows[i]["ProcessMode"] = modes[i];
                table.Rows[i]["SaleObject"] = targets[i];
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        [Fact]
        public void EachModeCreatesItsBillInItsDirection()
        {
            // Seven G1 lines, shipped/received: 10/8, 5/6, 4/3, 4/2, 3/1, 3/4, 2/1; no stock rows
            // are seeded.
            TestDb.Fresh(Parties + Transfer("T1", "G1", 10, 8, "G1", 5, 6, "G1", 4, 3, "G1", 4, 2, "G1", 3, 1, "G1", 3, 4, "G1", 2, 1));
            CompareProcess.ChangeProcess(Lines(
                new[] { "生成出单－入单", "生成出单－入单", "生成收货方销售单", "生成出货方销售单", "生成收货方损益单", "生成收货方损益单", "线下实物调整" },
                new[] { "", "", "C002", "C002/淮海路店", "", "", "" }), "admin");
            string[] expected =
            {
                "Delivery|C001|W1||1|2", "Delivery|W1|C001||1|1", "Sale|C001|C002|C002|1|1", "Sale|W1|C002|C002|1|2",
                "ProfitLoss|C001|||1|2", "ProfitLoss||C001||1|1", ""
            };
            for (int i = 0; i < expected.Length; i++)
            {
                // Line i + 1 is matched by DetailID, the order Transfer inserted the lines in.
                Assert.Equal(expected[i], Row("SELECT b.BillType, b.OutItemID, b.InItemID, b.Customer_ID, b.Posted, d.Quantity FROM CompareProcess p" +
                    " JOIN Bill b ON b.BillID = p.ProcessBillID JOIN BillDetail d ON d.BillID = b.BillID WHERE p.DetailID = @p0 AND p.IsProcessed = 1", i + 1));
            }
            Assert.Equal("7", Row("SELECT COUNT(*) FROM CompareProcess WHERE IsProcessed = 1"));
        }

        [Fact]
        public void ProcessedLinesCannotBeProcessedAgain()
        {
            TestDb.Fresh(Parties + Transfer("T1", "G1", 10, 8, "G2", 5, 6));
            DataSet stale = Lines(new[] { "线下实物调整", "生成出单－入单" }, new[] { "", "" });
            DataSet first = stale.Copy();
            first.Tables[0].Rows[0].Delete();
            first.AcceptChanges();
            CompareProcess.ChangeProcess(first, "admin");
            // The grid still shows line 2 unprocessed: sending it again refuses the whole batch, line 1 included.
            Assert.Throws<InvalidOperationException>(() => CompareProcess.ChangeProcess(stale, "admin"));
            Assert.Equal("1|2", Row("SELECT COUNT(*), (SELECT COUNT(*) FROM Bill) FROM CompareProcess"));
            Assert.Equal("G1", string.Join(",", CompareProcess.GetCompareProcessData(Utility.GetFilterDataSet()).Select("IsProcessed = false").Select(r => r["Goods_No"])));
        }

        [Fact]
        public void UnPostDialogUnpostsTheTickedBillAndDropsItsRow()
        {
            // admin may see C001 only; A1 is today's open application for P1, A0 an older done one
            // for P1, and A2 an open one for P2 of C002.
            TestDb.Fresh(@"
INSERT INTO UserDataRight (UserNo, ObjectID, IsEditRight) VALUES ('admin', 'C001', 1);
INSERT INTO Bill (BillID, BillType, BillDate, InputDate, Customer_ID, Posted, JiZhang) VALUES ('P1', 'WareOut', '2024-05-02', '2024-05-02 09:00:00', 'C001', 1, 1),
 ('P2', 'WareOut', '2024-05-02', '2024-05-02 09:00:00', 'C002', 1, 1);
INSERT INTO UnPostApply VALUES ('A1', 'clerk', datetime('now', 'localtime'), 'P1', '价格错误', 0), ('A0', 'clerk', '2024-05-03 10:00:00', 'P1', '', 1),
 ('A2', 'clerk', datetime('now', 'localtime'), 'P2', '', 0);");
            FormUnPost form = new FormUnPost();
            form.Show();
            Screen.Get<ComboBoxEdit>(form, "cboApplier").SelectedItem = "clerk";
            Screen.Get<ComboBoxEdit>(form, "cboBillType").SelectedItem = "批发单";
            Click(form, "btnInquire");
            GridView gv = Screen.Get<GridView>(form, "gvUnPost");
            Assert.Equal(1, gv.RowCount); // not A2: admin has no data right on P2's customer
            // The grid shows a name for the applier and the bill date without its time; A0, done
            // and dated earlier, is not listed.
            Assert.Equal("A1|职员|批发单|P1|价格错误|2024-05-02", Cells(gv, 0, "UnPostApplyID", "UserName", "BillType", "BillNo", "Remark", "BillDate"));
            Tick(gv, 0, "Select");
            // Yes confirms the unpost question; the second answer closes the message that follows.
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("Yes"), Dialogs.Click("")))
            {
                Click(form, "btnUnPost");
                Assert.Contains("请确定是否要反审核选中的单据", dialogs.All);
                Assert.DoesNotContain("失败", dialogs.All);
            }
            Assert.Equal(0, gv.RowCount);
            // P1 is neither posted nor booked any more, and A1 is marked done.
            Assert.Equal("0|0|1", Row("SELECT Posted, JiZhang, (SELECT Done FROM UnPostApply WHERE UnPostApplyID = 'A1') FROM Bill WHERE BillID = 'P1'"));
            form.Dispose();
        }

        [Fact]
        public void UnPostRefusesMissingUnpostedBillsAndDoneApplications()
        {
            // One case per refusal: A2's bill P2 is not posted, A3 names a bill P9 that does not
            // exist, and A1 is already done.
            TestDb.Fresh(@"
INSERT INTO Bill (BillID, BillType, BillDate, Posted, JiZhang) VALUES ('P1', 'WareOut', '2024-05-02', 1, 1), ('P2', 'WareOut', '2024-05-02', 0, 0);
INSERT INTO UnPostApply VALUES ('A1', 'clerk', '2024-05-03 10:00:00', 'P1', '', 1), ('A2', 'clerk', '2024-05-03 10:00:00', 'P2', '', 0),
 ('A3', 'clerk', '2024-05-03 10:00:00', 'P9', '', 0);");
            foreach (string[] entry in new[] { new[] { "A2", "P2" }, new[] { "A3", "P9" }, new[] { "A1", "A1" } })
            {
                string error;
                UnPost.DoUnPost(entry[0], "admin", out error);
                // The error must name the bill, or for the done application the application
                // itself.
                Assert.Contains(entry[1], error);
            }
            // Nothing changed: P1 still posted, P2 still not, and only A1's seeded Done counts.
            Assert.Equal("1|0|1", Row("SELECT (SELECT Posted FROM Bill WHERE BillID = 'P1'), (SELECT Posted FROM Bill WHERE BillID = 'P2'), (SELECT SUM(Done) FROM UnPostApply)"));
        }

        /// <summary>
        /// R1 and R2 are open orders of today, R3 is completed, R4 is three months old, S1 is
        /// another kind and R5 belongs to C002; admin holds a module right for ReNewOrder only.
        /// </summary>
        private const string Orders = @"
INSERT INTO Customer (Customer_ID, Abbrev) VALUES ('C001', '南京路店');
INSERT INTO UserModuleRight (UserNo, ModuleID, RightID) VALUES ('admin', 'ReNewOrder', '');
INSERT INTO UserDataRight (UserNo, ObjectID, IsEditRight) VALUES ('admin', 'C001', 1);
INSERT INTO Bill (BillID, BillType, BillDate, Customer_ID, Flag) VALUES
 ('R1', 'ReNewOrder', date('now', 'localtime'), 'C001', 0), ('R2', 'ReNewOrder', date('now', 'localtime'), 'C001', 0),
 ('R3', 'ReNewOrder', date('now', 'localtime'), 'C001', 1), ('R4', 'ReNewOrder', date('now', 'localtime', '-3 months'), 'C001', 0),
 ('S1', 'Wsorting', date('now', 'localtime'), 'C001', 0), ('R5', 'ReNewOrder', date('now', 'localtime'), 'C002', 0);";

        private static string Ids(DataTable table)
        {
            return string.Join(",", table.Rows.Cast<DataRow>().Select(r => r["BillID"]));
        }

        [Fact]
        public void CompletedDialogSavesTheTickedFlag()
        {
            TestDb.Fresh(Orders);
            FormSetBillCompleted form = new FormSetBillCompleted();
            form.Show();
            GridView gv = Screen.Get<GridView>(form, "gvMain");
            // Index 1 of this lookup is the kind that lists S1, index 0 the one that lists R1 and
            // R2.
            LookUpEdit kind = Screen.Get<LookUpEdit>(form, "lookUpEditDorvitec1");
            // Without the module right of the kind, select-all ticks nothing, so nothing is saved.
            kind.ItemIndex = 1;
            Click(form, "btn_Query");
            Assert.Equal("S1", Ids(((DataView)gv.DataSource).Table));
            Screen.Get<CheckEdit>(form, "chkSelectAll").Checked = true;
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                Click(form, "btnOk");
                Assert.Contains("无修改项", dialogs.All);
            }
            Assert.Equal("0", Row("SELECT Flag FROM Bill WHERE BillID = 'S1'"));
            // Another kind drops the rows of the queried one, which would be saved under it.
            kind.ItemIndex = 0;
            Assert.Equal(0, gv.RowCount);
            Click(form, "btn_Query");
            // R3 is completed, R4 is three months old and R5 belongs to C002, so only R1 and R2
            // show.
            Assert.Equal("R1,R2", Ids(((DataView)gv.DataSource).Table));
            Assert.Equal("店铺简称|南京路店", gv.Columns["CustomerAbbrev"].Caption + "|" + gv.GetRowCellValue(0, "CustomerAbbrev"));
            Tick(gv, 0, "Flag");
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                Click(form, "btnOk");
                Assert.Contains("保存成功", dialogs.All);
            }
            // A successful save closes and disposes the form.
            Assert.True(form.IsDisposed);

            form = new FormSetBillCompleted();
            form.Show();
            // The second status option lists completed orders: R1, flagged by the save above, and
            // R3.
            Screen.Get<RadioGroup>(form, "rdgCompleted").SelectedIndex = 1;
            Click(form, "btn_Query");
            gv = Screen.Get<GridView>(form, "gvMain");
            Assert.Equal("R1,R3", Ids(((DataView)gv.DataSource).Table));
            form.Dispose();
        }

        [Fact]
        public void CompletedBillsFilterByStatusKindDatesAndCode()
        {
            TestDb.Fresh(Orders);
            DataSet condition = new DataSet();
            // Each bound is a one-row table whose Time column holds a date string in the current
            // culture's format; the range spans the last month, so R4 falls outside.
            condition.Tables.Add("BEGINDATE").Columns.Add("Time");
            condition.Tables[0].Rows.Add(DateTime.Today.AddMonths(-1).ToString());
            condition.Tables.Add("ENDDATE").Columns.Add("Time");
            condition.Tables[1].Rows.Add(DateTime.Today.ToString());
            // The status argument picks 0 open, 1 completed, 2 both.
            Assert.Equal("R1,R2", Ids(BillFinish.GetUnfinishedBill("ReNewOrder", 0, "admin", condition)));
            Assert.Equal("R3", Ids(BillFinish.GetUnfinishedBill("ReNewOrder", 1, "admin", condition)));
            Assert.Equal("R1,R2,R3", Ids(BillFinish.GetUnfinishedBill("ReNewOrder", 2, "admin", condition))); // not R5: no data right on C002
            // An ORDERCODE table with a CODE row narrows the result to that bill.
            condition.Tables.Add("ORDERCODE").Columns.Add("CODE");
            condition.Tables[2].Rows.Add("R2");
            Assert.Equal("R2", Ids(BillFinish.GetUnfinishedBill("ReNewOrder", 2, "admin", condition)));
        }
    }
}
