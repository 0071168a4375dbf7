using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorvitec.Generic;
using Dorvitec.Windows;
using Torvoza.Fgs.Agent;
using Xunit;

namespace Dorvitec.FgsForms.Tests
{
    public class ReceivablesPayablesTests
    {
        private const string Parties = @"
INSERT INTO Customer (Customer_ID, Abbrev, Customer_na, Credit) VALUES ('C1', 'S1', 'Shop 1', 5000), ('C2', 'S2', 'Shop 2', 0);
INSERT INTO UserDataRight (UserNo, ObjectID, IsEditRight) VALUES ('admin', 'C1', 1), ('admin', 'C2', 1);
INSERT INTO UserModuleRight (UserNo, ModuleID, RightID) VALUES ('admin', 'Ysk', 'DeleteRec');
INSERT INTO Supply (Supply_No, Supply_Abv, Supply_Na) VALUES ('P1', 'Sup1', 'Supplier 1'), ('P2', 'Sup2', 'Supplier 2');
INSERT INTO Bill (BillID, BillType, BillDate, Customer_ID, Supply_No, Quantity, Amount, AccountingType, ReceiveType, Posted, JiZhang) VALUES ";

        private static readonly DateTime Jan31 = new DateTime(2024, 1, 31);
        private readonly WebServiceDorvitecWarehouse ws = new WebServiceDorvitecWarehouse();

        private static T F<T>(object owner, string field)
        {
            return Screen.Get<T>(owner, field);
        }

        private static string Texts(object form, params string[] fields)
        {
            return string.Join(" ", fields.Select(f => F<Control>(form, f).Text));
        }

        private static string Ids(object table, string column = "BillID")
        {
            return string.Join(",", ((DataTable)table).Rows.Cast<DataRow>().Select(r => r[column].ToString()));
        }

        private static string Dates(DevExpress.XtraEditors.ComboBoxEdit box)
        {
            return string.Join(",", box.Properties.Items.Cast<object>().Select(i => i.ToString() == "" ? "-" : DateTime.Parse(i.ToString()).ToString("MM-dd")));
        }

        private static T Open<T>(Func<MainConsole, T> create) where T : AreaWorkBase
        {
            MainConsole console = new MainConsole(GlobalDorvitec.GlobalDorvitecObject, new WebServiceDorvitecGeneric());
            T work = create(console);
            Dorvitec.Common.Utility.OpenWin(console, work, null);
            return work;
        }

        private static DataTable Chosen(params string[] customers)
        {
            DataTable table = new DataTable("Customer");
            table.Columns.Add("Customer_ID");
            table.Columns.Add("Abbrev");
            foreach (string id in customers)
            {
                table.Rows.Add(id, "");
            }
            return table;
        }

        [Fact]
        public void ReceivablesScreenShowsTheAccountClosesAPeriodAndDeletesIt()
        {
            TestDb.Fresh(Parties + @"('R1', 'WareOut', '2024-01-10', 'C1', '', 10, 1000, 1, '', 1, 0), ('R2', 'Payment', '2024-01-31', 'C1', '', 0, 300, -1, '', 1, 0),
 ('R3', 'WareOut', '2024-02-05', 'C1', '', 5, 500, 1, '', 1, 0), ('R4', 'WareOut', '2024-02-05', 'C2', '', 5, 90, 1, '', 1, 0);");
            FormHreceivable work = Open(c => new FormHreceivable(c));
            ButtonEditDorvitec shop = F<ButtonEditDorvitec>(work, "btnAcceptShop");
            shop.Text = "C1";
            Screen.Call(work, "btnAcceptShop_KeyDown", shop, new KeyEventArgs(Keys.Return));
            Assert.Equal("C1/S1", shop.Text);
            string[] figures = { "textBoxDorvitec7", "txtUpAmount", "txtCurrentAmount", "txtPayment", "txtSumAmount", "txtYsAmount", "txtDjAmount" };
            Assert.Equal("5000 0.00 1500.00 300.00 1500.00 1200.00 0.00", Texts(work, figures));
            DataTable ledger = (DataTable)F<DataGridViewDorvitec>(work, "dataGridViewDorvitec1").DataSource;
            Assert.Equal("R1,R2,R3", Ids(ledger));
            Assert.Equal("批发 应收增加,回款 应收减少", string.Join(",", ledger.Rows.Cast<DataRow>().Take(2).Select(r => r["Type"] + " " + r["AccountingName"])));

            F<TabControlDorvitec>(work, "tabControlDorvitec1").SelectedTabPage = F<DevExpress.XtraTab.XtraTabPage>(work, "xtraTabPage2");
            F<Torvoza.Eip.CustomerTreeButtonEdit>(work, "cTreCustomer").SelectData = Chosen("C1", "C2");
            F<DateEditDorvitec>(work, "dateEditDorvitec2").DateTime = Jan31;
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                F<ButtonDorvitec>(work, "butHreceiva").PerformClick();
                Assert.Contains("结存成功", dialogs.All);
            }
            Assert.Equal("C1 2024-01-31 700,C2 2024-01-31 0", string.Join(",", Database.Query("SELECT * FROM HReceivable ORDER BY Customer_ID").Rows
                .Cast<DataRow>().Select(r => r["Customer_ID"] + " " + r["JieCunDate"] + " " + Convert.ToDecimal(r["YsAmount"]))));
            DevExpress.XtraEditors.ComboBoxEdit closings = F<DevExpress.XtraEditors.ComboBoxEdit>(work, "cboDtJieChu");
            Assert.Equal("-,01-31", Dates(closings));
            Assert.Equal(Jan31, DateTime.Parse(closings.Text));
            Assert.Equal("5000 700.00 500.00 0.00 1200.00 1200.00 0.00", Texts(work, figures));
            Assert.Equal("R3", Ids(F<DataGridViewDorvitec>(work, "dataGridViewDorvitec1").DataSource));

            F<TabControlDorvitec>(work, "tabControlDorvitec1").SelectedTabPage = F<DevExpress.XtraTab.XtraTabPage>(work, "xtraTabPage1");
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                F<ButtonDorvitec>(work, "butDelete").PerformClick();
                Assert.Contains("删除成功", dialogs.All);
            }
            Assert.Equal("-", Dates(closings));
            Assert.Equal("C2", Ids(Database.Query("SELECT Customer_ID FROM HReceivable"), "Customer_ID"));
            Assert.Equal("5000 0.00 1500.00 300.00 1500.00 1200.00 0.00", Texts(work, figures));
            work.MainConsole.Close();
        }

        [Fact]
        public void PayablesScreenShowsTheAccountAndClosesAPeriod()
        {
            TestDb.Fresh(Parties + @"('B1', 'Pureceipt', '2024-01-10', '', 'P1', 10, 800, 1, '', 1, 0), ('B2', 'Payments', '2024-01-31', '', 'P1', 0, 200, -1, '预付', 1, 0),
 ('B3', 'Pureturn', '2024-02-05', '', 'P1', 1, 50, -1, '', 1, 0), ('B4', 'Pureceipt', '2024-02-06', '', 'P1', 1, 100, 1, '', 1, 0), ('B5', 'Pureceipt', '2024-01-06', '', 'P2', 1, 70, 1, '', 1, 0);");
            FormPayable work = Open(c => new FormPayable(c));
            Assert.Equal("本期应付", F<Control>(work, "lblBQYF").Text);
            DevExpress.XtraEditors.ButtonEdit supplier = F<DevExpress.XtraEditors.ButtonEdit>(work, "bteSupply_No");
            TextBox box = F<TextBox>(supplier, "Box");
            MethodInfo leave = typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance);
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                box.Text = "ZZ";
                leave.Invoke(supplier, new object[] { new CancelEventArgs() });
                Assert.Contains("请输入有效的供应商编号", dialogs.All);
                Assert.Equal("", supplier.Text);
            }
            box.Text = "p1";
            leave.Invoke(supplier, new object[] { new CancelEventArgs() });
            Assert.Equal("P1 Sup1", Texts(work, "bteSupply_No", "txtSupply_Abv"));
            string[] figures = { "txtSQYF", "txtBQYF", "txtBQFK", "txtYFHJ", "txtLJYF", "txtYFYE" };
            Assert.Equal("0.00 900.00 250.00 900.00 650.00 200", Texts(work, figures));
            Assert.Equal("B1,B2,B3,B4", Ids(F<DataGridViewDorvitec>(work, "dgPayable").DataSource));

            F<TabControlDorvitec>(work, "tabControlDorvitec1").SelectedTabPage = F<DevExpress.XtraTab.XtraTabPage>(work, "xtraTabPage2");
            GrivColor lists = F<GrivColor>(work, "grivColor1");
            lists.gridView1.FocusedRowHandle = 0;
            Dialogs.AllControls(lists).OfType<ButtonDorvitec>().First(b => b.Text == ">").PerformClick();
            Assert.Equal("P1", Ids(lists.gridControl2.DataSource, "Supply_no"));
            F<DateEditDorvitec>(work, "dateEditDorvitec2").DateTime = Jan31;
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                F<ButtonDorvitec>(work, "butHreceiva").PerformClick();
                Assert.Contains("结存成功", dialogs.All);
            }
            Assert.Equal("P1 2024-01-31 600", string.Join(",", Database.Query("SELECT * FROM HPayable").Rows
                .Cast<DataRow>().Select(r => r["Supply_No"] + " " + r["JieCunDate"] + " " + Convert.ToDecimal(r["YFAmount"]))));
            Assert.Equal("-,01-31", Dates(F<DevExpress.XtraEditors.ComboBoxEdit>(work, "cboDtJieChu")));
            Assert.Equal("600.00 100.00 50.00 700.00 650.00 200", Texts(work, figures));
            work.MainConsole.Close();
        }
    }
}
