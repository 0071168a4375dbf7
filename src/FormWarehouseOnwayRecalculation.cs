/*
 * Runs the work area for recalculating and deleting warehouse in-transit balances inside a console
 * form. The constructor builds two bottom toolbars and shows the first one; switching tabs swaps
 * them in the console. On load, the region picker and the warehouse list are filled. On the first
 * tab, the user picks one warehouse and its saved balance dates are listed, so a selected date can
 * be deleted. On the second tab, the user chooses warehouses in the grid, narrowed by region, and
 * Balance recalculates each one up to the cutoff date, but only when no unposted bills are found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Dorvitec.Windows;
using Dorvitec.Pos;
using Dorvitec.Common;
using Dorvitec.Generic;

namespace Dorvitec.FgsForms
{
    public partial class FormWarehouseOnwayRecalculation : AreaWorkBase
    {
        /// <summary>
        /// Holds the "Warehouse" lookup table that the warehouse code editor and its picker search;
        /// SetWarehouseData fills it once.
        /// </summary>
        DataSet _SmallData = new DataSet();
        private Generic.WebServiceDorvitecGeneric generic = new Generic.WebServiceDorvitecGeneric();
        /// <summary>
        /// Used by RefreshWarehouseListByRegion to fetch the warehouses that match the region
        /// filter.
        /// </summary>
        private Generic.WebServiceDorvitecModule wsModule = new Dorvitec.Generic.WebServiceDorvitecModule();
        private Generic.WebServiceDorvitecWarehouse wsWarehouse = new Generic.WebServiceDorvitecWarehouse();
        public FormWarehouseOnwayRecalculation(FormConsoleBase parentForm)
        {
            this.InitializeComponent();

            // Defaults the cutoff date to the server's date with the time cut off, not the local
            // clock.
            this.dateEditDorvitec1.DateTime = Torvoza.Fgs.Agent.Generic.GetServerDate().Date;

            // MainConsole must be set before LoadThisWorkToFrame, because that method reads the
            // language from it and places the toolbars in it.
            this.MainConsole = parentForm;

            this.LoadThisWorkToFrame();
        }

        /// <summary>
        /// The order matters: captions need the language, and GetWarehouse fills warehouseDt and
        /// warehouseDt2, which the region refresh and SetWarehouseData later depend on.
        /// </summary>
        private void FormWarehouseOnwayRecalculation_Load(object sender, EventArgs e)
        {
            this.Language = this.MainConsole.globalDorvitec.LanguageID;

            this.SetFormCaptions();

            this.BindRegion();

            this.GetWarehouse();

            this.SetGridViewCaptions(this.grivWarehouse.gridView1);
            this.SetGridViewCaptions(this.grivWarehouse.gridView2);
        }

        /// <summary>
        /// 装载这个区域
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            // The wait dialog is closed in finally, so it is closed even when loading the toolbars
            // throws; errors are shown, not rethrown.
            DevExpress.Utils.WaitDialogForm dialog = null;
            try
            {
                //读出语言
                this.Language = this.MainConsole.globalDorvitec.LanguageID;
                //装入帐面设置
                this.LoadCaptionsProperty("FormWarehouseRecalculation");
                //装入按钮工具条
                dialog = new DevExpress.Utils.WaitDialogForm(this.GetCaption("InitButtons"));
                this.ClearWorkTools();

                // The null checks build each toolbar only once if this method runs again;
                // "WStockCalc" serves the first tab and "CS" serves the second.
                if (this.buttonToolsBottom1 == null)
                {
                    this.buttonToolsBottom1 = new BvipShopButtonTools(this, "WStockCalc");
                }
                if (this.buttonToolsBottom2 == null)
                {
                    this.buttonToolsBottom2 = new BvipShopButtonTools(this, "CS");
                    this.buttonToolsBottom2.Dock = DockStyle.Fill;
                }

                // Starts with the first tab's toolbar, matching the tab that the designer selects.
                this[ToolsPosition.Bottom] = this.buttonToolsBottom1;

                //显示完成
                dialog.Caption = this.GetCaption("DisplayUI");

                this.LoadWorkTools();
            }
            catch (Exception ex)
            {
                Common.ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (dialog != null) { dialog.Close(); }
                dialog = null;
            }
        }

        /// <summary>
        /// 设置界面标题
        /// </summary>
        private void SetFormCaptions()
        {
            this.groupBoxDorvitec1.Text = this.GetCaption("groupBoxDorvitec1");
            this.groupBoxDorvitec2.Text = this.GetCaption("groupBoxDorvitec2");
            this.groupBoxDorvitec5.Text = this.GetCaption("groupBoxDorvitec5");

            this.labelDorvitec1.Text = this.GetCaption("labelDorvitec1");
            this.labelDorvitec8.Text = this.GetCaption("labelDorvitec8");
            this.lblWarehouseId.Text = this.GetCaption("lblwarehouseId");
            this.lblWarehouseName.Text = this.GetCaption("lblwarehouseName");
        }

        //TabControl改变工具按钮
        public void ChangeBottomToolsByPageCurrIndex()
        {
            // Tab index 0 gets buttonToolsBottom1 and any other tab gets buttonToolsBottom2.
            if (this.tabControlDorvitec1.SelectedTabPageIndex == 0)
            {
                this[ToolsPosition.Bottom] = this.buttonToolsBottom1;
            }
            else
            {
                this[ToolsPosition.Bottom] = this.buttonToolsBottom2;
            }

            // Controls.Add appends the new toolbar and RemoveAt(0) removes the first child, so
            // with one toolbar already shown the old one is removed and the new one stays.
            this.MainConsole[ToolsPosition.Bottom].Controls.Add(this[ToolsPosition.Bottom]);
            this.MainConsole[ToolsPosition.Bottom].Controls.RemoveAt(0);//清理控件
        }

        private void tabControlDorvitec1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.ChangeBottomToolsByPageCurrIndex(); //换工具按钮
        }
        /// <summary>
        /// 绑定区域
        /// </summary>
        private void BindRegion()
        {
            // Loads the region dictionary; the picker shows its selection column next to "Region"
            // and uses "Region" as the displayed text.
            DataSet ds = Torvoza.Fgs.Agent.Generic.GetTableData("dictRegion", "", "");

            var colNamesAndCaptions = new Dictionary<string, string>
            {
                { "Region","区域"},
            };
            this.bcmRegion.SelectProperties.DataSourceCaptions = colNamesAndCaptions;
            this.bcmRegion.SelectProperties.DataSource = ds.Tables[0];
            this.bcmRegion.SelectProperties.VisibleColumns = new List<string>()
            {
                this.bcmRegion.SelectProperties.SelColName,
                "Region"
            };
            this.bcmRegion.SelectProperties.DisplayFieldName = "Region";
            this.bcmRegion.ResetDisplayText();
        }
        /// <summary>
        /// 获取仓库
        /// </summary>
        private void GetWarehouse()
        {
            // warehouseDt is the grid's source list and is rebuilt by the region filter;
            // warehouseDt2 keeps the full unfiltered list for code lookups.
            this.warehouseDt = new DataTable();
            this.warehouseDt.Columns.Add("warehouseId", typeof(string));
            this.warehouseDt.Columns.Add("warehouseName", typeof(string));

            // Limits the warehouses to those the current user may edit that are not shut out; the
            // agent flag is passed as "1" or "0".
            DataSet ds = Common.Utility.GetFilterDataSet();
            Common.Utility.AddFilter("__UserNo", Generic.GlobalDorvitec.StaticUserID, ds.Tables[0]);
            Common.Utility.AddFilter("IsAgent", Generic.GlobalDorvitec.IsAgentMode ? "1" : "0", ds.Tables[0]);
            Common.Utility.AddFilter("IsEditRight", "1", ds.Tables[0]);
            Common.Utility.AddFilter("Shutout", "0", ds.Tables[0]);

            DataTable dt = Torvoza.Fgs.Agent.Warehouse.Find(ds);
            if (dt.Rows.Count > 0)
            {
                DataRow newRow;
                foreach (DataRow dr in dt.Rows)
                {
                    newRow = this.warehouseDt.NewRow();
                    // "WarehouseID" resolves to the "warehouseId" column because DataTable column
                    // lookup falls back to a case-insensitive match.
                    newRow["WarehouseID"] = dr["Warehouse_No"];
                    newRow["WarehouseName"] = dr["Warehouse_Na"];
                    this.warehouseDt.Rows.Add(newRow);
                }
            }


            // Copy takes both schema and rows, so later clearing of warehouseDt does not touch
            // warehouseDt2.
            this.warehouseDt2 = warehouseDt.Copy();
            this.grivWarehouse.List1Table = warehouseDt;
            this.grivWarehouse.InitData();
        }

        #region 按钮工具

        /// <summary>
        /// 键盘按下响应的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Console keys are not consumed here, so they go on to other handlers.
            e.Handled = false;
        }

        /// <summary>
        /// 按钮工具区的点击事件方法
        /// </summary>
        /// <param name="button"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            bool result = true;
            // Runs the base handling first; result is always true no matter which button was
            // pressed.
            base.ButtonsClick(button, e);

            switch (button.ButtonName)
            {
                case "Delete":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("YesOrNo"), this.GetCaption("Del"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        this.DelDate();
                        // Reloads the date list after the delete, so the removed date is no longer
                        // shown.
                        this.GetStockData(this.btnWarehouse.Text);
                    }
                    break;
                case "Close":
                    this.MainConsole.Close();
                    break;
                case "balance":
                    this.Balance();
                    break;
            }

            return result;
        }

        #endregion

        #region 结账
        /// <summary>
        /// 结账
        /// </summary>
        private void Balance()
        {
            // Reads the warehouses chosen in the grid's second list; their first column holds the
            // warehouse code.
            DataTable dt = grivWarehouse.gridControl2.DataSource as DataTable;
            if (!GenericObject.IsHasRow(dt))
            {
                Common.Utility.ShowMessage("请选择需要结存重算的仓库", null);
                return;
            }

            // The rename goes to a copy, so the unposted-bill query gets a "Warehouse_No" column
            // while the loop below still reads "warehouseId" from the original.
            DataTable dtWarehouseNo = dt.Copy();
            dtWarehouseNo.Columns[0].ColumnName = "Warehouse_No";

            DataTable dtUnPostedBill = Torvoza.Fgs.Agent.Stock.GetUnPostedBillByWarehouseStockForWay(dtWarehouseNo, this.dateEditDorvitec1.DateTime.Date);

            // If any unposted bills exist up to the cutoff date, they are listed and nothing is
            // recalculated; the "Posted" column is hidden.
            if (dtUnPostedBill != null && dtUnPostedBill.Rows.Count > 0)
            {
                FormGridViewer frm = new FormGridViewer(dtUnPostedBill);
                frm.Text = "没有审核的单据列表";
                frm.FieldListStrings = "BillType,BillID,BillDate,Warehouse_No,Warehouse_Na";
                frm.FieldCaptionListStrings = "项目,单号,单据日期,仓库编号,仓库简称";
                frm.FieldInvisibleListStrings = "Posted";
                frm.ShowDialog();
                return;
            }

            // Recalculates and saves each chosen warehouse one by one; the success message shows
            // only after every call returns.
            foreach (DataRow dr in dt.Rows)
            {
                Torvoza.Fgs.Agent.Stock.ReCalcAndSaveHStockByWarehouseForWay(dr["warehouseId"].ToString(),this.dateEditDorvitec1.DateTime);
            }

            UICommon.Show(this.GetCaption("balanceMess"), this.GetCaption("balance"));
        }

        /// <summary>
        /// 删除日期
        /// </summary>
        private void DelDate()
        {
            // List items hold short-date strings, so DateTime.Parse turns the selected text back
            // into a date with the current culture; the delete applies to the warehouse code typed
            // in btnWarehouse.
            if (this.listDate.SelectedValue != null)
            {
                Torvoza.Fgs.Agent.Stock.DeleteHStockByWarehouseForWay(this.btnWarehouse.Text, DateTime.Parse(this.listDate.SelectedValue.ToString()));
                UICommon.Show(this.GetCaption("DelMess"), this.GetCaption("Del"));
            }
            else
            {
                UICommon.Show(this.GetCaption("DateNull"), this.GetCaption("Del"));
            }
        }

        /// <summary>
        ///绑定重算日期
        /// </summary>
        /// <param name="warehouseID"></param>
        private void GetStockData(string warehouseID)
        {
            // Clears the list and then adds one short-date string per StockDate row; an empty or
            // unknown warehouse code still runs the query.
            DataTable dt = Torvoza.Fgs.Agent.Stock.GetHStockDateListByWarehouseForWay(warehouseID);
            this.listDate.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                this.listDate.Items.Add(DateTime.Parse(GenericObject.ConvertToString(dr["StockDate"])).ToShortDateString());
            }
        }

        private void SetWarehouseData()
        {
            // Builds the lookup cache only once, from the unfiltered warehouseDt2, so region
            // filtering never hides warehouses from code lookup.
            if (this._SmallData.Tables.Contains("Warehouse"))
                return;

            DataTable dt = this.warehouseDt2.Copy(); dt.TableName = "Warehouse";
            this._SmallData.Tables.Add(dt);
        }

        private void btnWarehouse_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens the picker over the cached "Warehouse" table, filtered by warehouseId; on OK
            // it fills the code and short name and reloads the dates, and it is disposed on either
            // outcome.
            FormFilterTable f = new FormFilterTable();
            f.Language = this.Language;
            f.FormID = "FormWarehouseRecalculation";
            f.Text = this.GetCaption("Title1");
            this.SetWarehouseData();


            f.FilterFieldID = "warehouseId";
            f.FilterTagID = this.GetCaption("warehouseId");
            f.FilterTable = this._SmallData.Tables["Warehouse"];

            if (f.ShowDialog() == DialogResult.OK)
            {
                DataRow r = f.DataRowReturn;
                this.btnWarehouse.Text = r["warehouseId"].ToString().Trim();
                this.txtWarehouseAbbrev.Text = r["warehouseName"].ToString().Trim();

                this.GetStockData(this.btnWarehouse.Text);
            }
            f.Dispose();
        }

        private void btnWarehouse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Single quotes are doubled so that a code such as O'K becomes 'O''K' in the
                // DataTable.Select expression and does not break it.
                if (this.btnWarehouse.Text.Trim() != "")    //如果什么也没有输入则打开窗口,如果输值则搜索
                {
                    if (!this._SmallData.Tables.Contains("Warehouse"))
                    {
                        this.SetWarehouseData();
                    }

                    DataRow[] dr = this._SmallData.Tables["Warehouse"].Select(" warehouseId = '" + this.btnWarehouse.Text.Trim().Replace("'", "''") + "' ");
                    if (dr.Length > 0)
                    {
                        this.txtWarehouseAbbrev.Text = dr[0]["warehouseName"].ToString().Trim();
                    }
                    else
                    {
                        // An unknown code is cleared along with its name, and focus returns to the
                        // editor so a new code can be entered.
                        UICommon.Show(this.GetCaption("TheWarehouseIsNotHere"), this.GetCaption("GetWarehouse"));
                        this.btnWarehouse.Text = "";
                        this.txtWarehouseAbbrev.Text = "";
                        this.btnWarehouse.Focus();
                    }
                }
                else
                {
                    // An empty box on Enter opens the picker, which loads the dates itself when a
                    // warehouse is chosen.
                    this.btnWarehouse_ButtonClick(null, null);
                }

                // Runs after either branch, so the dates are reloaded for whatever code remains,
                // including an empty one.
                this.GetStockData(this.btnWarehouse.Text);
            }
        }

        /// <summary>
        /// Does the same check as pressing Enter, on every focus loss, but shows an error dialog,
        /// and it does not open the picker when the box is empty.
        /// </summary>
        private void btnWarehouse_Leave(object sender, EventArgs e)
        {
            if (this.btnWarehouse.Text.Trim() != "")
            {
                if (!this._SmallData.Tables.Contains("Warehouse"))
                {
                    this.SetWarehouseData();
                }

                DataRow[] dr = this._SmallData.Tables["Warehouse"].Select(" warehouseId = '" + this.btnWarehouse.Text.Trim().Replace("'", "''") + "' ");
                if (dr.Length > 0)
                {
                    this.txtWarehouseAbbrev.Text = dr[0]["warehouseName"].ToString().Trim();
                }
                else
                {
                    UICommon.ShowError(this.GetCaption("TheWarehouseIsNotHere"), this.GetCaption("GetWarehouse"));
                    this.btnWarehouse.Text = "";
                    this.txtWarehouseAbbrev.Text = "";
                    this.btnWarehouse.Focus();
                }
            }

            this.GetStockData(this.btnWarehouse.Text);
        }
        #endregion

        private void RefreshWarehouseListByRegion()
        {
            // Clears the grid's source table first; if the service returns null, the table stays
            // empty and the grid is not rebuilt.
            warehouseDt.Clear();
            WsDorvitecModule.WarehouseFilter filter = new WsDorvitecModule.WarehouseFilter();//创建对象
            // With regions North and O'Hara selected, the loop gives 'North','O''Hara', and the
            // filter becomes " AND Region in('North','O''Hara')".
            string strWhere = " AND Region in({0})";
            DataTable dtRegion = this.bcmRegion.SelectProperties.GetSelectedDataTable(false);
            // With no region selected, FilterString is left at its default value, so the call is
            // made without a region clause.
            if (dtRegion.Rows.Count > 0)
            {
                string regionStr = "";
                foreach (DataRow dr in dtRegion.Rows)
                {
                    regionStr += "'" + GenericObject.ConvertToString(dr[0]).Replace("'", "''") + "'" + ",";
                }
                regionStr = regionStr.TrimEnd(',');

                filter.FilterString = string.Format(strWhere, regionStr);
            }

            WsDorvitecModule.Warehouse[] whCollection = this.wsModule.GetWarehouseListByFilter(filter);
            if (whCollection != null)
            {
                if (whCollection.Length > 0)
                {
                    foreach (WsDorvitecModule.Warehouse wh in whCollection)
                    {
                        DataRow newRow = this.warehouseDt.NewRow();
                        newRow["warehouseId"] = wh.WarehouseId;
                        newRow["warehouseName"] = wh.WarehouseName;
                        this.warehouseDt.Rows.Add(newRow);
                    }
                }

                // Sets the refilled table back on the grid and calls InitData so the grid shows
                // the new rows.
                this.grivWarehouse.List1Table = warehouseDt;
                this.grivWarehouse.InitData();
            }
        }

        /// <summary>
        /// Each change to the region selection rebuilds the warehouse grid at once.
        /// </summary>
        private void bcmRegion_ValueChanged(object sender, EventArgs e)
        {
            this.RefreshWarehouseListByRegion();
        }
    }
}
