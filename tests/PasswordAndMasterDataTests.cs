/*
 * Exercises the password-change form and the customer and warehouse lookups against a freshly
 * seeded test database. The password tests fill the form through OpenPasswordForm and click OK
 * while a Dialogs scope answers and records every message box. They then read the stored password
 * back with Password(). The lookup test builds filter sets with Filter and compares the returned
 * IDs with Ids, sorted so that row order does not matter.
 */
using System;
using System.Data;
using System.Linq;
using Dorvitec.Common;
using Dorvitec.Windows;
using Torvoza.Fgs.Agent;
using Xunit;

namespace Dorvitec.FgsForms.Tests
{
    public class PasswordAndMasterDataTests
    {
        /// <summary>
        /// Creates the form for user admin, shows it, then sets the three boxes by control name;
        /// the caller must dispose the returned form.
        /// </summary>
        private static FormUpdatePassword OpenPasswordForm(string oldPassword, string newPassword, string confirm)
        {
            FormUpdatePassword form = new FormUpdatePassword("admin");
            form.Show();
            Screen.Get<TextBoxDorvitec>(form, "txtOldPassword").Text = oldPassword;
            Screen.Get<TextBoxDorvitec>(form, "txtNewPassword").Text = newPassword;
            Screen.Get<TextBoxDorvitec>(form, "txtConfirmNewPassword").Text = confirm;
            return form;
        }

        private static string Password()
        {
            // Reads admin's password straight from the table, so the tests check what was saved,
            // not what the form shows; "Right" is quoted because RIGHT is an SQL keyword.
            return (string)Database.Scalar("SELECT Password FROM \"Right\" WHERE UserNo = 'admin'");
        }

        [Fact]
        public void ChangedPasswordIsSavedAndTheProgramRestarts()
        {
            // No extra rows are seeded, so admin starts with password 123, which both tests rely
            // on.
            TestDb.Fresh("");
            FormUpdatePassword form = OpenPasswordForm("123", "abc", "abc");
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
            {
                // In the test runner's app domain Application.Restart() cannot restart and says so.
                Assert.Throws<NotSupportedException>(() => Screen.Get<ButtonDorvitec>(form, "btnOK").PerformClick());
                Assert.Contains("密码修改成功,需要重新登录！", dialogs.All);
            }
            // The new password is already stored even though the click ended in an exception, so
            // the save happens before the restart attempt.
            Assert.Equal("abc", Password());
            form.Dispose();
        }

        [Fact]
        public void WrongOldOrDifferingNewPasswordChangesNothing()
        {
            TestDb.Fresh("");
            // Each entry holds old password, new password, confirmation and expected message: the
            // first has a wrong old password, the second a confirmation that differs.
            foreach (string[] entry in new[] { new[] { "999", "abc", "abc", "用户密码错误!" }, new[] { "123", "abc", "abd", "新密码不一致!" } })
            {
                FormUpdatePassword form = OpenPasswordForm(entry[0], entry[1], entry[2]);
                using (Dialogs dialogs = new Dialogs(Dialogs.Click("")))
                {
                    Screen.Get<ButtonDorvitec>(form, "btnOK").PerformClick();
                    Assert.Contains(entry[3], dialogs.All);
                }
                form.Dispose();
            }
            // Checked once after both attempts: neither changed the stored 123.
            Assert.Equal("123", Password());
        }

        /// <summary>
        /// Takes alternating filter names and values, so the argument count must be even; an odd
        /// count makes idAndData[i + 1] throw IndexOutOfRangeException.
        /// </summary>
        private static DataSet Filter(params object[] idAndData)
        {
            DataSet ds = Utility.GetFilterDataSet();
            for (int i = 0; i < idAndData.Length; i += 2)
            {
                Utility.AddFilter((string)idAndData[i], idAndData[i + 1], ds.Tables[0]);
            }
            return ds;
        }

        private static string Ids(DataTable table, string column)
        {
            // Sorting as strings makes the result independent of the order Find returns rows in;
            // an empty table gives "".
            return string.Join(",", table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(id => id));
        }

        [Fact]
        public void FindKeepsTheUsersRightsEditRightsOpenAndAgentRecords()
        {
            // C3 and W3 are shut out, C4 and W4 are agents, admin's rights on C2 and W2 are not
            // editable, and clerk holds a right only on C1.
            TestDb.Fresh(@"
INSERT INTO Customer (Customer_ID, Abbrev, Customer_na, Shutout, IsAgent) VALUES
 ('C1', 'S1', 'Shop 1', 0, 0), ('C2', 'S2', 'Shop 2', 0, 0), ('C3', 'S3', 'Shop 3', 1, 0), ('C4', 'S4', 'Shop 4', 0, 1);
INSERT INTO Warehouse (Warehouse_No, Warehouse_Na, Region, Shutout, IsAgent) VALUES
 ('W1', 'WH 1', 'North', 0, 0), ('W2', 'WH 2', 'North', 0, 0), ('W3', 'WH 3', 'South', 1, 0), ('W4', 'WH 4', 'South', 0, 1);
INSERT INTO UserDataRight (UserNo, ObjectID, IsEditRight) VALUES
 ('admin', 'C1', 1), ('admin', 'C2', 0), ('admin', 'C3', 1), ('admin', 'C4', 1),
 ('admin', 'W1', 1), ('admin', 'W2', 0), ('admin', 'W3', 1), ('admin', 'W4', 1), ('clerk', 'C1', 1);");

            // The user key is spelled __Userno, __userno and __UserNo across these calls, so the
            // expected results need it matched regardless of case.
            Assert.Equal("C1,C2,C3,C4", Ids(Customer.Find(Filter("__Userno", "admin")), "Customer_ID"));
            Assert.Equal("C1", Ids(Customer.Find(Filter("__userno", "clerk")), "Customer_ID"));
            Assert.Equal("C1,C2", Ids(Customer.Find(Filter("__UserNo", "admin", "IsAgent", "0", "Shutout", "0")), "Customer_ID"));
            // IsEditRight 1 drops C2, leaving C1 as the only open, non-agent customer admin may
            // edit.
            Assert.Equal("C1", Ids(Customer.Find(Filter("__Userno", "admin", "IsAgent", "0", "IsEditRight", "1", "Shutout", "0")), "Customer_ID"));
            // NotCheckRight 1 lifts the data-right check, so clerk gets agent C4 although clerk's
            // only right is on C1.
            Assert.Equal("C4", Ids(Customer.Find(Filter("__Userno", "clerk", "NotCheckRight", "1", "IsAgent", "1", "Shutout", "0")), "Customer_ID"));

            Assert.Equal("W1", Ids(Warehouse.Find(Filter("__UserNo", "admin", "IsAgent", "0", "IsEditRight", "1", "Shutout", "0")), "Warehouse_No"));
            Assert.Equal("W4", Ids(Warehouse.Find(Filter("__UserNo", "admin", "IsAgent", "1", "IsEditRight", "1", "Shutout", "0")), "Warehouse_No"));
            // Clerk has no warehouse right at all, so nothing is found.
            Assert.Equal("", Ids(Warehouse.Find(Filter("__UserNo", "clerk", "Shutout", "0")), "Warehouse_No"));
        }
    }
}
