/*
 * Shows a one-page grid of customer ids and abbreviations and tells the owning work area which row
 * is focused. Load sets captions, binds an empty table through ClearUI and, for the "GroupRight"
 * and "ChannelGroup" work types, runs the find action at once. A Find click, a focus change and a
 * Delete event from the work area all lead to GetBillToDisplay. GetBillToDisplay reads the focused
 * id and sends it through ToolsWork.ButtonsClick under the button name "Display". DisplayData and
 * DisplayAgentData refill the bound table in place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecGeneric;
using Dorvitec.Windows;

namespace Dorvitec.FgsForms
{
    public partial class BvipLookupGridTools : AreaToolsBase
    {
        #region 变量定义...
        /// <summary>
        /// Holds the id last read from the focused row; GetIDValue assigns it only for
        /// "CustomerInfo", so in other work types it keeps its earlier value.
        /// </summary>
        private string _AcceptID = "";
        private string _moduleId = string.Empty;
        /// <summary>
        /// Static, so every instance of this panel shares one service client once it has been
        /// created.
        /// </summary>
        private static WebServiceDorvitecGeneric _WregentGeneric;
        private static WebServiceDorvitecModule _DorvitecModule;
        #endregion
        /// <summary>
        /// Must be set before Load runs: ClearUI, the auto-find in Load and GetIDValue all branch
        /// on it.
        /// </summary>
        public string WorkType;
        #region 属性...
        /// <summary>
        /// To WebServiceDorvitecGeneric
        /// </summary>
        private static WebServiceDorvitecGeneric wsDorvitecGeneric
        {
            get
            {
                // Created on first read; later reads from any instance return the same object.
                if (_WregentGeneric == null)
                {
                    _WregentGeneric = new WebServiceDorvitecGeneric();
                }
                return _WregentGeneric;
            }
        }
        private static WebServiceDorvitecModule wsDorvitecModule
        {
            get
            {
                if (_DorvitecModule == null)
                {
                    _DorvitecModule = new WebServiceDorvitecModule();
                }


                return _DorvitecModule;
            }
        }

        public string ModuleId
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }
        #endregion
        #region 构建器...
        public BvipLookupGridTools()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load dereferences ToolsWork, so this constructor, which assigns it, is the one that
        /// prepares the panel for display.
        /// </summary>
        public BvipLookupGridTools(AreaWorkBase awb, string moduleId)
        {
            InitializeComponent();
            ModuleId = moduleId;
            this.ToolsWork = awb;
        }
        #endregion
        #region 基本的UI事件...
        private void BvipLookupGridTools_Load(object sender, EventArgs e)
        {
            Language = this.ToolsWork.MainConsole.globalDorvitec.LanguageID;
            LoadCaptionsProperty("BvipLookupGridTools");

            // Binds the DataTable that DisplayData and DisplayAgentData later cast back from
            // DataSource.
            ClearUI();
            this.gridViewData.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewData.OptionsBehavior.Editable = false;
            this.gridViewData.OptionsCustomization.AllowFilter = false;
            this.gridViewData.OptionsView.ShowGroupPanel = false;
            this.btnFind.Text = this.GetCaption("btnFind");
            if ((WorkType == "GroupRight") || (WorkType == "ChannelGroup"))
            {
                // Both arguments can be null because btnFind_Click reads neither.
                this.btnFind_Click(null, null);
            }
            this.ToolsWork.Delete += new EventHandler<BillOperateEventArgs>(ToolsWork_Delete);
        }

        void ToolsWork_Delete(object sender, BillOperateEventArgs e)
        {
            // Searches from row 0 in the column named by the event. A result of -1 means the bill
            // is not shown, so nothing is deleted; focus is reported either way.
            int intRow = gridViewData.LocateByValue(0, gridViewData.Columns[e.BillIDFieldName], e.BillID);
            if (intRow >= 0)
            {
                gridViewData.DeleteRow(intRow);
            }
            GetBillToDisplay();
        }
        private void ClearUI()
        {
            // Column order matters: both display methods write by position, so Customer_id must
            // stay at 0 and Abbrev at 1.
            DataTable dtSource = new DataTable();
            if (WorkType == "CustomerInfo")
            {
                dtSource.Columns.Add(new DataColumn("Customer_id", typeof(string)));
                dtSource.Columns.Add(new DataColumn("Abbrev", typeof(string)));

            }

            this.gridControlData.DataSource = dtSource;
            Utility.BestFitAllColumns(gridViewData);
            SetGridViewCaptions(gridViewData);
            if (dtSource.Columns.Contains("IsAdmin"))
                this.gridViewData.Columns["IsAdmin"].Caption = "管理员";

            // Starts at "0"; after this, RowCountChanged and the display methods keep the label
            // current.
            this.lblRowsCount.Text = "0";
        }
        #endregion
        #region 只有查找按钮的事件才执行取数的动作...
        private void btnFind_Click(object sender, EventArgs e)
        {
            // Removing before adding leaves exactly one subscription, so repeated clicks do not
            // make each focus change report several times.
            gridViewData.FocusedRowChanged -= new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewData_FocusedRowChanged);
            gridViewData.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewData_FocusedRowChanged);

            // If this moves focus, the focus handler already reports the row; the explicit call
            // covers focus that was already on row 0.
            this.gridViewData.FocusedRowHandle = 0;
            GetBillToDisplay();
        }
        private void DisplayData(Customer[] customer)
        {
            DataTable dt = (DataTable)this.gridControlData.DataSource;

            // The try/finally makes sure the grid's update is ended even if filling a row throws.
            // For example, three customers give three rows and the label "3".
            this.gridViewData.BeginDataUpdate();
            try
            {
                dt.Rows.Clear();
                DataRow dataRow;
                foreach (Customer Model in customer)
                {
                    dataRow = dt.NewRow();
                    dataRow[0] = Model.CustomerId;
                    dataRow[1] = Model.CustomerAbbrev;
                    dt.Rows.Add(dataRow);
                }
                this.lblRowsCount.Text = customer.Length.ToString();
            }
            finally
            {
                this.gridViewData.EndDataUpdate();
            }
        }
        private void DisplayAgentData(DataTable dtSource)
        {
            DataTable dt = (DataTable)this.gridControlData.DataSource;

            this.gridViewData.BeginDataUpdate();
            try
            {
                dt.Rows.Clear();
                DataRow dataRow;
                foreach (DataRow Model in dtSource.Rows)
                {
                    dataRow = dt.NewRow();
                    // Reads the source by name but writes by position into the bound table's first
                    // two columns.
                    dataRow[0] = Model["Customer_ID"];
                    dataRow[1] = Model["Abbrev"];
                    dt.Rows.Add(dataRow);
                }
                this.lblRowsCount.Text = dtSource.Rows.Count.ToString();
            }
            finally
            {
                this.gridViewData.EndDataUpdate();
            }
        }
        #endregion
        #region Gird事件...
        private void gridViewData_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Colouring applies only when a Posted column exists. The focused row is skipped so it
            // keeps the focus style; other rows are red when posted and blue otherwise.
            if (this.gridViewData.Columns["Posted"] != null)
            {
                int iH = e.RowHandle;

                if (iH == this.gridViewData.FocusedRowHandle)
                    return;
                bool posted = Convert.ToBoolean(this.gridViewData.GetDataRow(iH)["Posted"]);
                if (posted)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Blue;
                }
            }
        }
        private void gridViewData_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            GetBillToDisplay();
        }
        #endregion
        #region 支持代码...
        /// <summary>
        /// 传递外部窗口调用的参数
        /// </summary>
        private void GetBillToDisplay()
        {
            // With no data rows, nothing is sent to the work area.
            if (GetIDValue())
            {
                ButtonDorvitec Model = new ButtonDorvitec();
                Model.ButtonName = "Display";

                Dorvitec.Generic.ObjectEventArgs Models = new Dorvitec.Generic.ObjectEventArgs();
                // The work area receives the id in ObjectDorvitec and the action through
                // ButtonName.
                Models.ObjectDorvitec = _AcceptID;

                //传到主界面去...
                this.ToolsWork.ButtonsClick(Model, Models);
            }
        }
        /// <summary>
        /// 获取选择的ID
        /// </summary>
        private bool GetIDValue()
        {
            // DataRowCount counts data rows only, so an empty grid returns false.
            if (this.gridViewData.DataRowCount > 0)
            {
                if (WorkType == "CustomerInfo")
                {
                    _AcceptID = (string)this.gridViewData.GetFocusedRowCellValue("Customer_id");
                }
                return true;
            }
            return false;
        }
        private void gridViewData_RowCountChanged(object sender, EventArgs e)
        {
            // Also fires after DeleteRow in ToolsWork_Delete, so the count drops without calling a
            // display method.
            lblRowsCount.Text = gridViewData.RowCount.ToString();
        }
        #endregion
    }
}
