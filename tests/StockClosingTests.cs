/*
 * Drives the stock closing screen and the in-transit closing screen, plus the Stock and
 * WebServiceDorvitecWarehouse calls behind them, against a fresh database seeded per test by
 * TestDb.Fresh. Bill builds bills as SQL text and Rows reads results back as flat strings. Screens
 * are reached through their designer field names and handlers with Screen, and their modal dialogs
 * are answered by Dialogs. HStock rows carry ForWay 0 for stock on hand and 1 for stock in
 * transit. The tests check which bills each kind counts for a cut-off, that blocking bills or a
 * failed save leave nothing written, and that saving or deleting one date and kind leaves the
 * others alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Windows;
using Torvoza.Controls;
using Torvoza.Fgs.Agent;
using Xunit;

namespace Dorvitec.FgsForms.Tests
{
    public class StockClosingTests
    {
        /// <summary>
        /// Both warehouses get an edit right for admin, the signed-in user, which is what puts them
        /// in the screens' warehouse list.
        /// </summary>
        private const string Warehouses = "INSERT INTO Warehouse (Warehouse_No, Warehouse_Na) VALUES ('W1', 'Main'), ('W2', 'Second');"
            + "INSERT INTO UserDataRight (UserNo, ObjectID, IsEditRight) VALUES ('admin', 'W1', 1), ('admin', 'W2', 1);";
        /// <summary>
        /// Month-end cut-offs; Balance always sets Jan.
        /// </summary>
        private static readonly DateTime Jan = new DateTime(2024, 1, 31);
        private static readonly DateTime Feb = new DateTime(2024, 2, 29);

        /// <summary>A bill of one line: "BillID BillDate OutItemID InItemID ReceiveDate Posted Goods_No Quantity InQuantity" ("-" = '').</summary>
        private static string Bill(string fields)
        {
            // Fields are split on single spaces, so no value may contain one. "-" becomes an empty
            // string, used for a missing source or target warehouse or an unset ReceiveDate.
            string[] f = fields.Split(' ').Select(v => v == "-" ? "" : v).ToArray();
            // Each bill is a WareLoadOut with one detail line of colour RED, size M. Posted is
            // inserted unquoted, so it must be a number. For instance, OutItemID W1, InItemID W2,
            // ReceiveDate "-", Posted 1, Quantity 4 and InQuantity 0 make a posted shipment from
            // W1 that W2 has not yet received.
            return string.Format("INSERT INTO Bill (BillID, BillType, BillDate, OutItemID, InItemID, ReceiveDate, Posted) VALUES ('{0}', 'WareLoadOut', '{1}', '{2}', '{3}', '{4}', {5});"
                + "INSERT INTO BillDetail (BillID, Goods_No, ColorID, Size, Quantity, InQuantity) VALUES ('{0}', '{6}', 'RED', 'M', {7}, {8});", f);
        }

        private static string Rows(string sql)
        {
            // String values are kept as they are, so dates stored as text come back verbatim;
            // every other value goes through Convert.ToInt32. Rows are joined with "; ", and an
            // empty result gives "", which the tests use to check that a table is empty.
            return string.Join("; ", Database.Query(sql).Rows.Cast<DataRow>()
                .Select(r => string.Join(" ", r.ItemArray.Select(v => v is string ? (string)v : Convert.ToInt32(v).ToString()))));
        }

        private static AreaWorkBase Open(Func<MainConsole, AreaWorkBase> make)
        {
            // Each call builds a new MainConsole, so screens opened by separate calls share no
            // console.
            MainConsole console = new MainConsole(GlobalDorvitec.GlobalDorvitecObject, new WebServiceDorvitecGeneric());
            AreaWorkBase work = make(console);
            Utility.OpenWin(console, work, null);
            return work;
        }

        /// <summary>
        /// Factories for the two screens, compared by reference in the loops below to choose each
        /// screen's date format.
        /// </summary>
        private static readonly Func<MainConsole, AreaWorkBase> Closing = c => new FormWarehouseRecalculation(c);
        private static readonly Func<MainConsole, AreaWorkBase> Onway = c => new FormWarehouseOnwayRecalculation(c);

        /// <summary>
        /// Index 0 is the first tab (warehouse code and dates); index 1 is the second (warehouse
        /// grids).
        /// </summary>
        private static void Tab(AreaWorkBase work, int index)
        {
            Screen.Get<TabControlDorvitec>(work, "tabControlDorvitec1").SelectedTabPageIndex = index;
        }

        /// <summary>Clicks a tool button of the console's bottom BvipShopButtonTools.</summary>
        private static void Tool(AreaWorkBase work, string name)
        {
            // Searches every nested control of the bottom tool area; First throws if no button has
            // that ButtonName.
            Dialogs.AllControls(work.MainConsole[ToolsPosition.Bottom]).OfType<ButtonDorvitec>().First(b => b.ButtonName == name).PerformClick();
        }

        /// <summary>On tab 2, moves the warehouse (or with id null all of them) to the GrivColor's right grid by its buttons.</summary>
        private static void MoveRight(AreaWorkBase work, string id)
        {
            Tab(work, 1);
            GrivColor griv = Screen.Get<GrivColor>(work, "grivWarehouse");
            // The last row whose warehouseId matches gets the focus. With id null, ">>" is clicked
            // instead of ">", moving every warehouse regardless of focus.
            for (int i = 0; i < griv.gridView1.DataRowCount; i++)
            {
                if ((string)griv.gridView1.GetDataRow(i)["warehouseId"] == id)
                {
                    griv.gridView1.FocusedRowHandle = i;
                }
            }
            Dialogs.AllControls(griv).OfType<ButtonDorvitec>().First(b => b.Text == (id == null ? ">>" : ">")).PerformClick();
        }

        private static string Left(AreaWorkBase work)
        {
            // Joins the left grid's warehouseIds in table order, so assertions check order as well
            // as content.
            DataTable left = (DataTable)Screen.Get<GrivColor>(work, "grivWarehouse").gridControl1.DataSource;
            return string.Join(",", left.Rows.Cast<DataRow>().Select(r => (string)r["warehouseId"]));
        }

        /// <summary>Cut-off date, tool button balance (tab 2's); returns the texts of the answered dialogs.</summary>
        private static string Balance(AreaWorkBase work, params Action<Form>[] answers)
        {
            // The cut-off is set before the click. Dialogs must exist before Tool, because the
            // dialogs open and are answered inside the click.
            Screen.Get<DateEditDorvitec>(work, "dateEditDorvitec1").DateTime = Jan;
            using (Dialogs dialogs = new Dialogs(answers))
            {
                Tool(work, "balance");
                return dialogs.All;
            }
        }

        /// <summary>Answers a FormGridViewer: notes the BillIDs it lists and closes it.</summary>
        private static Action<Form> Viewer(List<string> seen)
        {
            return form =>
            {
                // IDs are appended as listed, duplicates included, and callers compare the
                // distinct values.
                DataGridView grid = Dialogs.AllControls(form).OfType<DataGridView>().First();
                seen.AddRange(((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => (string)r["BillID"]));
                form.Close();
            };
        }

        /// <summary>Tab 1: types the warehouse code and presses Enter; returns the listed dates.</summary>
        private static string[] Choose(AreaWorkBase work, string id)
        {
            Tab(work, 0);
            ButtonEditDorvitec box = Screen.Get<ButtonEditDorvitec>(work, "btnWarehouse");
            box.Text = id;
            // The key handler is invoked by reflection with Enter, as typing the code and pressing
            // Enter would, and this fills the date list.
            Screen.Call(work, "btnWarehouse_KeyDown", box, new KeyEventArgs(Keys.Enter));
            return Dates(work);
        }

        private static string[] Dates(AreaWorkBase work)
        {
            // ListBoxDorvitec is cast to ListBox to reach Items; each date is compared by its
            // displayed text.
            return ((ListBox)Screen.Get<ListBoxDorvitec>(work, "listDate")).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void BalanceStoresTheStockOnHandOfTheChosenWarehouseAndListsItsDate()
        {
            // P1 and P2 receive 10 of G1 and 4 of G2 into W1. T1 sends 3 of G1 to W2 and T2 brings
            // 2 of G2 back, so W1 ends with 7 of G1 and 6 of G2.
            TestDb.Fresh(Warehouses + Bill("P1 2024-01-05 - W1 2024-01-05 1 G1 10 10") + Bill("P2 2024-01-05 - W1 2024-01-05 1 G2 4 4")
                + Bill("T1 2024-01-10 W1 W2 2024-01-11 1 G1 3 3") + Bill("T2 2024-01-12 W2 W1 2024-01-13 1 G2 2 2"));
            AreaWorkBase work = Open(Closing);
            Assert.Equal("W1,W2", Left(work));
            // Only W1 is moved right, so W2 gets no rows.
            MoveRight(work, "W1");
            Screen.Get<CheckBoxDorvitec>(work, "checkBoxDorvitec1").Checked = true;
            Screen.Get<CheckBoxDorvitec>(work, "checkBoxDorvitec2").Checked = true;
            Assert.Contains("结存完成", Balance(work, Dialogs.Click("")));
            // With both check boxes ticked, Stock gets the same totals as HStock.
            Assert.Equal("W1 2024-01-31 0 G1 7; W1 2024-01-31 0 G2 6", Rows("SELECT Warehouse_No, StockDate, ForWay, Goods_No, Quantity FROM HStock ORDER BY Goods_No"));
            Assert.Equal("W1 G1 7; W1 G2 6", Rows("SELECT ItemID, Goods_No, Quantity FROM Stock ORDER BY Goods_No"));
            // The closing screen lists the date in yyyy-MM-dd form.
            Assert.Equal(new[] { "2024-01-31" }, Choose(work, "W1"));
            Assert.Equal("Main", Screen.Get<TextBoxDorvitec>(work, "txtWarehouseAbbrev").Text);
            Tool(work, "Close");
            // The Close tool disposes the whole console, not just the screen.
            Assert.True(work.MainConsole.IsDisposed);
        }

        [Fact]
        public void BalanceStoresTheInTransitStockOfTheChosenWarehouseAndListsItsDate()
        {
            // T1 is still on the way to W1 with nothing received, T2 arrived before the cut-off,
            // and T3 is on the way to W2. Only T1's 5 of G1 therefore counts for W1.
            TestDb.Fresh(Warehouses + Bill("T1 2024-01-10 W2 W1 - 1 G1 5 0") + Bill("T2 2024-01-11 W2 W1 2024-01-20 1 G1 2 2")
                + Bill("T3 2024-01-15 W1 W2 - 1 G2 4 0"));
            AreaWorkBase work = Open(Onway);
            MoveRight(work, "W1");
            Assert.Contains("结存完成", Balance(work, Dialogs.Click("")));
            Assert.Equal("W1 2024-01-31 1 G1 5", Rows("SELECT Warehouse_No, StockDate, ForWay, Goods_No, Quantity FROM HStock"));
            // The in-transit screen lists dates in short date form, unlike the closing screen.
            Assert.Equal(new[] { Jan.ToShortDateString() }, Choose(work, "W1"));
            work.MainConsole.Close();
        }

        [Fact]
        public void UnpostedBillUnhandledDifferenceOrAFailedSaveStopsTheWholeRun()
        {
            // U1 leaves W1 unposted within Jan, U2 enters W1 unposted after Jan, and D1 shipped 5
            // of G2 but received 4, leaving a difference.
            TestDb.Fresh(Warehouses + Bill("P1 2024-01-05 - W1 2024-01-05 1 G1 10 10") + Bill("U1 2024-01-20 W1 W2 - 0 G1 1 0")
                + Bill("U2 2024-02-05 W2 W1 - 0 G1 1 0") + Bill("D1 2024-01-08 W2 W1 2024-01-09 1 G2 5 4"));
            // In transit only unposted shipments into the warehouse dated up to the cut-off block.
            DataTable listed = new DataTable();
            listed.Columns.Add("Warehouse_No");
            listed.Rows.Add("W1");
            // U2 is dated after the cut-off and U1 goes out of W1, so nothing counts for W1.
            Assert.Empty(Stock.GetUnPostedBillByWarehouseStockForWay(listed, Jan).Rows);
            listed.Rows[0][0] = "W2";
            // For W2, U1 is an unposted shipment into it dated before the cut-off.
            Assert.Equal("U1", Stock.GetUnPostedBillByWarehouseStockForWay(listed, Jan).Rows.Cast<DataRow>().Single()["BillID"]);

            AreaWorkBase work = Open(Closing);
            MoveRight(work, null);
            Screen.Get<CheckBoxDorvitec>(work, "checkBoxDorvitec1").Checked = true;
            Screen.Get<CheckBoxDorvitec>(work, "checkBoxDorvitec2").Checked = true;
            List<string> seen = new List<string>(); // the bills the viewer lists
            // The viewer lists the blocking bills and the run stops with no rows written to either
            // table.
            Assert.Contains("没有审核的单据列表", Balance(work, Viewer(seen)));
            Assert.Equal(new[] { "U1" }, seen.Distinct());
            Assert.Equal("", Rows("SELECT * FROM HStock") + Rows("SELECT * FROM Stock"));

            // Posting U1 clears the first check, so the next run stops at D1's difference instead.
            Database.Execute("UPDATE Bill SET Posted = 1 WHERE BillID = 'U1'");
            seen.Clear();
            Assert.Contains("未处理差异的单据列表", Balance(work, Viewer(seen)));
            Assert.Equal(new[] { "D1" }, seen.Distinct());
            Assert.Equal("", Rows("SELECT * FROM HStock") + Rows("SELECT * FROM Stock"));

            // Marking D1's detail as processed in CompareProcess clears the difference check.
            Database.Execute("INSERT INTO CompareProcess (DetailID, ProcessMode, IsProcessed) SELECT DetailID, '1', 1 FROM BillDetail WHERE BillID = 'D1'");
            // This SQLite trigger rejects every HStock insert for W1, so that warehouse's save
            // fails with the given message.
            Database.Execute("CREATE TRIGGER Refuse BEFORE INSERT ON HStock WHEN NEW.Warehouse_No = 'W1' BEGIN SELECT RAISE(ABORT, 'closing refused'); END");
            string failed = Balance(work, Dialogs.Click(""));
            Assert.Contains("仓库[W1] 结存失败", failed);
            Assert.Contains("closing refused", failed);
            Assert.DoesNotContain("结存完成", failed);
            // Nothing is left for W2 either, so one warehouse's failure leaves both tables empty.
            Assert.Equal("", Rows("SELECT * FROM HStock") + Rows("SELECT * FROM Stock"));
            Database.Execute("DROP TRIGGER Refuse");
            Assert.Contains("结存完成", Balance(work, Dialogs.Click("")));
            // W1 has 10 of G1 less the 1 that U1, now posted, sent out. D1 counts its full 5 of G2
            // into W1 and out of W2, which gives W2 -5. U2, dated after Jan, and U1's unreceived
            // arrival in W2 add nothing.
            Assert.Equal("W1 G1 9; W1 G2 5; W2 G2 -5", Rows("SELECT Warehouse_No, Goods_No, Quantity FROM HStock ORDER BY 1, 2"));
            work.MainConsole.Close();
        }

        [Fact]
        public void ClosingCountsLinesUpToTheCutOffAndReplacesOnlyItsOwnDateAndKind()
        {
            // P2 is shipped before Jan but received after it. T1 moves 4 out of W1 after Jan, and
            // T2 is still on the way back.
            TestDb.Fresh(Warehouses + Bill("P1 2024-01-05 - W1 2024-01-05 1 G1 10 10") + Bill("P2 2024-01-28 - W1 2024-02-02 1 G1 3 3")
                + Bill("T1 2024-02-01 W1 W2 2024-02-01 1 G1 4 4") + Bill("T2 2024-02-03 W2 W1 - 1 G1 1 0"));
            WebServiceDorvitecWarehouse ws = new WebServiceDorvitecWarehouse();
            // At Jan only P1 has arrived, so 10 are on hand.
            ws.SaveHStockByWarehouse("W1", Jan.ToShortDateString());
            // The cut-off carries a time of day, yet the in-transit row is stored under the Jan
            // date and holds P2's 3.
            Stock.ReCalcAndSaveHStockByWarehouseForWay("W1", Jan.AddHours(15));
            // At Feb: 10 + 3 from P2 − 4 sent by T1 = 9. T2 has nothing received and adds nothing.
            ws.SaveHStockByWarehouse("W1", Feb.ToShortDateString());
            Assert.Equal(1, ws.ReturnID);
            const string Sql = "SELECT StockDate, ForWay, Quantity FROM HStock WHERE Warehouse_No = 'W1' ORDER BY StockDate, ForWay";
            Assert.Equal("2024-01-31 0 10; 2024-01-31 1 3; 2024-02-29 0 9", Rows(Sql));

            // A receipt dated within Jan, added after Jan was saved.
            Database.Execute(Bill("P3 2024-01-20 - W1 2024-01-20 1 G1 5 5"));
            ws.SaveHStockByWarehouse("W1", Jan.ToShortDateString());
            // Re-saving Jan gives 15 on hand and replaces only that date's ForWay 0 rows; the Jan
            // in-transit row and the Feb row stay unchanged.
            Assert.Equal("2024-01-31 0 15; 2024-01-31 1 3; 2024-02-29 0 9", Rows(Sql));
        }

        [Fact]
        public void UpdateCurrentStockRebuildsTheWarehouseFromAllCountedLines()
        {
            // Of W1's lines only P1's 10 in and T1's 4 out count, so G1 ends at 6. T1 is dated
            // after the given date yet still counts, U1 is unposted, and P2 has nothing received.
            TestDb.Fresh(Warehouses + "INSERT INTO Stock (ItemID, Goods_No, ColorID, Size, Quantity) VALUES ('W1', 'G9', 'RED', 'M', 99), ('W2', 'G1', 'RED', 'M', 7);"
                + Bill("P1 2024-01-05 - W1 2024-01-05 1 G1 10 10") + Bill("T1 2024-03-01 W1 W2 - 1 G1 4 0")
                + Bill("U1 2024-01-10 W1 W2 - 0 G1 2 0") + Bill("P2 2024-01-28 - W1 - 1 G1 3 0"));
            WebServiceDorvitecWarehouse ws = new WebServiceDorvitecWarehouse();
            ws.UpdateStockByWarehouse("W1", Jan.ToShortDateString());
            Assert.Equal(1, ws.ReturnID);
            // W1's old G9 row is gone, while W2's row is untouched.
            Assert.Equal("W1 G1 6; W2 G1 7", Rows("SELECT ItemID, Goods_No, Quantity FROM Stock ORDER BY ItemID, Goods_No"));
        }

        [Fact]
        public void DeleteRemovesTheSelectedDateOfItsOwnKindOnly()
        {
            // Both kinds exist at both dates for W1, so deleting the wrong kind or date would show
            // in the final query.
            TestDb.Fresh(Warehouses + "INSERT INTO HStock (Warehouse_No, StockDate, ForWay, Goods_No, Quantity) VALUES"
                + " ('W1', '2024-01-31', 0, 'G1', 5), ('W1', '2024-02-29', 0, 'G1', 6), ('W1', '2024-01-31', 1, 'G1', 2), ('W1', '2024-02-29', 1, 'G1', 1);");
            foreach (Func<MainConsole, AreaWorkBase> make in new[] { Closing, Onway })
            {
                AreaWorkBase work = Open(make);
                // Both screens list dates newest first, each in its own format.
                Func<DateTime, string> shown = make == Closing ? (Func<DateTime, string>)(d => d.ToString("yyyy-MM-dd")) : d => d.ToShortDateString();
                Assert.Equal(new[] { shown(Feb), shown(Jan) }, Choose(work, "W1"));
                using (Dialogs dialogs = new Dialogs(Dialogs.Click("Yes"), Dialogs.Click("")))
                {
                    Tool(work, "Delete");
                    Assert.Contains("请先选择要删除的结存日期", dialogs.All);
                }
                // Index 1 is Jan, because the list is newest first.
                Screen.Get<ListBoxDorvitec>(work, "listDate").SelectedIndex = 1;
                using (Dialogs dialogs = new Dialogs(Dialogs.Click("Yes"), Dialogs.Click("")))
                {
                    Tool(work, "Delete");
                    Assert.Contains("删除成功", dialogs.All);
                }
                Assert.Equal(new[] { shown(Feb) }, Dates(work));
                work.MainConsole.Close();
            }
            // Each screen removed only its own kind at Jan, so both Feb rows remain.
            Assert.Equal("2024-02-29 0; 2024-02-29 1", Rows("SELECT StockDate, ForWay FROM HStock ORDER BY StockDate, ForWay"));
        }

        [Fact]
        public void TickedRegionsListOnlyTheirOpenEditableWarehouses()
        {
            // The region X'Y is written with a doubled quote in SQL. W3 is shut out, and admin has
            // no edit right on W5.
            TestDb.Fresh("INSERT INTO dictRegion VALUES ('North'), ('South'), ('X''Y');"
                + "INSERT INTO Warehouse (Warehouse_No, Region, Shutout) VALUES ('W1', 'North', 0), ('W2', 'South', 0), ('W3', 'North', 1), ('W4', 'X''Y', 0), ('W5', 'North', 0);"
                + "INSERT INTO UserDataRight (UserNo, ObjectID, IsEditRight) VALUES ('admin', 'W1', 1), ('admin', 'W2', 1), ('admin', 'W3', 1), ('admin', 'W4', 1), ('admin', 'W5', 0);");
            foreach (Func<MainConsole, AreaWorkBase> make in new[] { Closing, Onway })
            {
                AreaWorkBase work = Open(make);
                ButtonEditCheckedMultiSelect region = Screen.Get<ButtonEditCheckedMultiSelect>(work, "bcmRegion");
                DataTable regions = (DataTable)region.SelectProperties.DataSource;
                // W3 is left out by Shutout and W5 because admin lacks the edit right.
                Assert.Equal("W1,W2,W4", Left(work));
                // Each pick holds the regions to tick followed by the expected list. The last pick
                // ticks nothing and gets every listed warehouse back.
                foreach (string[] pick in new[] { new[] { "North", "X'Y", "W1,W4" }, new string[] { "W1,W2,W4" } })
                {
                    foreach (DataRow row in regions.Rows)
                    {
                        // The expected list is itself in pick, but it never equals a region name,
                        // so it ticks nothing.
                        row[region.SelectProperties.SelColName] = pick.Contains((string)row["Region"]);
                    }
                    // The handler is called directly after the rows change, as a value change of
                    // the control would trigger it.
                    Screen.Call(work, "bcmRegion_ValueChanged", region, EventArgs.Empty);
                    Assert.Equal(pick.Last(), Left(work));
                }
                work.MainConsole.Close();
            }
        }
    }
}
