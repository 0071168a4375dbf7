/*
 * A work panel for closing warehouse stock. The first tab picks one warehouse and lists or deletes
 * its history closing dates. The second tab narrows warehouses by region; the user moves chosen
 * ones into the grid's second list, then runs a history close, a current-stock update, or both, up
 * to a cutoff date. The constructor builds the toolbars and Load fills captions, regions and
 * warehouses. Tab changes swap the bottom toolbar, and ButtonsClick routes the "Delete", "Close"
 * and "balance" buttons. Each service call reports through ReturnID and ReturnMessage, which are
 * read right after the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Pos;
using Dorvitec.Print;
using Dorvitec.Windows;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Torvoza.Controls;
using Torvoza.Fgs.Agent;

namespace Dorvitec.FgsForms
{
    public partial class FormWarehouseRecalculation : AreaWorkBase
    {
        /// <summary>
        /// Holds the "Warehouse" lookup table that code entry and the picker dialog search.
        /// SetWarehouseData builds it once, on first need.
        /// </summary>
        DataSet _SmallData = new DataSet();
        /// <summary>
        /// warehouseDt feeds the grid's first list, and region changes clear and refill it.
        /// warehouseDt2 is a copy made only in GetWarehouse, so lookups keep the first full list
        /// even after region filtering.
        /// </summary>
        DataTable warehouseDt,warehouseDt2;

        /// <summary>
        /// Used for the region dictionary and for history closing dates; a ReturnID above 0 is
        /// treated as success.
        /// </summary>
        WebServiceDorvitecGeneric generic = new WebServiceDorvitecGeneric();
        WebServiceDorvitecModule wsModule = new WebServiceDorvitecModule();

        /// <summary>
        /// Saves, updates and deletes warehouse stock; after each call a ReturnID below 1 is
        /// treated as failure.
        /// </summary>
        WebServiceDorvitecWarehouse wsWarehouse = new WebServiceDorvitecWarehouse();

        /// <summary>
        /// Toolbar 1 is shown while the first tab is selected, toolbar 2 while the second one is.
        /// </summary>
        BvipShopButtonTools buttonToolsBottom1;
        BvipShopButtonTools buttonToolsBottom2;

        /// <summary>
        /// InitializeComponent must run first so the date editor exists. MainConsole must be set
        /// before LoadThisWorkToFrame, which reads its language setting.
        /// </summary>
        public FormWarehouseRecalculation(FormConsoleBase parentForm)
        {
            InitializeComponent();

            // Takes the date from the server, not the local clock, and drops the time part.
            dateEditDorvitec1.DateTime = Torvoza.Fgs.Agent.Generic.GetServerDate().Date;
            MainConsole = parentForm;
            LoadThisWorkToFrame();
        }

        private void FormWarehouseRecalculation_Load(object sender, EventArgs e)
        {
            // Captions were loaded in LoadThisWorkToFrame, so SetFormCaptions can only run after
            // the constructor.
            this.Language = MainConsole.globalDorvitec.LanguageID;
            SetFormCaptions();
            BindRegion();

            // Fills the grid before captions are applied to both of its views.
            GetWarehouse();
            SetGridViewCaptions(grivWarehouse.gridView1);

            SetGridViewCaptions(grivWarehouse.gridView2);
        }

        /// <summary>
        /// 导入界面初始化时必须调用
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            // Stays null if loading captions throws before the dialog is created, so the finally
            // block checks it before closing.
            WaitDialogForm loading = null;
            try
            {
                this.Language = this.MainConsole.globalDorvitec.LanguageID;

                LoadCaptionsProperty("FormWarehouseRecalculation");

                loading = new WaitDialogForm(GetCaption("InitButtons"));

                // The toolbars are created only while still null, so repeated calls reuse the same
                // instances.
                this.ClearWorkTools();

                #region 创建底部按钮工具栏

                if (this.buttonToolsBottom1 == null)
                {
                    //新增
                    this.buttonToolsBottom1 = new BvipShopButtonTools(this, "WStockCalc");
                }
                if (this.buttonToolsBottom2 == null)
                {
                    //新增
                    this.buttonToolsBottom2 = new BvipShopButtonTools(this, "CS");
                    // Only the second toolbar is set to fill its container.
                    this.buttonToolsBottom2.Dock = DockStyle.Fill;
                }

                // The first tab is the page selected at design time, so its toolbar is the first
                // one shown.
                this[ToolsPosition.Bottom] = buttonToolsBottom1;

                #endregion 创建底部按钮工具栏

                loading.Caption = GetCaption("DisplayUI");

                this.LoadWorkTools();
            }
            catch (Exception ex)
            {
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (loading != null)
                {
                    loading.Close();
                }
                loading = null;
            }
        }

        /// <summary>
        /// 设置窗体文本以自定义语言
        /// </summary>
        private void SetFormCaptions()
        {
            this.checkBoxDorvitec1.Text = GetCaption("checkBoxDorvitec1");
            this.checkBoxDorvitec2.Text = GetCaption("checkBoxDorvitec2");
            this.groupBoxDorvitec1.Text = GetCaption("groupBoxDorvitec1");
            this.groupBoxDorvitec2.Text = GetCaption("groupBoxDorvitec2");
            this.groupBoxDorvitec4.Text = GetCaption("groupBoxDorvitec4");
            this.groupBoxDorvitec5.Text = GetCaption("groupBoxDorvitec5");
            this.labelDorvitec1.Text = GetCaption("labelDorvitec1");
            this.labelDorvitec8.Text = GetCaption("labelDorvitec8");
            this.lblWarehouseId.Text = GetCaption("lblwarehouseId");
            this.lblWarehouseName.Text = GetCaption("lblwarehouseName");
            this.xtraTabPage1.Text = GetCaption("xtraTabPage1");
            this.xtraTabPage2.Text = GetCaption("xtraTabPage2");
        }

        /// <summary>
        /// 切换标签页
        /// </summary>
        public void ChangeBottomToolsByPageCurrIndex()
        {
            // Index 0 is the settlement-date tab; any other index means the second tab.
            if (tabControlDorvitec1.SelectedTabPageIndex == 0)
            {
                this[ToolsPosition.Bottom] = this.buttonToolsBottom1;
            }
            else
            {
                this[ToolsPosition.Bottom] = this.buttonToolsBottom2;
            }
            // Add appends to the end, so RemoveAt(0) then drops the earliest control, which is the
            // toolbar shown before when the container held only that one.
            MainConsole[ToolsPosition.Bottom].Controls.Add(this[ToolsPosition.Bottom]);
            MainConsole[ToolsPosition.Bottom].Controls.RemoveAt(0);
        }

        /// <summary>
        /// 切换标签时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlDorvitec1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            ChangeBottomToolsByPageCurrIndex();
        }

        /// <summary>
        /// 绑定地区下拉列表
        /// </summary>
        private void BindRegion()
        {
            // If the service returns null, the region selector is left unbound and no region
            // filtering can happen.
            DataSet dsTemp = generic.GetDictList(Generic.WsDorvitecGeneric.DictType.RegionList);
            if (dsTemp != null)
            {
                Dictionary<string, string> srcCap = new Dictionary<string, string>();
                srcCap["Region"] = "区域";
                this.bcmRegion.SelectProperties.DataSourceCaptions = srcCap;
                this.bcmRegion.SelectProperties.DataSource = dsTemp.Tables[0];

                // Shows only the selection column and "Region", and shows "Region" as the display
                // text.
                this.bcmRegion.SelectProperties.VisibleColumns = new System.Collections.Generic.List<string> { this.bcmRegion.SelectProperties.SelColName, "Region" };
                this.bcmRegion.SelectProperties.DisplayFieldName = "Region";

                bcmRegion.ResetDisplayText();
            }
        }

        /// <summary>
        /// 获得仓库
        /// </summary>
        private void GetWarehouse()
        {
            // Turns the service rows' warehouse_no and warehouse_na into the two columns used by
            // the grid and all lookups.
            warehouseDt = new DataTable();
            warehouseDt.Columns.Add("warehouseId", typeof(string));
            warehouseDt.Columns.Add("warehouseName", typeof(string));

            DataSet ds = Common.Utility.GetFilterDataSet();
            // The filter limits rows to the current user, the agent-mode flag as "1" or "0",
            // warehouses the user may edit, and ones not shut out.
            Common.Utility.AddFilter("__UserNo", GlobalDorvitec.StaticUserID, ds.Tables[0]);
            Common.Utility.AddFilter("IsAgent", GlobalDorvitec.IsAgentMode ? "1" : "0", ds.Tables[0]);

            Common.Utility.AddFilter("IsEditRight", "1", ds.Tables[0]); //必须是本人维护的才能修改
            Common.Utility.AddFilter("Shutout", "0", ds.Tables[0]);//屏蔽的不显示
            DataTable dt = Torvoza.Fgs.Agent.Warehouse.Find(ds);
            // With no rows, the empty table is still copied and bound, so the grid shows an empty
            // list.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    DataRow newDr = warehouseDt.NewRow();
                    newDr["warehouseId"] = dr["warehouse_no"];
                    newDr["warehouseName"] = dr["warehouse_na"];
                    warehouseDt.Rows.Add(newDr);
                }
            }
            warehouseDt2 = warehouseDt.Copy();
            grivWarehouse.List1Table = warehouseDt;
            grivWarehouse.InitData();
        }

        /// <summary>
        /// 键盘输入切换工具上对应按钮哪怕不显示按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Leaves the key unhandled, so the console goes on processing it.
            e.Handled = false;
        }

        /// <summary>
        /// 按钮执行事件
        /// </summary>
        /// <param name="button"></param>
        /// <param name="e"></param>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            // Stays true on every path, so callers always see the click as handled.
            bool result = true;

            base.ButtonsClick(button, e);

            switch (button.ButtonName)
            {
                case "Delete":
                    {
                        if (XtraMessageBox.Show(GetCaption("YesOrNo"), GetCaption("Del"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // The date list is reloaded whether or not the delete succeeded, and
                            // it is replaced only when the date query reports success; otherwise
                            // the old entries stay.
                            DelDate();
                            string[] arryDate = generic.GetWarehouseHStockDateList(btnWarehouse.Text);
                            if (generic.ReturnID > 0)
                            {
                                listDate.Items.Clear();
                                foreach (string date in arryDate)
                                {
                                    listDate.Items.Add(date);
                                }
                            }
                        }
                    }
                    break;
                case "Close":
                    // Closes the hosting console, not only this panel.
                    MainConsole.Close();
                    break;
                case "balance":
                    Balance();
                    break;
            }
            return result;
        }

        /// <summary>
        /// 结存
        /// </summary>
        private void Balance()
        {
            #region try

            try
            {
                // The warehouses to close are the rows the user moved into the grid's second list.
                DataTable dtSelected = grivWarehouse.gridControl2.DataSource as DataTable;
                if (!GenericObject.IsHasRow(dtSelected))
                {
                    Common.Utility.ShowMessage("请选择需要结存重算的仓库");
                    return;
                }

                DataSet tempDs = null;

                DataSet dsUnPostedBill = null;

                // Both pre-checks run over every selected warehouse before any save. One blocking
                // row for any warehouse ends the whole run, including the current-stock update.
                if (checkBoxDorvitec1.Checked)//结为历史库存
                {
                    foreach (DataRow drWarehouse in dtSelected.Rows)
                    {
                        //检查有没有未审核的单据
                        dsUnPostedBill = Torvoza.Fgs.Agent.Generic.GetUnPostedBillByWarehouse(drWarehouse["warehouseId"].ToString(), dateEditDorvitec1.DateTime.Date);

                        // The first DataSet returned becomes the accumulator, and each later one
                        // is merged into it. For example, warehouses A and B with one and zero
                        // unposted bills give a one-row table, which opens the list and stops.
                        if (tempDs == null)
                        {
                            tempDs = dsUnPostedBill;
                        }
                        else
                        {
                            tempDs.Merge(dsUnPostedBill);
                        }
                    }
                    // The unposted-bill check uses the cutoff date with its time dropped.
                    if (tempDs != null && tempDs.Tables[0] != null && tempDs.Tables[0].Rows.Count > 0)
                    {
                        FormGridViewer fUnPostedBill = new FormGridViewer(tempDs.Tables[0]);
                        fUnPostedBill.Text = "没有审核的单据列表";
                        fUnPostedBill.FieldListStrings = "BillType,BillID,BillDate,Warehouse_No,Warehouse_Na";
                        fUnPostedBill.FieldCaptionListStrings = "项目,单号,单据日期,仓库编号,仓库简称";

                        fUnPostedBill.FieldInvisibleListStrings = "Posted";
                        fUnPostedBill.ShowDialog();
                        return;
                    }
                    else
                    {
                        //结存前检查存在未处理的盘点差异

                        DataSet dsUnprocessedDiff = null;
                        // Reset so the difference check starts a fresh accumulator instead of
                        // merging into the empty bill result.
                        tempDs = null;

                        foreach (DataRow drWarehouse in dtSelected.Rows)
                        {
                            // This check passes the date editor's full DateTime.
                            dsUnprocessedDiff = WarePdStock.GetNotCompareProcess(drWarehouse["warehouseId"].ToString(), dateEditDorvitec1.DateTime);

                            if (tempDs == null)
                            {
                                tempDs = dsUnprocessedDiff;
                            }
                            else
                            {
                                tempDs.Merge(dsUnprocessedDiff);
                            }
                        }

                        if (tempDs != null && tempDs.Tables[0].Rows.Count > 0)
                        {
                            // BillType is removed before display; it is not among the fields the
                            // viewer is told to show.
                            tempDs.Tables[0].Columns.Remove("BillType");

                            FormGridViewer fUnProcessedData = new FormGridViewer(tempDs.Tables[0]);
                            fUnProcessedData.Text = "未处理差异的单据列表";
                            fUnProcessedData.FieldListStrings = "BillName,BillID,Manual_ID,BillDate,OutItemID,OutItemName,InItemID,InItemName";
                            fUnProcessedData.FieldCaptionListStrings = "单据名称,单号,手工单号,日期,出货方编号,出货方简称,进货方编号,进货方简称";
                            fUnProcessedData.ShowDialog();
                            return;
                        }

                        foreach (DataRow drWarehouse in dtSelected.Rows)
                            {
                                // Sends the cutoff as a short date string, which follows the
                                // current culture format.
                                wsWarehouse.SaveHStockByWarehouse(drWarehouse["warehouseId"].ToString(), dateEditDorvitec1.DateTime.ToShortDateString());

                                // A failed save stops the run as an exception does: warehouses
                                // already saved keep their closing, and no success is shown.
                                if (wsWarehouse.ReturnID < 1)
                                {
                                    Common.Utility.ShowMessage("仓库[" + drWarehouse["warehouseId"].ToString() + "] 结存失败 原因：" + wsWarehouse.ReturnMessage);
                                    return;
                                }
                            }
                    }
                }

                // This step runs whether or not the history close ran. It runs alone when only
                // checkBoxDorvitec2 is checked.
                if (checkBoxDorvitec2.Checked)
                {
                    // A failed update shows a message and the loop moves on to the next warehouse,
                    // so the final success message still appears.
                    foreach (DataRow drWarehouse in dtSelected.Rows)
                    {
                        wsWarehouse.UpdateStockByWarehouse(drWarehouse["warehouseId"].ToString(), dateEditDorvitec1.DateTime.ToShortDateString());

                        if (wsWarehouse.ReturnID < 1)
                        {
                            Common.Utility.ShowMessage("仓库[" + drWarehouse["warehouseId"].ToString() + "] 更新失败 原因："+wsWarehouse.ReturnMessage);
                        }
                    }
                }

                // Also shown when neither box is checked, since then both steps are skipped.
                UICommon.Show(GetCaption("balanceMess"), GetCaption("balance"));
            }
            catch (Exception ex)
            {
                // Any exception from the checks or service calls ends the run with only its
                // message shown.
                UICommon.Show(ex.Message, GetCaption("balance"));
            }

            #endregion
        }

        /// <summary>
        /// 删除日期
        /// </summary>
        private void DelDate()
        {
            // SelectedValue is null when no date in the list is selected, and then nothing is
            // deleted.
            if (listDate.SelectedValue != null)
            {
                // Deletes the closing for the warehouse code typed in the first tab and the
                // selected date.
                wsWarehouse.DeleteHStockByWarehouse(btnWarehouse.Text, listDate.SelectedValue.ToString());
                if (wsWarehouse.ReturnID < 1)
                {
                    UICommon.Show(wsWarehouse.ReturnMessage, GetCaption("Del"));
                    return;
                }
                UICommon.Show(GetCaption("DelMess"), GetCaption("Del"));
            }
            else
            {
                UICommon.Show(GetCaption("DateNull"), GetCaption("Del"));
            }
        }

        /// <summary>
        /// 获得日期
        /// </summary>
        /// <param name="warehouseID"></param>
        private void GetStockData(string warehouseID)
        {
            // Called with an empty code after a failed lookup or on leaving an empty editor; the
            // list is replaced only if the service reports success.
            string[] arryDate = generic.GetWarehouseHStockDateList(warehouseID);
            if (generic.ReturnID > 0)
            {
                listDate.Items.Clear();
                foreach (string date in arryDate)
                {
                    listDate.Items.Add(date);
                }
            }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        private void SetWarehouseData()
        {
            // Builds the lookup table only once per panel, so later region refreshes do not change
            // what the lookups find.
            if (_SmallData.Tables.Contains("Warehouse"))
            {
                return;
            }

            // The cached table is a copy, so renaming or adding it leaves warehouseDt2 untouched.
            DataTable dt = warehouseDt2.Copy();

            dt.TableName = "Warehouse";
            _SmallData.Tables.Add(dt);
        }

        private void btnWarehouse_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FormFilterTable fFilter = new FormFilterTable();
            fFilter.Language = this.Language;
            fFilter.FormID = "FormWarehouseRecalculation";
            fFilter.Text = GetCaption("Title1");
            SetWarehouseData();
            fFilter.FilterFieldID = "warehouseId";
            fFilter.FilterTagID = GetCaption("warehouseId");
            fFilter.FilterTable = _SmallData.Tables["Warehouse"];

            // On OK the code and name come from the chosen row, and its closing dates are loaded.
            // The dialog is disposed after either result.
            if (fFilter.ShowDialog() == DialogResult.OK)
            {
                DataRow dRow = fFilter.DataRowReturn;
                btnWarehouse.Text = dRow["warehouseId"].ToString().Trim();
                txtWarehouseAbbrev.Text = dRow["warehouseName"].ToString().Trim();

                GetStockData(btnWarehouse.Text);
            }
            fFilter.Dispose();
        }

        private void btnWarehouse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter with text looks up the code; Enter on an empty editor opens the picker
                // dialog instead.
                if (btnWarehouse.Text.Trim() != "")
                {
                    if (!_SmallData.Tables.Contains("Warehouse"))
                    {
                        SetWarehouseData();
                    }
                    
                    // Quotes are doubled for the DataTable filter. For example, W'1 gives "
                    // warehouseId = 'W''1' ".
                    DataRow[] dr1 = _SmallData.Tables["Warehouse"].Select(" warehouseId = '" + btnWarehouse.Text.Trim().Replace("'", "''") + "' ");
                    if (dr1.Length > 0)
                    {
                        txtWarehouseAbbrev.Text = dr1[0]["warehouseName"].ToString().Trim();
                    }
                    else
                    {
                        // An unknown code clears both boxes and keeps focus, so the date load
                        // below then runs with an empty code.
                        UICommon.Show(GetCaption("TheWarehouseIsNotHere"), GetCaption("GetWarehouse"));
                        btnWarehouse.Text = "";
                        txtWarehouseAbbrev.Text = "";
                        btnWarehouse.Focus();
                    }
                }
                else
                {
                    btnWarehouse_ButtonClick(null, null);
                }
                // Runs after either branch, using whatever code the editor holds at that point.
                GetStockData(btnWarehouse.Text);
            }
        }

        private void btnWarehouse_Leave(object sender, EventArgs e)
        {
            // Same lookup as the Enter key, but shown as an error; an empty editor skips the
            // lookup and still reloads dates.
            if (btnWarehouse.Text.Trim() != "")
            {
                if (!_SmallData.Tables.Contains("Warehouse"))
                {
                    SetWarehouseData();
                }

                DataRow[] dr1 = _SmallData.Tables["Warehouse"].Select(" warehouseId = '" + btnWarehouse.Text.Trim().Replace("'", "''") + "' ");
                if (dr1.Length > 0)
                {
                    txtWarehouseAbbrev.Text = dr1[0]["warehouseName"].ToString().Trim();
                }
                else
                {
                    UICommon.ShowError(GetCaption("TheWarehouseIsNotHere"), GetCaption("GetWarehouse"));
                    btnWarehouse.Text = "";
                    txtWarehouseAbbrev.Text = "";
                    btnWarehouse.Focus();
                }
            }
            GetStockData(btnWarehouse.Text);
        }

        private void RefreshWarehouseListByRegion()
        {
            // Clears the bound table first, so the old list is gone even if the service call
            // returns null.
            warehouseDt.Clear();
            WsDorvitecModule.WarehouseFilter filter = new WsDorvitecModule.WarehouseFilter();
            string filterStr = " AND Region in({0})";
            DataTable dtRegion = bcmRegion.SelectProperties.GetSelectedDataTable(false);
            // With no region selected, the filter is sent without a FilterString. For example,
            // regions North and O'Hare give " AND Region in('North','O''Hare')".
            if (dtRegion.Rows.Count > 0)
            {
                string regionStr = "";
                foreach (DataRow dr in dtRegion.Rows)
                {
                    regionStr += "'" + GenericObject.ConvertToString(dr[0]).Replace("'", "''") + "',";
                }
                regionStr = regionStr.TrimEnd(',');
                filter.FilterString = string.Format(filterStr, regionStr);
            }

            WsDorvitecModule.Warehouse[] whList = wsModule.GetWarehouseListByFilter(filter);
            // A null result leaves the grid without a rebind on a cleared table; an empty array
            // rebinds an empty list.
            if (whList != null)
            {
                if (whList.Length > 0)
                {
                    foreach (WsDorvitecModule.Warehouse w in whList)
                    {
                        DataRow dr = warehouseDt.NewRow();
                        dr["warehouseId"] = w.WarehouseId;
                        dr["warehouseName"] = w.WarehouseName;
                        warehouseDt.Rows.Add(dr);
                    }
                }
                grivWarehouse.List1Table = warehouseDt;
                grivWarehouse.InitData();
            }

        }

        private void bcmRegion_ValueChanged(object sender, EventArgs e)
        {
            // Every change in the region selection calls the service again and rebuilds the grid's
            // first list.
            RefreshWarehouseListByRegion();
        }

        private System.ComponentModel.IContainer components;
        private TabControlDorvitec tabControlDorvitec1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private GroupBoxDorvitec groupBoxDorvitec1;
        private LabelDorvitec lblWarehouseId;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private TextBoxDorvitec txtWarehouseAbbrev;
        private LabelDorvitec lblWarehouseName;
        private GroupBoxDorvitec groupBoxDorvitec2;
        private PanelDorvitec panelDorvitec2;
        private GroupBoxDorvitec groupBoxDorvitec3;
        private LabelDorvitec labelDorvitec1;
        /// <summary>
        /// Dual-list grid: List1Table supplies the choices, and gridControl2's table holds the
        /// selection that Balance reads.
        /// </summary>
        private GrivColor grivWarehouse;
        private GroupBoxDorvitec groupBoxDorvitec4;
        /// <summary>
        /// Selects the history close path, with its unposted-bill and stocktake-difference checks.
        /// </summary>
        private CheckBoxDorvitec checkBoxDorvitec1;
        /// <summary>
        /// Selects the current-stock update, which runs after the history close or on its own.
        /// </summary>
        private CheckBoxDorvitec checkBoxDorvitec2;
        private GroupBoxDorvitec groupBoxDorvitec5;
        /// <summary>
        /// The cutoff date for both closing steps; it starts at the server date.
        /// </summary>
        private DateEditDorvitec dateEditDorvitec1;
        private LabelDorvitec labelDorvitec8;
        /// <summary>
        /// Lists the closing dates of the warehouse in btnWarehouse; deletes act on its selected
        /// entry.
        /// </summary>
        private ListBoxDorvitec listDate;
        private ButtonEditDorvitec btnWarehouse;
        private ButtonEditCheckedMultiSelect bcmRegion;

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal is explicit.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires the tab change, warehouse editor click, key and leave,
        /// region change, and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlDorvitec1 = new TabControlDorvitec();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.groupBoxDorvitec2 = new GroupBoxDorvitec();
            this.listDate = new ListBoxDorvitec();
            this.groupBoxDorvitec1 = new GroupBoxDorvitec();
            this.btnWarehouse = new ButtonEditDorvitec();
            this.txtWarehouseAbbrev = new TextBoxDorvitec();
            this.lblWarehouseName = new LabelDorvitec();
            this.lblWarehouseId = new LabelDorvitec();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.grivWarehouse = new GrivColor();
            this.groupBoxDorvitec3 = new GroupBoxDorvitec();
            this.bcmRegion = new ButtonEditCheckedMultiSelect();
            this.labelDorvitec1 = new LabelDorvitec();
            this.panelDorvitec2 = new PanelDorvitec();
            this.groupBoxDorvitec5 = new GroupBoxDorvitec();
            this.dateEditDorvitec1 = new DateEditDorvitec();
            this.labelDorvitec8 = new LabelDorvitec();
            this.groupBoxDorvitec4 = new GroupBoxDorvitec();
            this.checkBoxDorvitec2 = new CheckBoxDorvitec();
            this.checkBoxDorvitec1 = new CheckBoxDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).BeginInit();
            this.tabControlDorvitec1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec2)).BeginInit();
            this.groupBoxDorvitec2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).BeginInit();
            this.groupBoxDorvitec1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseAbbrev.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec3)).BeginInit();
            this.groupBoxDorvitec3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcmRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec2)).BeginInit();
            this.panelDorvitec2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec5)).BeginInit();
            this.groupBoxDorvitec5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec4)).BeginInit();
            this.groupBoxDorvitec4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDorvitec2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDorvitec1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlDorvitec1
            // 
            this.tabControlDorvitec1.Dock = DockStyle.Fill;
            this.tabControlDorvitec1.Location = new System.Drawing.Point(0, 0);
            this.tabControlDorvitec1.Margin = new Padding(1);
            this.tabControlDorvitec1.Name = "tabControlDorvitec1";
            this.tabControlDorvitec1.SelectedTabPage = this.xtraTabPage1;
            this.tabControlDorvitec1.Size = new System.Drawing.Size(720, 512);
            this.tabControlDorvitec1.TabIndex = 0;
            this.tabControlDorvitec1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.tabControlDorvitec1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlDorvitec1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.groupBoxDorvitec2);
            this.xtraTabPage1.Controls.Add(this.groupBoxDorvitec1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(711, 480);
            this.xtraTabPage1.Text = "&A.仓库结算管理";
            // 
            // groupBoxDorvitec2
            // 
            this.groupBoxDorvitec2.Controls.Add(this.listDate);
            this.groupBoxDorvitec2.Dock = DockStyle.Fill;
            this.groupBoxDorvitec2.Location = new System.Drawing.Point(0, 80);
            this.groupBoxDorvitec2.Name = "groupBoxDorvitec2";
            this.groupBoxDorvitec2.Size = new System.Drawing.Size(711, 400);
            this.groupBoxDorvitec2.TabIndex = 3;
            this.groupBoxDorvitec2.Text = "结存日期";
            // 
            // listDate
            // 
            this.listDate.Dock = DockStyle.Fill;
            this.listDate.Location = new System.Drawing.Point(2, 21);
            this.listDate.Name = "listDate";
            this.listDate.Size = new System.Drawing.Size(707, 377);
            this.listDate.TabIndex = 0;
            // 
            // groupBoxDorvitec1
            // 
            this.groupBoxDorvitec1.Controls.Add(this.btnWarehouse);
            this.groupBoxDorvitec1.Controls.Add(this.txtWarehouseAbbrev);
            this.groupBoxDorvitec1.Controls.Add(this.lblWarehouseName);
            this.groupBoxDorvitec1.Controls.Add(this.lblWarehouseId);
            this.groupBoxDorvitec1.Dock = DockStyle.Top;
            this.groupBoxDorvitec1.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDorvitec1.Name = "groupBoxDorvitec1";
            this.groupBoxDorvitec1.Size = new System.Drawing.Size(711, 80);
            this.groupBoxDorvitec1.TabIndex = 0;
            this.groupBoxDorvitec1.Text = "仓库条件";
            // 
            // btnWarehouse
            // 
            this.btnWarehouse.EditValue = "";
            this.btnWarehouse.EnterMoveNextControl = true;
            this.btnWarehouse.Location = new System.Drawing.Point(87, 40);
            this.btnWarehouse.Name = "btnWarehouse";
            this.btnWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnWarehouse.Size = new System.Drawing.Size(170, 21);
            this.btnWarehouse.TabIndex = 8;
            this.btnWarehouse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnWarehouse_ButtonClick);
            this.btnWarehouse.Leave += new EventHandler(this.btnWarehouse_Leave);
            this.btnWarehouse.KeyDown += new KeyEventHandler(this.btnWarehouse_KeyDown);
            // 
            // txtWarehouseAbbrev
            // 
            this.txtWarehouseAbbrev.Enabled = false;
            this.txtWarehouseAbbrev.Location = new System.Drawing.Point(336, 40);
            this.txtWarehouseAbbrev.Name = "txtWarehouseAbbrev";
            this.txtWarehouseAbbrev.Size = new System.Drawing.Size(160, 21);
            this.txtWarehouseAbbrev.TabIndex = 3;
            // 
            // lblWarehouseName
            // 
            this.lblWarehouseName.AutoSize = true;
            this.lblWarehouseName.BackColor = System.Drawing.Color.Transparent;
            this.lblWarehouseName.Location = new System.Drawing.Point(263, 43);
            this.lblWarehouseName.Name = "lblWarehouseName";
            this.lblWarehouseName.Size = new System.Drawing.Size(67, 14);
            this.lblWarehouseName.TabIndex = 2;
            this.lblWarehouseName.Text = "仓库简称：";
            // 
            // lblWarehouseId
            // 
            this.lblWarehouseId.AutoSize = true;
            this.lblWarehouseId.BackColor = System.Drawing.Color.Transparent;
            this.lblWarehouseId.Location = new System.Drawing.Point(14, 43);
            this.lblWarehouseId.Name = "lblWarehouseId";
            this.lblWarehouseId.Size = new System.Drawing.Size(67, 14);
            this.lblWarehouseId.TabIndex = 0;
            this.lblWarehouseId.Text = "仓库编号：";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.grivWarehouse);
            this.xtraTabPage2.Controls.Add(this.groupBoxDorvitec3);
            this.xtraTabPage2.Controls.Add(this.panelDorvitec2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(711, 480);
            this.xtraTabPage2.Text = "&B.仓库结存,重算";
            // 
            // grivWarehouse
            // 
            this.grivWarehouse.Dock = DockStyle.Fill;
            this.grivWarehouse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grivWarehouse.List1Table = null;
            this.grivWarehouse.Location = new System.Drawing.Point(212, 0);
            this.grivWarehouse.Name = "grivWarehouse";
            this.grivWarehouse.Size = new System.Drawing.Size(499, 414);
            this.grivWarehouse.TabIndex = 3;
            // 
            // groupBoxDorvitec3
            // 
            this.groupBoxDorvitec3.Controls.Add(this.bcmRegion);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec1);
            this.groupBoxDorvitec3.Dock = DockStyle.Left;
            this.groupBoxDorvitec3.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDorvitec3.Name = "groupBoxDorvitec3";
            this.groupBoxDorvitec3.Size = new System.Drawing.Size(212, 414);
            this.groupBoxDorvitec3.TabIndex = 2;
            this.groupBoxDorvitec3.Text = "仓库范围限定";
            // 
            // bcmRegion
            // 
            this.bcmRegion.Caption = "";
            this.bcmRegion.Location = new System.Drawing.Point(72, 36);
            this.bcmRegion.Name = "bcmRegion";
            this.bcmRegion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bcmRegion.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bcmRegion.Size = new System.Drawing.Size(116, 21);
            this.bcmRegion.TabIndex = 18;
            this.bcmRegion.ValueChanged += new EventHandler(this.bcmRegion_ValueChanged);
            // 
            // labelDorvitec1
            // 
            this.labelDorvitec1.AutoSize = true;
            this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec1.Location = new System.Drawing.Point(23, 39);
            this.labelDorvitec1.Name = "labelDorvitec1";
            this.labelDorvitec1.Size = new System.Drawing.Size(43, 14);
            this.labelDorvitec1.TabIndex = 3;
            this.labelDorvitec1.Text = "区域：";
            // 
            // panelDorvitec2
            // 
            this.panelDorvitec2.Controls.Add(this.groupBoxDorvitec5);
            this.panelDorvitec2.Controls.Add(this.groupBoxDorvitec4);
            this.panelDorvitec2.Dock = DockStyle.Bottom;
            this.panelDorvitec2.Location = new System.Drawing.Point(0, 414);
            this.panelDorvitec2.Margin = new Padding(1);
            this.panelDorvitec2.Name = "panelDorvitec2";
            this.panelDorvitec2.Size = new System.Drawing.Size(711, 66);
            this.panelDorvitec2.TabIndex = 1;
            // 
            // groupBoxDorvitec5
            // 
            this.groupBoxDorvitec5.Controls.Add(this.dateEditDorvitec1);
            this.groupBoxDorvitec5.Controls.Add(this.labelDorvitec8);
            this.groupBoxDorvitec5.Dock = DockStyle.Fill;
            this.groupBoxDorvitec5.Location = new System.Drawing.Point(282, 2);
            this.groupBoxDorvitec5.Name = "groupBoxDorvitec5";
            this.groupBoxDorvitec5.Size = new System.Drawing.Size(427, 62);
            this.groupBoxDorvitec5.TabIndex = 1;
            this.groupBoxDorvitec5.Text = "日期条件";
            // 
            // dateEditDorvitec1
            // 
            this.dateEditDorvitec1.EditValue = null;
            this.dateEditDorvitec1.Location = new System.Drawing.Point(95, 29);
            this.dateEditDorvitec1.Name = "dateEditDorvitec1";
            this.dateEditDorvitec1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDorvitec1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDorvitec1.Size = new System.Drawing.Size(127, 21);
            this.dateEditDorvitec1.TabIndex = 1;
            // 
            // labelDorvitec8
            // 
            this.labelDorvitec8.AutoSize = true;
            this.labelDorvitec8.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec8.Location = new System.Drawing.Point(22, 33);
            this.labelDorvitec8.Name = "labelDorvitec8";
            this.labelDorvitec8.Size = new System.Drawing.Size(67, 14);
            this.labelDorvitec8.TabIndex = 0;
            this.labelDorvitec8.Text = "截止日期：";
            // 
            // groupBoxDorvitec4
            // 
            this.groupBoxDorvitec4.Controls.Add(this.checkBoxDorvitec2);
            this.groupBoxDorvitec4.Controls.Add(this.checkBoxDorvitec1);
            this.groupBoxDorvitec4.Dock = DockStyle.Left;
            this.groupBoxDorvitec4.Location = new System.Drawing.Point(2, 2);
            this.groupBoxDorvitec4.Name = "groupBoxDorvitec4";
            this.groupBoxDorvitec4.Size = new System.Drawing.Size(280, 62);
            this.groupBoxDorvitec4.TabIndex = 0;
            this.groupBoxDorvitec4.Text = "结存方式";
            // 
            // checkBoxDorvitec2
            // 
            this.checkBoxDorvitec2.Location = new System.Drawing.Point(150, 31);
            this.checkBoxDorvitec2.Name = "checkBoxDorvitec2";
            this.checkBoxDorvitec2.Properties.Caption = "更新当前库存";
            this.checkBoxDorvitec2.Size = new System.Drawing.Size(102, 19);
            this.checkBoxDorvitec2.TabIndex = 1;
            // 
            // checkBoxDorvitec1
            // 
            this.checkBoxDorvitec1.Location = new System.Drawing.Point(20, 31);
            this.checkBoxDorvitec1.Name = "checkBoxDorvitec1";
            this.checkBoxDorvitec1.Properties.Caption = "结为历史库存";
            this.checkBoxDorvitec1.Size = new System.Drawing.Size(102, 19);
            this.checkBoxDorvitec1.TabIndex = 0;
            // 
            // FormWarehouseRecalculation
            // 
            this.Controls.Add(this.tabControlDorvitec1);
            this.Name = "FormWarehouseRecalculation";
            this.Size = new System.Drawing.Size(720, 512);
            this.Load += new EventHandler(this.FormWarehouseRecalculation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).EndInit();
            this.tabControlDorvitec1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec2)).EndInit();
            this.groupBoxDorvitec2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).EndInit();
            this.groupBoxDorvitec1.ResumeLayout(false);
            this.groupBoxDorvitec1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseAbbrev.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec3)).EndInit();
            this.groupBoxDorvitec3.ResumeLayout(false);
            this.groupBoxDorvitec3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcmRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec2)).EndInit();
            this.panelDorvitec2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec5)).EndInit();
            this.groupBoxDorvitec5.ResumeLayout(false);
            this.groupBoxDorvitec5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec4)).EndInit();
            this.groupBoxDorvitec4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDorvitec2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDorvitec1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
