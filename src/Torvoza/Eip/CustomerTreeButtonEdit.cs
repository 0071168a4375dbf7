using System.Collections.Generic;
using System.Data;
using System.Linq;
using Torvoza.Controls;

namespace Torvoza.Eip
{
    /// <summary>
    /// Picks several customers: the button lists the customers Torvoza.Fgs.Agent.Customer.Find returns for
    /// DsAppendFilter and the signed-in user (the user's data rights unless the filter says NotCheckRight=1)
    /// with a tick each; SelectData holds the ticked ones (Customer_ID, Abbrev) and the box
    /// shows their IDs.
    /// </summary>
    public class CustomerTreeButtonEdit : ButtonEditCheckedMultiSelect
    {
        private DataTable selectData;

        public CustomerTreeButtonEdit()
        {
            Caption = "选择客户";
        }

        /// <summary>The filter rows handed to Customer.Find.</summary>
        public DataSet DsAppendFilter { get; set; }

        public bool IsByCustomerGroup { get; set; }

        /// <summary>The chosen customers (Customer_ID, Abbrev).</summary>
        public DataTable SelectData
        {
            get { return selectData; }
            set
            {
                selectData = value;
                EditValue = value == null ? "" : string.Join(",", value.Rows.Cast<DataRow>().Select(r => r["Customer_ID"].ToString()));
            }
        }

        /// <summary>
        /// The screen makes the box read-only so that only the list sets it: the text cannot be typed,
        /// while the button still opens the list.
        /// </summary>
        protected override void ApplyProperties()
        {
            if (Properties.ReadOnly)
            {
                Properties.ReadOnly = false;
                Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                return;
            }
            base.ApplyProperties();
        }

        protected override void ShowPopup()
        {
            DataSet filter = (DsAppendFilter ?? BusinessCommon.GetFilterDataSet()).Copy();
            Dorvitec.Common.Utility.AddFilter("__UserNo", Dorvitec.Generic.GlobalDorvitec.StaticUserID, filter.Tables[0]);
            DataTable customers = Torvoza.Fgs.Agent.Customer.Find(filter);
            HashSet<string> chosen = new HashSet<string>(selectData == null ? new string[0] : selectData.Rows.Cast<DataRow>().Select(r => r["Customer_ID"].ToString()));
            SelectProperties.DataSource = customers;
            foreach (DataRow row in customers.Rows)
            {
                row[SelectProperties.SelColName] = chosen.Contains(row["Customer_ID"].ToString());
            }
            SelectProperties.DataSourceCaptions = new Dictionary<string, string> { { "Customer_ID", "客户编号" }, { "Abbrev", "客户简称" }, { "Customer_na", "客户名称" } };
            SelectProperties.VisibleColumns = new List<string> { SelectProperties.SelColName, "Customer_ID", "Abbrev", "Customer_na" };
            SelectProperties.DisplayFieldName = "Customer_ID";
            base.ShowPopup();
            selectData = new DataView(customers, "[" + SelectProperties.SelColName + "] = true", "", DataViewRowState.CurrentRows).ToTable("Customer", false, "Customer_ID", "Abbrev");
        }
    }
}
