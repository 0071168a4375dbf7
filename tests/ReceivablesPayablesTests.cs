/*
 * Tests the receivables and payables account screens and the service calls behind them against a
 * seeded database. Fill turns compact text lines into customers, suppliers and bills. Open hosts a
 * screen in a new main console, and Tab and Press drive it while Dialogs answers message boxes and
 * returns their texts. Figures are compared as space-joined control texts or as the first row of a
 * figures table. Closings lists the stored period closings, so each assertion checks a whole
 * account or closing table at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dorvitec.Generic;
using Dorvitec.Windows;
using Torvoza.Fgs.Agent;
using Xunit;

namespace Dorvitec.FgsForms.Tests
{
    public class ReceivablesPayablesTests
    {
        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own service object.
        /// </summary>
        private readonly WebServiceDorvitecWarehouse ws = new WebServiceDorvitecWarehouse();

        /// <summary>Two customers, two suppliers, the bills "ID Kind MM-DD Party ±Amount Flags [ReceiveType]" of 2024
        /// (party C.. = customer, else supplier; flags P = posted, J = booked, - = neither), then more SQL.</summary>
        private static void Fill(string more, params string[] bills)
        {
            // Each bill line is split on spaces. The party goes to Customer_ID if it starts with
            // C, otherwise to Supply_No. The amount's sign becomes AccountingType and its digits
            // become Amount, and P and J in the flags set Posted and JiZhang. Example: "R2 Payment
            // 01-31 C1 -300 P" gives ('R2', 'Payment', '2024-01-31', 'C1', '', 300, -1, 1, 0, '').
            TestDb.Fresh(@"INSERT INTO Customer (Customer_ID, Abbrev, Credit) VALUES ('C1', 'S1', 5000), ('C2', 'S2', 0);
INSERT INTO UserDataRight (UserNo, ObjectID, IsEditRight) VALUES ('admin', 'C1', 1), ('admin', 'C2', 1);
INSERT INTO UserModuleRight (UserNo, ModuleID, RightID) VALUES ('admin', 'Ysk', 'DeleteRec');
INSERT INTO Supply (Supply_No, Supply_Abv) VALUES ('P1', 'Sup1'), ('P2', 'Sup2');
INSERT INTO Bill (BillID, BillType, BillDate, Customer_ID, Supply_No, Amount, AccountingType, Posted, JiZhang, ReceiveType) VALUES "
                + string.Join(", ", bills.Select(b => b.Split(' ')).Select(f => string.Format("('{0}', '{1}', '2024-{2}', '{3}', '{4}', {5}, {6}, {7}, {8}, '{9}')",
                    f[0], f[1], f[2], f[3][0] == 'C' ? f[3] : "", f[3][0] == 'C' ? "" : f[3], f[4].Substring(1), f[4][0] == '-' ? -1 : 1,
                    f[5].Contains("P") ? 1 : 0, f[5].Contains("J") ? 1 : 0, f.Length > 6 ? f[6] : ""))) + ";" + more);
        }

        private static DateTime Day(int month, int day) => new DateTime(2024, month, day);

        /// <summary>
        /// Dates go to the service as strings in the current culture's short date format.
        /// </summary>
        private static string Text(int month, int day) => Day(month, day).ToShortDateString();

        private static T Field<T>(object owner, string field) => Screen.Get<T>(owner, field);

        /// <summary>
        /// Joins with single spaces, so an empty text shows up as two spaces in a row.
        /// </summary>
        private static string Texts(object form, params string[] fields) => string.Join(" ", fields.Select(f => Field<Control>(form, f).Text));

        private static string Ids(object table, string column = "BillID") => string.Join(",", ((DataTable)table).Rows.Cast<DataRow>().Select(r => r[column].ToString()));

        /// <summary>
        /// Reads only the first row; each value is formatted with "0.##", so 1500.00 prints as
        /// 1500. A table with no rows throws.
        /// </summary>
        private static string Row(DataTable figures) => string.Join(" ", figures.Rows[0].ItemArray.Select(v => Convert.ToDecimal(v).ToString("0.##")));

        /// <summary>
        /// The table argument is pasted after FROM, so it may carry a WHERE clause. Rows sort by
        /// party then date, and only the first three columns are printed.
        /// </summary>
        private static string Closings(string table) => string.Join(",", Database.Query("SELECT * FROM " + table + " ORDER BY 1, 2").Rows.Cast<DataRow>()
                .Select(r => r[0] + " " + r[1] + " " + Convert.ToDecimal(r[2]).ToString("0.##")));

        /// <summary>
        /// A blank item prints as "-", so "-,01-31" means the blank entry followed by 31 January.
        /// </summary>
        private static string Dates(ComboBoxEdit box) => string.Join(",", box.Properties.Items.Cast<object>().Select(i => i.ToString() == "" ? "-" : DateTime.Parse(i.ToString()).ToString("MM-dd")));

        /// <summary>
        /// Builds a one-table set shaped like a chooser's selection: the given ID column plus an
        /// empty Abbrev.
        /// </summary>
        private static DataSet Chosen(string column, params string[] ids)
        {
            DataTable table = new DataTable("Chosen");
            table.Columns.Add(column);
            table.Columns.Add("Abbrev");
            foreach (string id in ids)
            {
                table.Rows.Add(id, "");
            }
            return new DataSet { Tables = { table } };
        }

        /// <summary>
        /// The screen is created on a new console and then opened in it; tests close it later
        /// through work.MainConsole.
        /// </summary>
        private static T Open<T>(Func<MainConsole, T> create) where T : AreaWorkBase
        {
            MainConsole console = new MainConsole(GlobalDorvitec.GlobalDorvitecObject, new WebServiceDorvitecGeneric());
            T work = create(console);
            Dorvitec.Common.Utility.OpenWin(console, work, null);
            return work;
        }

        private static void Tab(object work, string page)
        {
            Field<TabControlDorvitec>(work, "tabControlDorvitec1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(work, page);
        }

        /// <summary>Clicks the button, answers the dialogs it opens, returns their texts.</summary>
        private static string Press(object work, string button, Action<Form> answer = null)
        {
            using (Dialogs dialogs = new Dialogs(answer ?? Dialogs.Click("")))
            {
                Field<ButtonDorvitec>(work, button).PerformClick();
                return dialogs.All;
            }
        }

        /// <summary>
        /// C1's figures from the closing date to the cut-off, passing false as the last argument;
        /// the tests pass an empty closing to start without one.
        /// </summary>
        private string Receivable(string closing, string cutOff) => Row(ws.GetCustomerAccount("C1", closing, cutOff, false).Tables[0]);

        [Fact]
        public void ReceivablesScreenShowsTheAccountClosesAPeriodAndDeletesIt()
        {
            // C3 is added without a data right, so the chooser must leave it out.
            Fill("INSERT INTO Customer (Customer_ID, Abbrev) VALUES ('C3', 'S3');",
                "R1 WareOut 01-10 C1 +1000 P", "R2 Payment 01-31 C1 -300 P", "R3 WareOut 02-05 C1 +500 P", "R4 WareOut 02-05 C2 +90 P");
            FormHreceivable work = Open(c => new FormHreceivable(c));
            ButtonEditDorvitec shop = Field<ButtonEditDorvitec>(work, "btnAcceptShop");
            shop.Text = "C1";
            // Runs the Enter key handler directly; afterwards the box shows ID/abbreviation.
            Screen.Call(work, "btnAcceptShop_KeyDown", shop, new KeyEventArgs(Keys.Return));
            Assert.Equal("C1/S1", shop.Text);
            string[] figures = { "textBoxDorvitec7", "txtUpAmount", "txtCurrentAmount", "txtPayment", "txtSumAmount", "txtYsAmount", "txtDjAmount" };
            // Credit 5000. With no closing the opening figure is 0, R1 plus R3 give 1500, and R2
            // pays 300, so the balance is 1500 - 300 = 1200; R4 belongs to C2.
            Assert.Equal("5000 0.00 1500.00 300.00 1500.00 1200.00 0.00", Texts(work, figures));
            DataTable ledger = (DataTable)Field<DataGridViewDorvitec>(work, "dataGridViewDorvitec1").DataSource;
            Assert.Equal("R1 批发 应收增加,R2 回款 应收减少,R3 批发 应收增加", string.Join(",", ledger.Rows.Cast<DataRow>().Select(r => r["BillID"] + " " + r["Type"] + " " + r["AccountingName"])));
            Assert.False(Control.IsMnemonic('D', Field<Control>(work, "butPrin").Text)); // Alt+D is the delete button's alone

            Tab(work, "xtraTabPage2");
            Torvoza.Eip.CustomerTreeButtonEdit chooser = Field<Torvoza.Eip.CustomerTreeButtonEdit>(work, "cTreCustomer");
            using (new Dialogs(Dialogs.Click("")))
            {
                // ShowPopup is non-public, so it is invoked by reflection to make the chooser load
                // its list. DeclaredOnly keeps the lookup to the chooser's own type.
                chooser.GetType().GetMethod("ShowPopup", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(chooser, null);
            }
            Assert.Equal("C1,C2", Ids(chooser.SelectProperties.DataSource, "Customer_ID")); // not C3: no data right on it
            chooser.SelectData = Chosen("Customer_ID", "C1", "C2").Tables[0];
            Field<DateEditDorvitec>(work, "dateEditDorvitec2").DateTime = Day(1, 31);
            Assert.Contains("结存成功", Press(work, "butHreceiva"));
            // C1 closes at 1000 - 300 = 700 from R1 and R2. C2's only bill is in February, so C2
            // closes at 0.
            Assert.Equal("C1 2024-01-31 700,C2 2024-01-31 0", Closings("HReceivable"));
            ComboBoxEdit closings = Field<ComboBoxEdit>(work, "cboDtJieChu");
            Assert.Equal("-,01-31", Dates(closings));
            // After saving, the combo holds the blank entry and the new date, with the new date
            // selected.
            Assert.Equal(Day(1, 31), DateTime.Parse(closings.Text));
            // Now 700 is the opening figure and only R3's 500 is current, giving 1200 as both
            // total and balance.
            Assert.Equal("5000 700.00 500.00 0.00 1200.00 1200.00 0.00", Texts(work, figures));
            Assert.Equal("R3", Ids(Field<DataGridViewDorvitec>(work, "dataGridViewDorvitec1").DataSource));

            Tab(work, "xtraTabPage1");
            // Deleting on the first tab removes C1's closing only; C2's row stays and C1's figures
            // return to the unclosed values.
            Assert.Contains("删除成功", Press(work, "butDelete"));
            Assert.Equal("-", Dates(closings));
            Assert.Equal("C2 2024-01-31 0", Closings("HReceivable"));
            Assert.Equal("5000 0.00 1500.00 300.00 1500.00 1200.00 0.00", Texts(work, figures));
            work.MainConsole.Close();
        }

        [Fact]
        public void PayablesScreenShowsTheAccountAndClosesAPeriod()
        {
            // B3 is a return and B5 belongs to P2. B2 carries a ReceiveType, which makes it count
            // in the last figure.
            Fill("", "B1 Pureceipt 01-10 P1 +800 P", "B2 Payments 01-31 P1 -200 P 预付", "B3 Pureturn 02-05 P1 -50 P", "B4 Pureceipt 02-06 P1 +100 P",
                "B5 Pureceipt 01-06 P2 +70 P");
            FormPayable work = Open(c => new FormPayable(c));
            Assert.Equal("本期应付", Field<Control>(work, "lblBQYF").Text);
            ButtonEdit supplier = Field<ButtonEdit>(work, "bteSupply_No");
            // OnValidating is protected on Control, so reflection runs the supplier box's
            // validation without moving focus.
            MethodInfo onValidating = typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance);
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                // An unknown code brings up the message and empties the box.
                Field<TextBox>(supplier, "Box").Text = "ZZ";
                onValidating.Invoke(supplier, new object[] { new CancelEventArgs() });
                Assert.Contains("请输入有效的供应商编号", dialogs.All);
                Assert.Equal("", supplier.Text);
            }
            Field<TextBox>(supplier, "Box").Text = "P1";
            onValidating.Invoke(supplier, new object[] { new CancelEventArgs() });
            Assert.Equal("P1 Sup1", Texts(work, "bteSupply_No", "txtSupply_Abv"));
            string[] figures = { "txtSQYF", "txtBQYF", "txtBQFK", "txtYFHJ", "txtLJYF", "txtYFYE" };
            // 900 is B1 plus B4, and 250 is B2 plus the return B3. 650 is 900 - 250, and 200
            // equals B2's amount.
            Assert.Equal("0.00 900.00 250.00 900.00 650.00 200.00", Texts(work, figures));
            DataTable ledger = (DataTable)Field<DataGridViewDorvitec>(work, "dgPayable").DataSource;
            Assert.Equal("B1 厂家到货,B2 付款,B3 采购退货,B4 厂家到货", string.Join(",", ledger.Rows.Cast<DataRow>().Select(r => r["BillID"] + " " + r["Type"])));
            Assert.False(new[] { "butPrin", "btnPrintDesign" }.Any(b => Control.IsMnemonic('D', Field<Control>(work, b).Text))); // Alt+D only deletes

            Tab(work, "xtraTabPage2");
            GrivColor lists = Field<GrivColor>(work, "grivColor1");
            // Focuses the first row and presses the ">" button; the closing that follows covers P1
            // only.
            lists.gridView1.FocusedRowHandle = 0;
            Dialogs.AllControls(lists).OfType<ButtonDorvitec>().First(b => b.Text == ">").PerformClick();
            Field<DateEditDorvitec>(work, "dateEditDorvitec2").DateTime = Day(1, 31);
            Assert.Contains("结存成功", Press(work, "butHreceiva"));
            // 800 - 200 = 600 from B1 and B2 up to 31 January.
            Assert.Equal("P1 2024-01-31 600", Closings("HPayable"));
            Assert.Equal("-,01-31", Dates(Field<ComboBoxEdit>(work, "cboDtJieChu")));
            // Opening 600, current B4's 100 and return B3's 50, so the total is 700. The last two
            // figures do not change with the closing.
            Assert.Equal("600.00 100.00 50.00 700.00 650.00 200.00", Texts(work, figures));
            Assert.Equal("B3,B4", Ids(Field<DataGridViewDorvitec>(work, "dgPayable").DataSource));
            work.MainConsole.Close();
        }

        [Fact]
        public void PeriodsStartAfterTheClosingDayOrAtTheStartAndClosingsChainReplaceAndDelete()
        {
            // Closings are seeded directly, including C1's 999 on 31 January, which is not what
            // the bills add up to.
            Fill(@"INSERT INTO HReceivable VALUES ('C1', '2024-01-15', 5, 0), ('C1', '2024-01-31', 999, 0), ('C1', '2024-03-31', 7, 0), ('C2', '2024-01-31', 5, 0);
INSERT INTO HPayable VALUES ('P1', '2024-01-31', 600);",
                "R1 WareOut 01-10 C1 +1000 P", "R2 Payment 01-31 C1 -300 P", "R3 WareOut 02-29 C1 +500 P", "R4 WareOut 03-01 C1 +40 P",
                "B1 Pureceipt 01-10 P1 +800 P", "B2 Payments 01-31 P1 -200 P", "B3 Pureceipt 02-29 P1 +100 P", "B4 Pureceipt 03-01 P1 +60 P");
            // Without a closing, R1 and R3 give 1500 and R2 pays 300. R4 falls after the cut-off.
            Assert.Equal("0 1500 300 1500 1200 0", Receivable("", Text(2, 29)));
            // The stored 999 is taken as is, not recomputed: 999 + 500 = 1499.
            Assert.Equal("999 500 0 1499 1499 0", Receivable(Text(1, 31), Text(2, 29)));
            Assert.Equal("R1,R2,R3", Ids(ws.GetCustomerAccountDetail("C1", "", Text(2, 29)).Tables[0]));
            // The detail lists only bills after the given start date, so starting at 1 February
            // leaves R3.
            Assert.Equal("R3", Ids(ws.GetCustomerAccountDetail("C1", Text(2, 1), Text(2, 29)).Tables[0]));
            // 600 from the payables closing plus B3's 100 makes 700.
            Assert.Equal("600 100 0 700 700 0", Row(SupplyAccount.GetHpayableAmount("P1", Day(1, 31), Day(2, 29))));

            // A closing builds on the latest earlier closing (not on a later one) and replaces one of the same day.
            ws.SaveCustomerAccount(Chosen("Customer_ID", "C1"), Text(2, 29));
            ws.SaveCustomerAccount(Chosen("Customer_ID", "C1"), Text(2, 29));
            SupplyAccount.HpayableBalance(Chosen("Supply_no", "P1"), Day(2, 29));
            // The repeated save left one 29 February row, built on 999 from 31 January rather than
            // on 5 or 7.
            Assert.Equal("C1 2024-01-15 5,C1 2024-01-31 999,C1 2024-02-29 1499,C1 2024-03-31 7,C2 2024-01-31 5", Closings("HReceivable"));
            Assert.Equal("P1 2024-01-31 600,P1 2024-02-29 700", Closings("HPayable"));

            ws.DeleteCustomerAccount("C1", Text(1, 31));
            SupplyAccount.DeleteHpayableBalance("P1", Day(2, 29));
            // The remaining dates come back ascending as yyyy-MM-dd strings.
            Assert.Equal(new[] { "2024-01-15", "2024-02-29", "2024-03-31" }, ws.GetCustomerHReceivableDate("C1"));
            Assert.Equal("C2 2024-01-31 5", Closings("HReceivable WHERE Customer_ID = 'C2'"));
            Assert.Equal("P1 2024-01-31 600", Closings("HPayable"));
        }

        [Fact]
        public void PostedBillsCountAndInModeTwoOnlyBookedOnesAlsoForDepositAndPrepaymentBalances()
        {
            Fill("INSERT INTO HReceivable VALUES ('C1', '2024-01-08', 0, 0);",
                "R1 WareOut 01-10 C1 +1000 PJ", "R2 WareOut 01-11 C1 +200 P", "R3 WareOut 01-12 C1 +50 -", "D1 Payment 01-05 C1 -300 PJ 订金",
                "D2 Payment 01-06 C1 -30 P 订金", "D3 Payment 01-07 C1 -9 - 订金", "D4 Payment 02-10 C1 -100 PJ 订金",
                "E1 Payments 01-05 P1 -200 PJ 预付", "E2 Payments 01-06 P1 -20 P 预付", "E3 Payments 02-10 P1 -80 PJ 预付", "E4 Payments 01-07 P1 -9 - 预付");
            // The deposit balance counts the deposits up to the cut-off, also those before the period.
            Assert.Equal("0 1200 0 1200 1200 330", Receivable(Text(1, 8), Text(1, 31)));
            Assert.Equal("R1,R2", Ids(ws.GetCustomerAccountDetail("C1", Text(1, 9), Text(1, 31)).Tables[0]));
            // E1 plus E2 make 220. E3 falls after the date and E4 is unposted; by 10 February E3
            // adds 80.
            Assert.Equal(220m, SupplyAccount.GetPrePayBalance("P1", Day(1, 31)));
            Assert.Equal(300m, SupplyAccount.GetPrePayBalance("P1", Day(2, 10)));

            Database.Execute("INSERT INTO atuserpara VALUES ('BusinessBillCalcMode', '2')");
            // In mode 2 only booked bills count: R1's 1000, D1's 300 and E1's 200.
            Assert.Equal("0 1000 0 1000 1000 300", Receivable(Text(1, 8), Text(1, 31)));
            Assert.Equal("R1", Ids(ws.GetCustomerAccountDetail("C1", Text(1, 9), Text(1, 31)).Tables[0]));
            Assert.Equal(200m, SupplyAccount.GetPrePayBalance("P1", Day(1, 31)));
            ws.SaveCustomerAccount(Chosen("Customer_ID", "C1"), Text(1, 31));
            // The saved closing stores the same mode 2 deposit balance of 300.
            Assert.Equal(300m, Convert.ToDecimal(Database.Scalar("SELECT DjAmount FROM HReceivable WHERE JieCunDate = '2024-01-31'")));
        }

        [Fact]
        public void UnpostedOrInModeTwoUnbookedBillsOrAFailedSaveStopTheClosing()
        {
            // Within C1's period up to 31 January only U1 is unposted. U2 is later, and U3 belongs
            // to C2, which is not chosen.
            Fill("", "U1 WareOut 01-20 C1 +100 -", "U2 WareOut 02-10 C1 +5 -", "U3 WareOut 01-05 C2 +7 -");
            FormHreceivable work = Open(c => new FormHreceivable(c));
            Tab(work, "xtraTabPage2");
            Field<Torvoza.Eip.CustomerTreeButtonEdit>(work, "cTreCustomer").SelectData = Chosen("Customer_ID", "C1").Tables[0];
            Field<DateEditDorvitec>(work, "dateEditDorvitec2").DateTime = Day(1, 31);
            string listed = "";
            // Records the IDs in the dialog's first grid, then closes the dialog so that Press can
            // return.
            Action<Form> view = f =>
            {
                listed = Ids(Dialogs.AllControls(f).OfType<DataGridView>().First().DataSource);
                f.Close();
            };
            Assert.Contains("没有审核的单据列表", Press(work, "butHreceiva", view));
            Assert.Equal("U1", listed);
            // Posting U1 without booking it moves the failure to the mode 2 check.
            Database.Execute("UPDATE Bill SET Posted = 1 WHERE BillID = 'U1'; INSERT INTO atuserpara VALUES ('BusinessBillCalcMode', '2');");
            listed = "";
            Assert.Contains("没有记帐的单据列表", Press(work, "butHreceiva", view));
            Assert.Equal("U1", listed);
            // Neither refusal wrote a closing.
            Assert.Equal("", Closings("HReceivable"));
            Database.Execute("UPDATE Bill SET JiZhang = 1 WHERE BillID = 'U1'");
            // The trigger makes every insert into HReceivable fail, so the save itself errors; its
            // error text shows and the success message does not.
            Database.Execute("CREATE TRIGGER Refuse BEFORE INSERT ON HReceivable BEGIN SELECT RAISE(ABORT, 'closing refused'); END");
            string failed = Press(work, "butHreceiva");
            Assert.Contains("closing refused", failed);
            Assert.DoesNotContain("结存成功", failed);
            Database.Execute("DROP TRIGGER Refuse");
            Assert.Contains("结存成功", Press(work, "butHreceiva"));
            // With the trigger gone, C1 closes at U1's 100 alone.
            Assert.Equal("C1 2024-01-31 100", Closings("HReceivable"));
            work.MainConsole.Close();
        }
    }
}
