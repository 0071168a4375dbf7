/*
 * Lists unpost applications, lets the user tick some and unposts them one at a time. Load reads
 * the FindPostedDays option into optionDays, sets the default date range and fills both filter
 * combos. Inquire sends applier, bill type, date bounds and user ID to
 * UnPost.SelectUnPostApplyList, then binds the result with an extra Select column in front. Select
 * All and UnPost both work on that bound table, so they do nothing useful until a query has run.
 * optionDays is shared by loading, querying and checking the From date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Windows;
using Torvoza.Eip;
using Torvoza.Fgs.Agent;

namespace Dorvitec.FgsForms
{
    public partial class FormUnPost : FormDialogDorvitec
    {
        /// <summary>
        /// Set once in FormUnPost_Load. Zero means no day limit: the From date then defaults to the
        /// first of the month and is not checked when edited.
        /// </summary>
        int optionDays = 0;//atuserpara-配置项目：FindPostedDays，查询历史单据的提前天数

        public FormUnPost()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 关闭窗体.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 选择或取消选择所有数据.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {            
            // The DataSource is only set by btnInquire_Click, so before any query this is null and
            // the method returns.
            DataTable dt = (DataTable)dgUnPost.DataSource;
            if (dt == null || dt.Rows.Count == 0)
            {
                return;
            }

            Generic.GenericObject.SetDataTableFieldValue("Select", chkSelectAll.Checked, dt);
        }

        /// <summary>
        /// 查询数据，查询时要等待提示，显示调查询数据.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInquire_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // MinValue and MaxValue stand for an open bound when no date filter is used.
                DateTime dtApplyDateFrom = DateTime.MinValue;
                DateTime dtApplyDateTo = DateTime.MinValue;
                if (chkByDate.Checked)
                {
                    dtApplyDateFrom = deApplyDateFrom.DateTime;
                    dtApplyDateTo = deApplyDateTo.DateTime;
                }
                DateTime dtDateTo = DateTime.MaxValue;
                if (chkByDate.Checked)
                {
                    // The From bound already holds the editor's value; only the To bound needs its
                    // time part dropped here.
                    dtDateTo = dtApplyDateTo.Date;
                }
                else
                {
                    // Without the date filter, a nonzero option still limits the From bound. For
                    // example, with FindPostedDays 30 the query starts 30 days before the To
                    // editor's date, which Load set to today. With the option 0 both bounds stay
                    // open.
                    if (optionDays != 0)//【atuserpara-配置项目】[FindPostedDays]-查询已审核单据的提前天数
                    {
                        DateTime dtCurrentDate = deApplyDateTo.DateTime;
                        dtApplyDateFrom = dtCurrentDate.Date.AddDays(-optionDays);
                    }                    
                }
                

                DataTable dtResult = UnPost.SelectUnPostApplyList(cboApplier.Text.Trim(), cboBillType.Text.Trim(),
                        dtApplyDateFrom.Date, dtDateTo.Date, GlobalDorvitec.StaticUserID);

                // The Select column is added on the client after the query so rows can be ticked;
                // putting it at ordinal 0 makes it the first grid column.
                dtResult.Columns.Add("Select", typeof(bool));
                dtResult.Columns["Select"].SetOrdinal(0);
                // Starting every row at false means a row counts as chosen only once the user
                // ticks it.
                Generic.GenericObject.SetDataTableFieldValue("Select", false, dtResult);
                
                dgUnPost.DataSource = dtResult;

                gvUnPost.Columns["UnPostApplyID"].Caption = "反审核单据编号";
                gvUnPost.Columns["UnPostApplyUser"].Caption = "申请人";
                // UserName is checked for null because the result may not contain that column; the
                // other captions assume their columns exist.
                if (gvUnPost.Columns["UserName"] != null)
                {
                    gvUnPost.Columns["UserName"].Caption = "申请人姓名";
                }
                gvUnPost.Columns["UnPostApplyDate"].Caption = "申请日期";
                gvUnPost.Columns["BillType"].Caption = "交易所类型";
                gvUnPost.Columns["BillNo"].Caption = "单据编号";
                gvUnPost.Columns["Remark"].Caption = "说明";
                gvUnPost.Columns["BillInputDate"].Caption = "录入日期";
                gvUnPost.Columns["BillDate"].Caption = "单据日期";
                gvUnPost.Columns["Select"].Caption = "选择";

                gvUnPost.BestFitColumns();

                // Columns are created when the new table is bound, so the edit lock is applied
                // again here, leaving only Select editable.
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gvUnPost.Columns)
                {
                    if (col.FieldName != "Select")
                    {
                        col.OptionsColumn.AllowEdit = false;
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// 反审核.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnPost_Click(object sender, EventArgs e)
        {
            try
            {
                /********* 确认反审核选中的单据 *********/
                if (XtraMessageBox.Show("请确定是否要反审核选中的单据？", 
                    "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                DataTable dt = (DataTable)dgUnPost.DataSource;
                if (dt == null || gvUnPost.RowCount == 0)
                {  
                    Utility.ShowMessage("没有记录", "");               
                    return;
                }

                // drSel is a separate array, so removing rows from dt inside the loop does not
                // disturb the iteration.
                DataRow[] drSel = dt.Select("Select = 1");
                if (drSel.Length == 0)
                {
                    Utility.ShowMessage("请选择记录", "");
                    dgUnPost.Focus();   
                    return;
                }

                string error = "";
                string strAllError = "";

                string strUserId = Torvoza.Common.GlobalObject.UserID;

                foreach (DataRow drRow in drSel)
                {
                    // Reset before each call so an earlier row's message is not read as this row's
                    // result.
                    error = "";
                    UnPost.DoUnPost(GenericObject.ConvertToString(drRow["UnPostApplyID"]),
                        strUserId, out error);

                    // An empty error counts as success and removes the row from the grid. Rows
                    // that fail stay listed so the user can retry.
                    if (string.IsNullOrEmpty(error))
                    {
                        dt.Rows.Remove(drRow);
                        continue;
                    }

                    // Messages are joined with a blank line between them; the first one gets no
                    // leading separator.
                    strAllError += (strAllError == "") ? error : "\n\n" + error;
                }              

                if (!string.IsNullOrEmpty(strAllError))
                {
                    Utility.ShowMessage("以下单据反审核失败：\n" + strAllError, "");                  
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 根据日期.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkByDate_CheckedChanged(object sender, EventArgs e)
        {
            deApplyDateFrom.Enabled = chkByDate.Checked;
            deApplyDateTo.Enabled = chkByDate.Checked;
        }

        /// <summary>
        /// 打开窗体.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormUnPost_Load(object sender, EventArgs e)
        {
            DateTime dtNow = DateTime.Now;
            // The To date is today. While the date filter is off, btnInquire_Click uses it as the
            // base for the FindPostedDays window.
            deApplyDateTo.DateTime = dtNow;
            // The option text defaults to "0", which turns the day limit off.
            optionDays = Convert.ToInt32(CacheManager.GetOption("FindPostedDays", "0"));//【atuserpara-配置项目】[FindPostedDays]-查询已审核单据的提前天数
            if (optionDays == 0)
            {
                deApplyDateFrom.DateTime = new DateTime(dtNow.Year, dtNow.Month, 1);//默认为当月1号
            }
            else
            {
                deApplyDateFrom.DateTime = dtNow.Date.AddDays(-optionDays);
            }

            InitCombobox();

            // Called directly so the date editors' enabled state matches the checkbox before the
            // user clicks it.
            chkByDate_CheckedChanged(null, null);

            // The grid as a whole has to be editable for the per-column AllowEdit flags below to
            // matter.
            gvUnPost.OptionsBehavior.Editable = true;

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gvUnPost.Columns)
            {
                if (col.FieldName == "Select")
                {
                    col.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    col.OptionsColumn.AllowEdit = false;
                }
            }

            cboApplier.Focus();
            cboApplier.Select();
        }

        /// <summary>
        /// 初始化下拉列表.
        /// </summary>
        private void InitCombobox()
        {
            DataTable dt = UnPost.GetUnPostApplyUser();
            // The leading empty item lets the user clear the filter; its trimmed text is sent to
            // the query as an empty string.
            cboApplier.Properties.Items.Add("");
            foreach (DataRow drRow in dt.Rows)
            {
                cboApplier.Properties.Items.Add(drRow["UnPostApplyUser"]);
            }

            dt = UnPost.GetUnPostBillType();
            cboBillType.Properties.Items.Add("");
            foreach (DataRow drRow in dt.Rows)
            {
                cboBillType.Properties.Items.Add(drRow["BillType"]);
            }
        }

        /// <summary>
        /// 选择 申请时间时，计算日期合法性（判断选择的时间是否在[FindPostedDays]配置的天数范围之前）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deApplyDateFrom_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (optionDays == 0)
            {
                return;
            }


            // The limit is counted from the current clock, not from the To editor.
            DateTime dtEarliest = DateTime.Now.AddDays(-optionDays);
            // Clearing the editor gives a null NewValue, which Convert.ToDateTime turns into
            // DateTime.MinValue, so clearing is refused whenever a limit is set.
            DateTime dtChoose = Convert.ToDateTime(e.NewValue);
            // Only dates are compared. With FindPostedDays 7, a date 7 days back is accepted and
            // one 8 days back is refused.
            if (dtChoose.Date < dtEarliest.Date)
            {
                Utility.ShowMessage("据选项[FindPostedDays];反审核申请日期只能选择‘当前日期+设置天数日期’范围内的日期.", "");
                // Cancelling keeps the editor's previous value.
                e.Cancel = true;
                return;
            }
        }


    }
}
