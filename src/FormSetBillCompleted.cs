/*
 * Lets a user choose a bill type, a status, an order code and a date range, load matching bills
 * into the grid, tick their Flag cells and save the table back. Load fills the date editors and
 * the bill-type list; the query button calls GetData, which builds a condition set with
 * GetCondition, binds the returned table and calls GridSetting. The grid's DataSource table is the
 * shared state: select-all writes into it, OK reads it, and changing the bill type clears it.
 * Whether Flag can be edited depends on a rights check against the selected type's ModuleID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Torvoza.Eip;
using Torvoza.Fgs.Agent;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Windows;
namespace Dorvitec.FgsForms
{
    public partial class FormSetBillCompleted : FormDialogDorvitec
    {
        public FormSetBillCompleted()
        {
            InitializeComponent();
        }
        #region Function

        /// <summary>
        /// Must run after gvMain.PopulateColumns, because it finds columns by field name. BillID,
        /// BillDate, Manual_ID and Flag are captioned without a null check, unlike the optional
        /// columns below, so every loaded table is expected to contain them.
        /// </summary>
        private void GridSetting()
        {

            gvMain.Columns["BillID"].Caption = "单号";
            gvMain.Columns["BillDate"].Caption = "单据日期";
            gvMain.Columns["Manual_ID"].Caption = "手工单号";
            gvMain.Columns["Flag"].Caption = "完成";

            if (gvMain.Columns["Customer_ID"] != null)
            {
                gvMain.Columns["Customer_ID"].Caption = "店铺编号";
            }
            if (gvMain.Columns["CustomerAbbrev"] != null)
            {
                gvMain.Columns["CustomerAbbrev"].Caption = "店铺简称";
            }
            if (gvMain.Columns["Warehouse_No"] != null)
            {
                gvMain.Columns["Warehouse_No"].Caption = "仓库编号";
            }
            if (gvMain.Columns["Warehouse_Na"] != null)
            {
                gvMain.Columns["Warehouse_Na"].Caption = "仓库名称";
            }

            if (gvMain.Columns["FrmCustomer_ID"] != null)
            {
                gvMain.Columns["FrmCustomer_ID"].Caption = "调出店铺编号";
            }
            if (gvMain.Columns["FrmCustomerAbbrev"] != null)
            {
                gvMain.Columns["FrmCustomerAbbrev"].Caption = "调出店铺简称";
            }
            if (gvMain.Columns["ToCustomer_ID"] != null)
            {
                gvMain.Columns["ToCustomer_ID"].Caption = "调入店铺编号";
            }
            if (gvMain.Columns["ToCustomerAbbrev"] != null)
            {
                gvMain.Columns["ToCustomerAbbrev"].Caption = "调入店铺简称";
            }
            if (gvMain.Columns["FrmWarehouse_No"] != null)
            {
                gvMain.Columns["FrmWarehouse_No"].Caption = "调出仓库编号";
            }
            if (gvMain.Columns["FrmWarehouse_Na"] != null)
            {
                gvMain.Columns["FrmWarehouse_Na"].Caption = "调出仓库名称";
            }
            if (gvMain.Columns["ToWarehouse_No"] != null)
            {
                gvMain.Columns["ToWarehouse_No"].Caption = "调入仓库编号";
            }
            if (gvMain.Columns["ToWarehouse_Na"] != null)
            {
                gvMain.Columns["ToWarehouse_Na"].Caption = "调入仓库名称";
            }
            if (gvMain.Columns["Supply_No"] != null)
            {
                gvMain.Columns["Supply_No"].Caption = "供应商编号";
            }
            if (gvMain.Columns["Supply_Abv"] != null)
            {
                gvMain.Columns["Supply_Abv"].Caption = "供应商简称";
            }
            gvMain.BestFitColumns();
            // The whole view is made editable here, and the loop below then locks each column
            // except Flag, which stays editable only when the rights check passes.
            gvMain.OptionsBehavior.Editable = true;

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gvMain.Columns)
            {
                if (col.FieldName == "Flag")
                {
                    // The rights check uses the ModuleID column of the selected lookup row, not
                    // its BillType value. For example, "purchase" is checked as "WPurchase".
                    if (AccessRightManager.IsHaveRightByUIModule(lookUpEditDorvitec1.GetColumnValue("ModuleID").ToString()))
                    {
                        col.OptionsColumn.AllowEdit = true;
                        gvMain.OptionsSelection.EnableAppearanceFocusedCell = true;
                    }
                    else
                    {
                        col.OptionsColumn.AllowEdit = false;
                        col.AppearanceCell.BackColor = Color.Azure;
                        gvMain.OptionsSelection.EnableAppearanceFocusedCell = false;
                    }
                }
                else
                {
                    col.OptionsColumn.AllowEdit = false;
                    col.AppearanceCell.BackColor = Color.Azure;
                }
            }

        }
        #endregion
        #region Event

        private void FormSetBillCompleted_Load(object sender, EventArgs e)
        {
            // The range defaults to the month ending today. On 15 March the start is 15 February;
            // on 31 March, AddMonths clamps the start to the last day of February.
            dateEnd.DateTime = DateTime.Now.Date;
            dateBegin.DateTime = dateEnd.DateTime.AddMonths(-1).Date;
            InitBillType();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // DataSource is the table bound by GetData, or null after the bill type changes, so
            // both cases lead to the "没有记录" message.
            DataTable dt = (DataTable)dgMain.DataSource;
            if (dt == null || gvMain.RowCount==0)
            {
                Utility.ShowMessage("没有记录", "");
                return;
            }
            // A bool formats as "True", so the filter reads Flag = 'True'. It only confirms that
            // at least one row is ticked; the whole table, including unticked rows, is what gets
            // passed on below.
            DataRow[] rows = dt.Select(string.Format("Flag = '{0}'", true));

            if (rows.Length == 0)
            {
                Utility.ShowMessage("无修改项", "");
                return;
            }

            // EditValue is the BillType column of the selected row, because that column is the
            // lookup's ValueMember.
            BillFinish.SetFinishFlag(GenericObject.ConvertToString(lookUpEditDorvitec1.EditValue), dt, -1);

            Utility.ShowMessage("保存成功", "");
            Close();
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dgMain.DataSource;
            // Only a user who may edit Flag (GridSetting unlocks the column) ticks the rows.
            if (GenericObject.IsHasRow(dt) && gvMain.Columns["Flag"].OptionsColumn.AllowEdit)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Each row receives the check box's current state, so clearing the box also
                    // unticks every row.
                    row["Flag"] = chkSelectAll.Checked;
                }
            }
        }
        #endregion
        /// <summary>
        /// Builds the fixed bill-type list. BillType is the value passed to BillFinish, Desc is the
        /// only visible text, and ModuleID feeds the rights check in GridSetting. Most rows repeat
        /// BillType as ModuleID, but prereceipt, purchase and PuRenotice map to different module
        /// IDs.
        /// </summary>
        private void InitBillType()
        {
            DataTable dataSource = new DataTable();
            dataSource.Columns.Add("BillType", typeof(string));
            dataSource.Columns.Add("Desc", typeof(string));
            dataSource.Columns.Add("ModuleID", typeof(string));
            dataSource.Rows.Add("ReNewOrder", "订货单", "ReNewOrder");
            dataSource.Rows.Add("Wsorting", "配货单", "Wsorting");
            dataSource.Rows.Add("Apply", "申请单", "Apply");
            dataSource.Rows.Add("ApplyOut", "调出通知单", "ApplyOut");
            dataSource.Rows.Add("ShopApplyOut", "店铺调出通知单", "ShopApplyOut");
            dataSource.Rows.Add("ShopReturnBySupply", "店铺采购退货单", "ShopReturnBySupply");
            dataSource.Rows.Add("Renotice", "店铺退货通知单", "Renotice");
            dataSource.Rows.Add("CShopRtn", "店铺退货单", "CShopRtn");
            dataSource.Rows.Add("CMoveOut", "店铺调出单", "CMoveOut");
            dataSource.Rows.Add("Wout", "仓库出货单", "Wout");
            dataSource.Rows.Add("WMoveOut", "仓库调出单", "WMoveOut");

            dataSource.Rows.Add("wms_shelfupadvice", "上架建议单", "wms_shelfupadvice");
            dataSource.Rows.Add("wms_shelfdownadvice", "下架建议单", "wms_shelfdownadvice");
            dataSource.Rows.Add("prereceipt", "预收货", "WMS_PreReceipt");
            dataSource.Rows.Add("purchase", "采购单", "WPurchase");
            dataSource.Rows.Add("PuRenotice", "采购退货通知单", "WarePuRenotice");
            dataSource.Rows.Add("Arrival", "厂家到货通知单", "Arrival");
            lookUpEditDorvitec1.Properties.DataSource = dataSource;
            // PopulateColumns creates one lookup column per table column; hiding two of them
            // leaves only Desc in the drop-down.
            lookUpEditDorvitec1.Properties.PopulateColumns();
            lookUpEditDorvitec1.Properties.Columns["BillType"].Visible = false;
            lookUpEditDorvitec1.Properties.Columns["ModuleID"].Visible = false;
            // Selects the first row, ReNewOrder, so EditValue and the ModuleID used by GridSetting
            // are never empty at start-up.
            lookUpEditDorvitec1.ItemIndex = 0;
        }
        /// <summary>
        /// 按查询条件获取数据
        /// </summary>
        private void GetData()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataSet condition = GetCondition();
                // The radio group index is passed unchanged: 0 is 未完成, 1 is 完成 and 2 is 全部, in the
                // order the designer adds the items.
                DataTable dt = BillFinish.GetUnfinishedBill(GenericObject.ConvertToString(lookUpEditDorvitec1.EditValue), rdgCompleted.SelectedIndex, GlobalDorvitec.StaticUserID, condition);
                dgMain.DataSource = dt;
                // Columns are rebuilt from the new table so that GridSetting can find them by name
                // and reapply captions and locks on each query.
                gvMain.PopulateColumns();
                GridSetting();
            }
            finally
            {
                // In the finally block, so the wait cursor is restored even when the query throws.
                this.Cursor = Cursors.Default;
            }
        }

        private void lookUpEditDorvitec1_EditValueChanged(object sender, EventArgs e)
        {
            // Choosing another bill type resets the status filter to its first item, "未完成", and
            // clears the rows of the previous type, because OK saves the grid under the chosen
            // type. The grid is not reloaded until the query button is pressed.
            rdgCompleted.SelectedIndex = 0;
            dgMain.DataSource = null;
        }

        private void rdgCompleted_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 查询按钮
        /// </summary>
        private void btn_Query_Click(object sender, EventArgs e)
        {
            GetData();
            
        }
        /// <summary>
        /// 添加查询条件
        /// </summary>
        private DataSet GetCondition()
        {
            // The conditions travel as a DataSet of named single-row tables (ORDERCODE, BEGINDATE,
            // ENDDATE), each holding an ID tag and a value.
            DataSet ds = new DataSet();
           
            // An order code is added only when the trimmed text is non-empty, so blank or
            // whitespace input sends no ORDERCODE table.
            if (!string.IsNullOrEmpty(txt_OrderCode.Text.Trim()))
            {
                DataTable ORDERCODE = new DataTable("ORDERCODE");
                ORDERCODE.Columns.Add("ID");
                ORDERCODE.Columns.Add("CODE");
                ORDERCODE.Rows.Add(new object[] { "orderCoder", txt_OrderCode.Text.Trim() });
                ds.Tables.Add(ORDERCODE);
            }
            // DateTime.ToString never returns an empty string, so BEGINDATE and, below, ENDDATE
            // are always included, formatted with the current culture.
            if (!string.IsNullOrEmpty(dateBegin.DateTime.ToString().Trim()))
            {
                DataTable BEGINDATE = new DataTable("BEGINDATE");
                BEGINDATE.Columns.Add("ID");
                BEGINDATE.Columns.Add("Time");
                BEGINDATE.Rows.Add(new object[] { "begin", dateBegin.DateTime.ToString() });
                ds.Tables.Add(BEGINDATE);
            }
            if (!string.IsNullOrEmpty(dateEnd.DateTime.ToString().Trim()))
            {
                DataTable ENDDATE = new DataTable("ENDDATE");
                ENDDATE.Columns.Add("ID");
                ENDDATE.Columns.Add("Time");
                ENDDATE.Rows.Add(new object[] { "end", dateEnd.DateTime.ToString().Trim() });
                ds.Tables.Add(ENDDATE);
            }
            return ds;
        }
    }
}
