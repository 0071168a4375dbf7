/*
 * Loads difference rows, each pairing an outgoing quantity with a received quantity, into a grid
 * where the user ticks rows and gives each one a processing method. Rows set to one of the two
 * sale-bill methods also need a sale object, picked from a customer list. btnFind_Click builds the
 * filter set from the header controls and binds the result with an added "Selected" column. The
 * selection menu, the space key, the batch combo and btnProcess_Click all work on that bound
 * table, so a query has to run first. Processing validates the ticked rows, stops if any shipping
 * side lacks stock, and otherwise hands the rows to a plugin or to the built-in agent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Dorvitec.Generic;
using Dorvitec.Windows;
using Dorvitec.Common;
using Torvoza.Core;

namespace Dorvitec.FgsForms
{
    public partial class FormDifferencesTreatment : FormDialogDorvitec
    {
        /// <summary>
        /// Passed as FormID to every picker dialog this form opens.
        /// </summary>
        private const string ModuleID = "Renotice";
        private GlobalDorvitec globalObject;
        /// <summary>
        /// Drop-down editor for the ProcessMode column; btnFind_Click builds a new one on each
        /// query.
        /// </summary>
        private RepositoryItemComboBox ricb;
        /// <summary>
        /// Rows supplied by the caller in choose mode. The grid is bound to this same object, so
        /// the added Selected column and later edits change the caller's table.
        /// </summary>
        private DataTable table;
        /// <summary>
        /// When true, btnFind_Click shows table instead of querying, and a successful run clears
        /// table instead of querying again.
        /// </summary>
        private bool IsChoose;
        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();
        private WebServiceDorvitecModule wsDorvitecModule = new WebServiceDorvitecModule();
        /// <summary>
        /// Holds the "Shop" and "Warehouse" lookup tables. SetShopData and SetWarehouseData replace
        /// them before each picker or name lookup uses them.
        /// </summary>
        private DataSet _SmallData = new DataSet();
        /// <summary>
        /// Shop ID from the last accepted shop pick, taken as the text before '/'.
        /// </summary>
        private string _ShopID = "";
        /// <summary>
        /// Warehouse ID from the last accepted warehouse pick, handled the same way as _ShopID.
        /// </summary>
        private string _HouseID = "";

        #region "构造函数"
        /// <summary>
        /// globalObject stays null until Load assigns it.
        /// </summary>
        public FormDifferencesTreatment()
        {
            InitializeComponent();
        }

        public FormDifferencesTreatment(GlobalDorvitec globalObject)
        {
            InitializeComponent();
            this.globalObject = globalObject;
        }

        /// <summary>
        /// Choose-mode constructor: the grid will show dt, and the header filters have no effect on
        /// what is loaded.
        /// </summary>
        public FormDifferencesTreatment(GlobalDorvitec globalObject, DataTable dt, bool isChoose)
        {
            InitializeComponent();

            table = dt;
            IsChoose = isChoose;
            this.globalObject = globalObject;
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// This replaces any GlobalDorvitec passed to the constructor with the static instance. In
        /// choose mode the grid is loaded before the date defaults below are set; that is harmless,
        /// because the supplied table ignores the filters.
        /// </summary>
        public void FormDifferencesTreatment_Load(object sender, EventArgs e)
        {
            globalObject = GlobalDorvitec.GlobalDorvitecObject;

            // Outside choose mode the grid stays empty until the user runs a query.
            if (IsChoose)
            {
                btnFind_Click(null, null);
            }

            dateEnd.DateTime = System.DateTime.Now.Date;
            // AddMonths clamps to the last valid day, so an end day of 31 falls back to the last
            // day of a shorter previous month instead of spilling into the next month.
            dateBegin.DateTime = dateEnd.DateTime.AddMonths(-1).Date;

            // The leading empty entry puts "no batch method" at index 0. btnFind_Click resets to
            // that index, and the batch handler ignores it. This list replaces the five items set
            // at design time.
            string[] arrayItem = new string[] { "", "生成出单－入单", "生成收货方销售单", "生成出货方销售单", "生成收货方损益单", "线下实物调整" };

            cbbProcessModeBatch.Properties.Items.Clear();
            foreach (string item in arrayItem)
            {
                cbbProcessModeBatch.Properties.Items.Add(item);
            }
            cbbProcessModeBatch.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

        }

        private void SetGridCaptions()
        {
            gvDiffTreatment.Columns["BillName"].Caption = "单据名称";
            gvDiffTreatment.Columns["Manual_ID"].Caption = "手工单号";
            gvDiffTreatment.Columns["BillDate"].Caption = "单据日期";
            gvDiffTreatment.Columns["OutItemID"].Caption = "发货方编号";
            gvDiffTreatment.Columns["OutItemName"].Caption = "发货方名称";
            gvDiffTreatment.Columns["InItemID"].Caption = "收货方编号";
            gvDiffTreatment.Columns["InItemName"].Caption = "收货方名称";
            gvDiffTreatment.Columns["Goods_No"].Caption = "货号";
            gvDiffTreatment.Columns["Goods_Name"].Caption = "货品名称";
            gvDiffTreatment.Columns["ColorID"].Caption = "颜色";
            gvDiffTreatment.Columns["Color"].Caption = "颜色说明";
            gvDiffTreatment.Columns["ProcessMode"].Caption = "处理方式";
            gvDiffTreatment.Columns["Long"].Caption = "内长";
            gvDiffTreatment.Columns["Size"].Caption = "尺码";
            gvDiffTreatment.Columns["OutQuantity"].Caption = "原数";
            gvDiffTreatment.Columns["InQuantity"].Caption = "实数";
            gvDiffTreatment.Columns["CompareQuantity"].Caption = "差异数";
            gvDiffTreatment.Columns["ProcessBillID"].Caption = "处理单号";
            gvDiffTreatment.Columns["Remark"].Caption = "备注";
            gvDiffTreatment.Columns["SaleObject"].Caption = "销售对象";
            gvDiffTreatment.Columns["IsProcessed"].Caption = "是否处理";
            gvDiffTreatment.Columns["ProcessUser"].Caption = "处理人";
            gvDiffTreatment.Columns["ProcessTime"].Caption = "处理时间";
        }

        #endregion

        #region 方法

        #region CheckedChanged 事件
        /// <summary>
        /// Shared by both status boxes. Ticking one unticks the other, but both may be unticked,
        /// and GetCondition then filters on neither state.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxDorvitec oChk = (CheckBoxDorvitec)sender;
            bool bln = oChk.Checked;
            string strName = oChk.Name.ToLower();

            switch (strName)
            {
                case "chkunprocess":
                    if (bln)
                    {
                        chkProcess.Checked = !bln;
                        // A chosen method in cbbProcessMode ticks chkProcess, so ticking
                        // "unprocessed" clears the method. Index -1 is skipped by that combo's
                        // handler, so the two handlers do not loop.
                        cbbProcessMode.SelectedIndex = -1;
                    }
                    break;
                case "chkprocess":
                    if (bln)
                    {
                        this.chkUnProcess.Checked = !bln;
                    }
                    break;
            }
            // Setting the other box above runs this handler again first. When chkUnProcess is
            // ticked, the nested call for the unticked chkProcess enables the button, and this
            // line then disables it again. The final state follows the box the user clicked.
            btnProcess.Enabled = !oChk.Checked;
        }
        #endregion

        #region 退出
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Btn导出
        private void btnFindOut_Click(object sender, EventArgs e)
        {
           // RowCount counts the rows the view shows, so an empty result or no query at all gives
           // the message instead of an export.
           if (this.gvDiffTreatment.RowCount == 0)
            {
                XtraMessageBox.Show("当前表中没有数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Common.Utility.GridViewExportToExcel(gvDiffTreatment);
            }
        }
        #endregion

        #region 查询

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Resets the batch method to the blank entry, so a method picked for earlier rows is
            // not shown against the new ones. The blank entry does not change any row.
            cbbProcessModeBatch.SelectedIndex = 0;
            try
            {
                string strCap = "";
                bool show = true;
                bool allowEdit = false;

                // Built even in choose mode, where it is not used.
                DataSet ds = GetCondition();
                DataTable dt = null;
                if (IsChoose == false)
                {
                    dt = Torvoza.Fgs.Agent.CompareProcess.GetCompareProcessData(ds);
                }
                else
                {
                    dt = table;
                }
                // The agent result may lack the column, while a table supplied again in choose
                // mode may already have it. The column is then moved to the front and cleared, so
                // every query starts with nothing ticked.
                if (!dt.Columns.Contains("Selected"))
                {
                    dt.Columns.Add("Selected", typeof(bool));
                }
                dt.Columns["Selected"].SetOrdinal(0);
                GenericObject.SetDataTableFieldValue("Selected", false, dt);


                // The empty first item lets a user clear a row's method. Its SelectedIndexChanged
                // handler writes the choice into the focused row right away.
                ricb = new RepositoryItemComboBox();
                ricb.TextEditStyle = TextEditStyles.DisableTextEditor;
                ricb.Items.Add("");
                ricb.Items.Add("生成出单－入单");
                ricb.Items.Add("生成收货方销售单");
                ricb.Items.Add("生成出货方销售单");
                ricb.Items.Add("生成收货方损益单");
                ricb.Items.Add("线下实物调整");
                ricb.SelectedIndexChanged += ricb_SelectedIndexChanged;
                // The grid builds its columns from the bound table, so the column lookups below
                // only work after this assignment. The table must contain ProcessMode, SaleObject
                // and Selected, or the lookup finds no column and the assignment fails.
                this.dgDiffTreatment.DataSource = dt;
                gvDiffTreatment.Columns["ProcessMode"].ColumnEdit = ricb;


                // SaleObject starts read-only, because the loop below sets AllowEdit false for it.
                // ricb_SelectedIndexChanged and gvDiffTreatment_FocusedRowChanged turn editing on
                // for the two sale-bill methods.
                RepositoryItemButtonEdit riTxt = new RepositoryItemButtonEdit();
                riTxt.ButtonClick += saleObject_ButtonClick;
                riTxt.KeyDown += saleObject_KeyDown;
                this.gvDiffTreatment.Columns["SaleObject"].ColumnEdit = riTxt;

                RepositoryItemCheckEdit riSelected = new RepositoryItemCheckEdit();
                riSelected.EditValueChanging += checkEdit_EditValueChanging;
                this.gvDiffTreatment.Columns["Selected"].ColumnEdit = riSelected;

                // Only the listed fields are shown, and only Selected, ProcessMode and Remark are
                // editable. Any other field, for example an internal key, gets show=false and is
                // hidden, keeping the previous column's caption.
                foreach (GridColumn gc in gvDiffTreatment.Columns)
                {
                    show = true;
                    allowEdit = false;
                    switch (gc.FieldName)
                    {
                        case "Selected":
                            strCap = "选择";
                            allowEdit = true;
                            break;
                        case "BillName":
                            strCap = "单据名称";
                            break;
                        case "BillID":
                            strCap = "差异单号";
                            break;
                        case "Manual_ID":
                            strCap = "手工单号";
                            break;
                        case "BillDate":
                            strCap = "单据日期";
                            break;
                        case "OutItemID":
                            strCap = "发货方编号";
                            break;
                        case "OutItemName":
                            strCap = "发货方名称";
                            break;
                        case "InItemID":
                            strCap = "收货方编号";
                            break;
                        case "InItemName":
                            strCap = "收货方名称";
                            break;
                        case "Goods_No":
                            strCap = "货号";
                            break;
                        case "Goods_Name":
                            strCap = "货品名称";
                            break;
                        case "ColorID":
                            strCap = "颜色";
                            break;
                        case "Color":
                            strCap = "颜色说明";
                            break;
                        case "ProcessMode":
                            strCap = "处理方式";
                            allowEdit = true;
                            break;
                        case "Long":
                            strCap = "内长";
                            break;
                        case "Size":
                            strCap = "尺码";
                            break;
                        case "OutQuantity":
                            strCap = "原数";
                            break;
                        case "InQuantity":
                            strCap = "实数";
                            break;
                        case "CompareQuantity":
                            strCap = "差异数";
                            break;
                        case "ProcessBillID":
                            strCap = "处理单号";
                            break;
                        case "Remark":
                            strCap = "备注";
                            allowEdit = true;
                            break;
                        case "SaleObject":
                            strCap = "销售对象";
                            break;
                        case "IsProcessed":
                            strCap = "是否处理";
                            break;
                        case "ProcessUser":
                            strCap = "处理人";
                            break;
                        case "ProcessTime":
                            strCap = "处理时间";
                            break;
                        case "Item":
                            strCap = "项目";
                            break;
                        default:
                            show = false;
                            break;
                    }
                    gc.Caption = strCap;
                    gc.OptionsColumn.AllowEdit = allowEdit;
                    gc.Visible = show;
                }

                gvDiffTreatment.BestFitColumns();

                // The buttons are enabled here only when the query returned rows.
                if (this.gvDiffTreatment.RowCount > 0)
                {
                    this.btnFindOut.Enabled = true;
                    this.btnProcess.Enabled = true;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Runs before the tick box changes. A row set to either sale-bill method with no sale
        /// object cannot be ticked or unticked; Cancel keeps the old value. A null cell reads as
        /// DBNull, whose ToString is "", so a missing value counts as empty.
        /// </summary>
        private void checkEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            string saleObject = gvDiffTreatment.GetFocusedRowCellValue("SaleObject").ToString().Trim();
            string processMode = gvDiffTreatment.GetFocusedRowCellValue("ProcessMode").ToString().Trim();
            if (processMode == "生成收货方销售单" || processMode == "生成出货方销售单")
            {
                if (saleObject.Length == 0)
                {
                    XtraMessageBox.Show("请选择销售对象", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Also called with null arguments from saleObject_KeyDown. The shop list is rebuilt on
        /// every call and leaves out the row's own receiving side. Only the chosen ShopID is
        /// written into the cell.
        /// </summary>
        private void saleObject_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Pos.FormFilterTable f = new Pos.FormFilterTable();
            f.Language = Language;
            f.FormID = ModuleID;
            f.Text = GetCaption("Title1");
            f.FilterFieldID = "ShopID";
            f.FilterTagID = "店铺编号";
            f.FilterValueID = gvDiffTreatment.GetFocusedRowCellValue("SaleObject").ToString();

            SetShopData(gvDiffTreatment.GetFocusedRowCellValue("InItemID").ToString().Trim());
            f.FilterTable = _SmallData.Tables["Shop"];

            if (f.ShowDialog() == DialogResult.OK)
            {
                DataRow dr = f.DataRowReturn;
                gvDiffTreatment.SetFocusedRowCellValue(gvDiffTreatment.Columns["SaleObject"], dr["ShopID"].ToString().Trim());
            }
            f.Dispose();
        }

        /// <summary>
        /// Enter on a filled cell resolves the part before '/' through GetTheName and writes the
        /// result back into the cell. Enter on an empty cell opens the picker.
        /// </summary>
        private void saleObject_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string txt = gvDiffTreatment.GetFocusedRowCellValue("SaleObject").ToString();
                if (txt != "")
                {
                    SetShopData(gvDiffTreatment.GetFocusedRowCellValue("InItemID").ToString().Trim());
                    string theName = GenericObject.GetTheName(_SmallData.Tables["Shop"], txt.Split('/')[0]);
                    gvDiffTreatment.SetFocusedRowCellValue(gvDiffTreatment.Columns["SaleObject"], theName);
                }
                else
                {
                    saleObject_ButtonClick(null, null);
                }
            }
        }
        #endregion

        #region 处理差异表
        private void btnProcess_Click(object sender, EventArgs e)
        {
            // Before any query the grid has no table to process.
            if (gvDiffTreatment.DataSource == null)
            {
                XtraMessageBox.Show("当前表中没有数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataSet processDataSet = new DataSet();
            // The cast expects the view to expose the bound table through a DataView. Its Table is
            // the object btnFind_Click bound, so ticks and methods entered in the grid are read
            // here.
            DataTable processDataTable = ((DataView)gvDiffTreatment.DataSource).Table;
            // One processed row among the ticked ones stops the whole run; it does not just skip
            // that row.
            if (processDataTable.Select("Selected=true and IsProcessed=true").Length != 0)
            {
                XtraMessageBox.Show("已处理单据不允许再处理.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Picked before the checks below, which must all pass before it is used. A null
            // ProcessMode makes "<>''" unknown in a Select filter, so such rows are left out.
            DataRow[] rs = processDataTable.Select("Selected=True and ProcessMode<>'' and IsProcessed=false");
            if (processDataTable.Select("Selected=True and (ProcessMode is null or ProcessMode = '')").Length != 0)
            {
                XtraMessageBox.Show("请选择处理方式", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // An empty table also takes this branch, because zero unticked rows equals zero rows.
            if (processDataTable.Select("Selected=false").Length == processDataTable.Rows.Count)
            {
                XtraMessageBox.Show("未选中单据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This check covers every row in the table, not only the selected ones. Any row set to
            // one of the two sale-bill methods with an empty or null SaleObject blocks processing,
            // even when that row is not ticked.
            if (processDataTable.Select("(ProcessMode ='生成收货方销售单' or ProcessMode = '生成出货方销售单') and (SaleObject is null or SaleObject ='')").Length != 0)
            {
                XtraMessageBox.Show("请选择销售对象", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Clone copies the schema only. The ticked rows are copied as new rows into this
            // table, which is the only table sent, so the grid's table is not changed by the
            // submit.
            DataTable newTable = processDataTable.Clone();
            foreach (DataRow dr in rs)
            {
                newTable.Rows.Add(dr.ItemArray);
            }
            processDataSet.Tables.Add(newTable);
            #region 对销售、调整单据需要检查 出货店铺或仓库是否有足够库存

            // Any row returned means some shipping shop or warehouse lacks stock. Those rows are
            // listed and nothing is processed.
            DataSet ds = Torvoza.Fgs.Agent.CompareProcess.CheckOverStock(processDataSet, globalObject.UserID);
            if (ds != null && Torvoza.Common.GenericCommon.IsHasRow(ds.Tables[0]))
            {
                Torvoza.Eip.GridViewerForm gvfOverStock = new Torvoza.Eip.GridViewerForm(ds.Tables[0]);
                gvfOverStock.Text = "以下店铺或仓库出货数超出库存";
                // The captions pair by position with the field names on the next line, so Q1 is
                // shown as the shipped quantity and Q2 as the stock.
                gvfOverStock.FieldCaptionListStrings = "项目编号,项目名称,货号,货品名称,颜色编号,颜色说明,内长,尺码,出货数,库存数";
                gvfOverStock.FieldListStrings = "ItemID,ItemName,Goods_No,Goods_Name,ColorID,Color,Long,Size,Q1,Q2";
                gvfOverStock.ShowDialog();
                return;
            }
            #endregion
            else
            {
                // The plugin is looked up by the ICompareProcess interface name. When one is found
                // it replaces the built-in agent call, with the same data set and user ID.
                var objPlugin = new PluginManager.PluginManager().GetPluginFunction(typeof(Torvoza.Eip.ICompareProcess).Name);

                if (objPlugin == null)
                {
                    Torvoza.Fgs.Agent.CompareProcess.ChangeProcess(processDataSet, globalObject.UserID);
                }
                else
                {
                    ((Torvoza.Eip.ICompareProcess)objPlugin).ChangeProcess(processDataSet, globalObject.UserID);
                }
                XtraMessageBox.Show("成功处理", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The new query reloads from the server, which also clears all ticks and the batch
                // method. In choose mode the caller's rows are removed instead, and the grid,
                // bound to that table, empties.
                if (IsChoose == false)
                {
                    btnFind_Click(null, null);
                }

                else
                {
                    table.Clear();
                }
            }
        }
        #endregion

        #region DiffTable RowValueChange
        //如果选择生成收货方销售单就允许编辑销售对象
        private void ricb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is the grid's in-place combo, so its EditValue is the method just picked.
            string selectValue = ((ComboBoxEdit)(sender)).EditValue.ToString().Trim();
            if (selectValue == "生成收货方销售单" || selectValue == "生成出货方销售单")
            {
               this.gvDiffTreatment.Columns["SaleObject"].OptionsColumn.AllowEdit = true;
            }
            else
            {
                this.gvDiffTreatment.Columns["SaleObject"].OptionsColumn.AllowEdit = false;
            }
            gvDiffTreatment.SetFocusedRowCellValue(gvDiffTreatment.Columns["ProcessMode"], selectValue);
            // Changing the method always blanks the sale object, so a sale object picked for an
            // earlier method never carries over. The sale-bill checks will ask for a new one.
            gvDiffTreatment.SetFocusedRowCellValue(gvDiffTreatment.Columns["SaleObject"], "");
        }


        #endregion

        /// <summary>
        /// Works with the hidden shop editor. It uses the "ID/abbreviation" text that
        /// btnAcceptShop_ButtonClick writes, and looks the name up in the last shop table built.
        /// </summary>
        private void btnAcceptShop_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string txt = btnAcceptShop.Text;
                if (txt != "")
                {
                    // The ID is taken before the '/', and only the ID is looked up.
                    _ShopID = txt.Split('/')[0];
                    btnAcceptShop.Text = GenericObject.GetTheName(_SmallData.Tables["Shop"], _ShopID);
                }
                else
                {
                    // The ID is reset first, so the picker's choice, when a row is chosen, stays.
                    _ShopID = "";
                    btnAcceptShop_ButtonClick(null, null);
                }
            }
        }

        /// <summary>
        /// Builds a one-table data set of ID/Data pairs for the agent query. __UserNo is always
        /// present; every other pair is added only when its control has a value. For example, with
        /// both dates set, "unprocessed" ticked and nothing else, the rows are __UserNo,
        /// BillDateBegin, BillDateEnd and IsProcessed=0.
        /// </summary>
        private DataSet GetCondition()
        {
            DataSet ds = new DataSet();
            DataTable myTable = new DataTable();
            DataColumn myColumn = new DataColumn("ID");
            myTable.Columns.Add(myColumn);
            myColumn = new DataColumn("Data");
            myTable.Columns.Add(myColumn);
            DataRow dr = myTable.NewRow();
            dr[0] = "__UserNo";
            dr[1] = GlobalDorvitec.StaticUserID;
            myTable.Rows.Add(dr);

            if (this.dateBegin.Text.Trim().Length > 0)
            {
                dr = myTable.NewRow();
                dr[0] = "BillDateBegin";
                // The date goes out as the editor's display text, not as a DateTime value.
                dr[1] = this.dateBegin.Text.Trim();
                myTable.Rows.Add(dr);
            }
            if (this.dateEnd.Text.Trim().Length > 0)
            {
                dr = myTable.NewRow();
                dr[0] = "BillDateEnd";
                dr[1] = this.dateEnd.Text.Trim();
                myTable.Rows.Add(dr); 
            }
            // chkProcess wins when ticked. The status boxes are exclusive, so at most one is
            // ticked, and with neither ticked no IsProcessed pair is sent.
            if (this.chkProcess.Checked || this.chkUnProcess.Checked)
            {
                dr = myTable.NewRow();
                dr[0] = "IsProcessed";
                if (this.chkProcess.Checked)
                {
                    dr[1] = "1";
                }
                else
                {
                    dr[1] = "0";
                }
                myTable.Rows.Add(dr);
            }
            if (this.txtOutItemID.Text.Trim().Length > 0)
            {
                dr = myTable.NewRow();
                dr[0] = "OutItemID";
                dr[1] = this.txtOutItemID.Text.Trim();
                myTable.Rows.Add(dr);
            }
            if (this.txtInItemID.Text.Trim().Length > 0)
            {
                dr = myTable.NewRow();
                dr[0] = "InItemID";
                dr[1] = this.txtInItemID.Text.Trim();
                myTable.Rows.Add(dr);
            }
            if (this.txtBillID.Text.Trim().Length > 0)
            {
                dr = myTable.NewRow();
                dr[0] = "BillID";
                dr[1] = this.txtBillID.Text.Trim();
                myTable.Rows.Add(dr);
            }
            if (this.cbbProcessMode.SelectedIndex > -1)
            {
                dr = myTable.NewRow();
                dr[0] = "ProcessMode";
                dr[1] = this.cbbProcessMode.SelectedItem.ToString().Trim();
                myTable.Rows.Add(dr);
            }
            ds.Tables.Add(myTable);
            return ds;
        }

        /// <summary>
        /// The picker opens with the shop ID from the current text as its preset filter. The shop
        /// list leaves out the focused grid row's InItemID. ConvertToString is used here so that no
        /// focused row does not fail the lookup.
        /// </summary>
        private void btnAcceptShop_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Pos.FormFilterTable f = new Pos.FormFilterTable();
            f.Language = Language;
            f.FormID = ModuleID;
            f.Text = GetCaption("Title1");
            f.FilterFieldID = "ShopID";
            f.FilterTagID = "店铺编号";
            f.FilterValueID = this.btnAcceptShop.Text.Split('/')[0];
            SetShopData(ConvertService.ConvertToString(gvDiffTreatment.GetFocusedRowCellValue("InItemID")).Trim());
            f.FilterTable = _SmallData.Tables["Shop"];

            if (f.ShowDialog() == DialogResult.OK)
            {
                DataRow dr = f.DataRowReturn;

                _ShopID = dr["ShopID"].ToString().Trim();
                // Written as "ID/abbreviation", the format the KeyDown handler splits at '/'.
                this.btnAcceptShop.Text = _ShopID + "/" + dr["ShopAbbrev"].ToString().Trim();
            }
            f.Dispose();
        }

        /// <summary>
        /// Works like the shop picker but with no preset value. It lists warehouses from
        /// SetWarehouseData and stores the chosen ID in _HouseID.
        /// </summary>
        private void btnDeliveryHouse_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Pos.FormFilterTable f = new Pos.FormFilterTable();
            f.Language = Language;
            f.FormID = ModuleID;
            f.Text = GetCaption("Title1");
            f.FilterFieldID = "WarehouseId";
            f.FilterTagID = "仓库编号";
            f.FilterValueID = "";
            SetWarehouseData();
            f.FilterTable = _SmallData.Tables["Warehouse"];

            if (f.ShowDialog() == DialogResult.OK)
            {
                DataRow dr = f.DataRowReturn;
                _HouseID = dr["WarehouseId"].ToString().Trim();
                this.btnDeliveryHouse.Text = _HouseID + "/" + dr["WarehouseName"].ToString().Trim();
            }

            f.Dispose();
        }

        /// <summary>
        /// Enter with text resolves the ID before '/' against the last warehouse table built. Enter
        /// on an empty field resets _HouseID and opens the picker.
        /// </summary>
        private void btnDeliveryHouse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string txt = btnDeliveryHouse.Text;
                if (txt != "")
                {
                    _HouseID = txt.Split('/')[0];
                    btnDeliveryHouse.Text = GenericObject.GetTheName(_SmallData.Tables["Warehouse"], _HouseID);
                }
                else
                {
                    _HouseID = "";
                    btnDeliveryHouse_ButtonClick(null, null);
                }
            }
        }

        /// <summary>
        /// Rebuilds the "Shop" table on every call. The old table is removed first because a
        /// DataSet rejects a second table with the same name.
        /// </summary>
        private void SetShopData(string InItemID)
        {
            if (_SmallData.Tables.Contains("Shop"))
            {
                _SmallData.Tables.Remove("Shop");
            }

            DataTable tbShop = new DataTable("Shop");
            tbShop.Columns.Add("ShopID", typeof(string));
            tbShop.Columns.Add("ShopAbbrev", typeof(string));
            tbShop.Columns.Add("ShopName", typeof(string));

            DataSet ds2 = Common.Utility.GetFilterDataSet();
            Utility.AddFilter("IsAgent", GlobalDorvitec.IsAgentMode ? "1" : "0", ds2.Tables[0]);
            Utility.AddFilter("__Userno", globalObject.UserID, ds2.Tables[0]);
            Utility.AddFilter("IsEditRight", "1", ds2.Tables[0]);
            // These filters send the user, the agent-mode flag and the edit-right flag to the
            // agent, and leave out closed customers.
            Utility.AddFilter("Shutout", "0", ds2.Tables[0]);//对已关闭的客户，在查询可用客户时不显示

            DataTable tbShopRead = Torvoza.Fgs.Agent.Customer.Find(ds2);//使用Torvoza.Fgs.Agent.Customer
            // Quotes are doubled so the value stays one literal in the Select filter, for example
            // A'B becomes A''B. A null ID becomes empty, and then no customer is excluded unless
            // its ID is empty.
            string inItemFilter = (InItemID ?? "").Replace("'", "''");
            DataRow[] drs = tbShopRead.Select(string.Format("Customer_Id <> '" + inItemFilter + "' "));
            if (drs.Length > 0)
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    DataRow dr = tbShop.NewRow();

                    // Maps agent columns to picker columns by position: Customer_Id to ShopID,
                    // Abbrev to ShopAbbrev, Customer_na to ShopName.
                    dr[0] = drs[i]["Customer_Id"].ToString();
                    dr[1] = drs[i]["Abbrev"].ToString();
                    dr[2] = drs[i]["Customer_na"].ToString();

                    tbShop.Rows.Add(dr);
                }
            }
            _SmallData.Tables.Add(tbShop);
        }

        /// <summary>
        /// Rebuilds the "Warehouse" table the same way as SetShopData, but without excluding any
        /// entry.
        /// </summary>
        private void SetWarehouseData()
        {
            if (_SmallData.Tables.Contains("Warehouse"))
            {
                _SmallData.Tables.Remove("Warehouse");
            }

            DataTable tbWarehouse = new DataTable("Warehouse");
            tbWarehouse.Columns.Add("WarehouseId", typeof(string));
            tbWarehouse.Columns.Add("WarehouseName", typeof(string));

            DataSet ds2 = Common.Utility.GetFilterDataSet();
            Utility.AddFilter("__UserNo", GlobalDorvitec.StaticUserID, ds2.Tables[0]);
            Utility.AddFilter("IsAgent", GlobalDorvitec.IsAgentMode ? "1" : "0", ds2.Tables[0]);
            Utility.AddFilter("IsEditRight", "1", ds2.Tables[0]);
            Utility.AddFilter("Shutout", "0", ds2.Tables[0]);//对已关闭的仓库，在查询可选仓库时不显示

            DataTable tbWarehouseRead = Torvoza.Fgs.Agent.Warehouse.Find(ds2);//使用Torvoza.Fgs.Agent.Warehouse

            if (tbWarehouseRead.Rows.Count > 0)
            {
                foreach (DataRow row in tbWarehouseRead.Rows)
                {
                    DataRow dr = tbWarehouse.NewRow();

                    // "WarehouseID" finds the "WarehouseId" column because DataRow column lookup
                    // falls back to a case-insensitive match.
                    dr["WarehouseID"] = row["Warehouse_No"];
                    dr["WarehouseName"] = row["Warehouse_Na"];

                    tbWarehouse.Rows.Add(dr);
                }
            }
            else
            {
                // An empty result shows the service's last message, or the NoWarehouses caption
                // when that is blank. The empty table is still added, so the picker opens with no
                // rows.
                string msg = wsDorvitecGeneric.ReturnMessage;
                if (msg == "")
                {
                    msg = GetCaption("NoWarehouses");
                }
                XtraMessageBox.Show(msg, GetCaption("GetWarehouseList"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            _SmallData.Tables.Add(tbWarehouse);
        }
        /// <summary>
        /// Editing rights are per column, not per cell, so SaleObject editability is reset each
        /// time focus moves, based on the method of the row that just took focus.
        /// </summary>
        private void gvDiffTreatment_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (gvDiffTreatment.RowCount > 0)
            {
                string strProcessMode = ConvertService.ConvertToString(gvDiffTreatment.GetFocusedRowCellValue("ProcessMode"));
                //如果选择生成收货方销售单就允许编辑销售对象
                if (strProcessMode == "生成收货方销售单" || strProcessMode == "生成出货方销售单")
                {
                    if (this.gvDiffTreatment.Columns["SaleObject"] != null)
                    {
                        this.gvDiffTreatment.Columns["SaleObject"].OptionsColumn.AllowEdit = true;
                    }
                }
                else
                {
                    if (this.gvDiffTreatment.Columns["SaleObject"] != null)
                    {
                        this.gvDiffTreatment.Columns["SaleObject"].OptionsColumn.AllowEdit = false;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Filtering on a method implies processed rows, so a chosen method ticks chkProcess, and
        /// through the shared handler that unticks chkUnProcess.
        /// </summary>
        private void cbbProcessMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbProcessMode.SelectedIndex == -1)
            {
                return;
            }
            chkProcess.Checked = true;
        }
        #region 选中事件
        /// <summary>
        /// 选中事件
        /// </summary>
        /// <param name="s"></param>
        private void SetSelected(Selected s)
        {
            // Needs a bound grid; the cast follows the same DataView rule as btnProcess_Click.
            DataTable dt = ((DataView)gvDiffTreatment.DataSource).Table;
            if (s.Equals(Selected.All))
            {
                DataRow[] rows = dt.Select();
                foreach (DataRow item in rows)
                {
                    item["Selected"] = true;
                }
            }
            if (s.Equals(Selected.Reverse))
            {
                DataRow[] rows = dt.Select();
                foreach (DataRow item in rows)
                {
                    // The cast needs a non-null value. btnFind_Click sets every row to false, so
                    // it holds for rows loaded by a query.
                    if ((bool)item["Selected"])
                    {
                        item["Selected"] = false;
                    }
                    else
                    {
                        item["Selected"] = true;
                    }
                }
            }
            if (s.Equals(Selected.Null))
            {
                DataRow[] rows = dt.Select();
                foreach (DataRow item in rows)
                {
                    item["Selected"] = false;
                }
            }
            if (s.Equals(Selected.Fill))
            {
                // Fill copies the focused row's method to ticked rows whose method is null or
                // blank. For example, if the focused row has a method and three rows are ticked,
                // two of them blank, only those two take it. A blank focused method changes
                // nothing.
                string value = gvDiffTreatment.GetFocusedRowCellValue("ProcessMode").ToString().Trim();
                DataRow[] rows = dt.Select("Selected=True and (ProcessMode is null or ProcessMode = '')");
                foreach (DataRow item in rows)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        break;
                    }
                    item["ProcessMode"] = value;
                }

            }

        }

        private void tsmiAll_Click(object sender, EventArgs e)
        {
            SetSelected(Selected.All);
        }

        private void tsmiReverse_Click(object sender, EventArgs e)
        {
            SetSelected(Selected.Reverse);
        }

        private void tsmiNull_Click(object sender, EventArgs e)
        {
            SetSelected(Selected.Null);
        }

        /// <summary>
        /// Same action as pressing space in the grid.
        /// </summary>
        private void tsmiFill_Click(object sender, EventArgs e)
        {
            SetSelected(Selected.Fill);
        }

        /// <summary>
        /// Space runs the same fill as the context menu item.
        /// </summary>
        private void dgDiffTreatment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                SetSelected(Selected.Fill);
            }
        }

        /// <summary>
        /// Unlike Fill, this overwrites the method of every ticked row, even rows that already have
        /// one, and it leaves their SaleObject unchanged.
        /// </summary>
        private void cbbProcessModeBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(cbbProcessModeBatch.SelectedItem.ToString()))
            {
                string value = cbbProcessModeBatch.SelectedItem.ToString();
                // Commits the editor that is still open, such as a tick just clicked, so the
                // Selected filter below sees it.
                gvDiffTreatment.PostEditor();
                gvDiffTreatment.UpdateCurrentRow();
                dgDiffTreatment.Update();
                // The control's DataSource is the DataTable assigned in btnFind_Click, unlike the
                // view's DataView. Before any query it is null, and IsHasRow stops the run.
                DataTable dataTable = this.dgDiffTreatment.DataSource as DataTable;
                if (!Torvoza.Common.GenericCommon.IsHasRow(dataTable))
                {
                    return;
                }
                DataRow[] rows = dataTable.Select("Selected=True");
                if (rows.Length<=0)
                {
                    return;
                }
                foreach (DataRow item in rows)
                {
                    item["ProcessMode"] = value;
                }
            }
        }

        /// <summary>
        /// Chooses the action taken by SetSelected.
        /// </summary>
        private enum Selected
        {
            All,
            Reverse,
            Null,
            Fill,
        }
        #endregion
    }
}
