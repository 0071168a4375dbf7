/*
 * Shows a customer's receivable account for a chosen shop and posts new period-end receivable
 * balances for a set of customers. On the first tab, choosing a shop in btnAcceptShop sets _ShopID
 * from the "ID/abbrev" text. That triggers GetJieCunDate, which fills cboDtJieChu with the saved
 * balance dates, and SetBind, which loads the credit limit, the summary totals and the detail grid
 * from wsWarehouse. Changing the balance date or the cutoff date runs SetBind again. The second
 * tab posts a balance up to a cutoff date for the customers picked in cTreCustomer, but refuses
 * while unposted bills exist before that date. SetShopData builds the shop lists once into
 * _SmallData, and the delete button is shown by the _IsEditRight flag derived from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Dorvitec.Common;
using Dorvitec.Windows;
using Dorvitec.Generic;
using Dorvitec.Print;
using Dorvitec.Pos;
using PluginManager;
using Torvoza.Eip;
using Torvoza.Fgs.Agent;
using Torvoza.Core;
using Torvoza.Common;

namespace Dorvitec.FgsForms
{
    /// <summary>
    /// 功能描述：客户应收款核帐窗体
    /// </summary>
    public class FormHreceivable : AreaWorkBase,IPlugin
    {
        /// <summary>
        /// Passed, together with FileName, to every RecordOperateLogData call in this form, so each
        /// logged operation names this module and assembly.
        /// </summary>
        private const string ModuleName = "应收款";
        private const string FileName = "DorvitecFgsForms.dll";
        /// <summary>
        /// Dispose releases this container only when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Cache holding the "Shop" and "ShopEditRight" tables. SetShopData fills it once, and the
        /// shop picker and name lookups then reuse it instead of querying Customer again.
        /// </summary>
        private DataSet _SmallData = new DataSet();
        /// <summary>
        /// Passed to the MainConsole that the grid double-click handler builds.
        /// </summary>
        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();
        /// <summary>
        /// One shared service instance for every account call. After each call, ReturnID below zero
        /// signals failure and ReturnMessage carries the text, so ReturnID must be checked right
        /// after the call it belongs to.
        /// </summary>
        WebServiceDorvitecWarehouse wsWarehouse = new WebServiceDorvitecWarehouse();
        /// <summary>
        /// ID of the selected shop, taken from the part of btnAcceptShop's text before "/". An
        /// empty value means no shop is chosen, and printing refuses to run.
        /// </summary>
        private string _ShopID = "";
        /// <summary>
        /// Starts true. It is recomputed only when a shop is picked in the dialog, and the
        /// tab-change handler uses it to show or hide the delete button on the first tab.
        /// </summary>
        private bool _IsEditRight = true;
        

        /// <summary>
        /// Builds only the controls; MainConsole stays unset and LoadThisWorkToFrame is not called.
        /// </summary>
        public FormHreceivable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parentForm">传入控制器</param>
        public FormHreceivable(FormConsoleBase parentForm)
        {
            InitializeComponent();
            // MainConsole must be assigned before the Load event, because Load reads the language
            // ID and the user ID from it.
            MainConsole = parentForm;
            LoadThisWorkToFrame();
        }

        /// <summary>
        /// 初始化组件上的文字
        /// </summary>
        private void SetFormCaptions()
        {
            // GetCaption reads the captions that LoadCaptionsProperty loaded, so Load calls this
            // method only after that step.
            xtraTabPage1.Text = GetCaption("xtraTabPage1");//配置窗体上的控件相关名称
            xtraTabPage2.Text = GetCaption("xtraTabPage2");

            groupBoxDorvitec1.Text = GetCaption("groupBoxDorvitec1");
            // In agent mode the customer label gets fixed text instead of a looked-up caption.
            lblCustomer.Text = GlobalDorvitec.IsAgentMode ? "渠道编号" : GetCaption("labelDorvitec1");
            labelDorvitec2.Text = GetCaption("labelDorvitec2");
            groupBoxDorvitec2.Text = GetCaption("groupBoxDorvitec2");
            labelDorvitec3.Text = GetCaption("labelDorvitec3");
            labelDorvitec4.Text = GetCaption("labelDorvitec4");

            groupBoxDorvitec3.Text = GetCaption("groupBoxDorvitec3");
            labelDorvitec5.Text = GetCaption("labelDorvitec5");
            labelDorvitec7.Text = GetCaption("labelDorvitec7");
            labelDorvitec9.Text = GetCaption("labelDorvitec9");
            labelDorvitec10.Text = GetCaption("labelDorvitec10");
            labelDorvitec11.Text = GetCaption("labelDorvitec11");
            // This label uses the caption key labelDorvitec12, not its own control name.
            lblDjAmount.Text = GetCaption("labelDorvitec12");

            groupBoxDorvitec4.Text = GetCaption("groupBoxDorvitec4");

            butDelete.Text = GetCaption("butDelete");
            butPrin.Text = GetCaption("butPrin");
            butHreceiva.Text = GetCaption("butHreceiva");
            butClos.Text = GetCaption("butClos");

            // The cutoff label on the second tab reuses labelDorvitec4's caption, so both cutoff
            // labels read the same.
            labelDorvitec24.Text = GetCaption("labelDorvitec4");
        }

        /// <summary>
        /// 加载工作窗体
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            ClearWorkTools();
            LoadWorkTools();
        }
        /// <summary>
        /// 窗体加载载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormHreceivable_Load(object sender, EventArgs e)
        {
            // Both cutoff editors start at the server's current date rather than the local clock,
            // which replaces the fixed design-time value.
            DateTime dtNow = new DorvitecServer().GetServerDateTime();
            dateEditDorvitec2.DateTime = dtNow;
            dateEditDorvitec1.DateTime = dtNow;
            //得到语言设置
            this.Language = MainConsole.globalDorvitec.LanguageID;
            //加载配置文件
            LoadCaptionsProperty("FormHreceivable");
            //把审核那个按钮进行不可见设定
            butHreceiva.Visible = false;
            // Captions are set after the language and caption file are loaded.
            SetFormCaptions();


            //设置权限
            DataSet ds = BusinessCommon.GetFilterDataSet();
            // The user's ChannelID is looked up in the Right data. A user with a channel gets the
            // NotCheckRight=1 and IsAgent=1 filters. A user without one gets IsAgent (1 in agent
            // mode, otherwise 0) and IsAccountCustomer=1, but only when the MultiLevelAccount
            // option is "1"; otherwise no filter is added.
            string channelId = ConvertService.ConvertToString(Torvoza.Fgs.Agent.Generic.GetScaleData("Right", "UserNo", MainConsole.globalDorvitec.UserID, "ChannelID"));
            if (string.IsNullOrWhiteSpace(channelId))
            {
                bool isMultiAccount = OptionsSetNet.GetOptionDataByName("MultiLevelAccount") == "1";
                if (isMultiAccount)
                {
                    Common.Utility.AddFilter("IsAgent", GlobalDorvitec.IsAgentMode ? "1" : "0", ds.Tables[0]);
                    Common.Utility.AddFilter("IsAccountCustomer", 1, ds.Tables[0]);
                }
            }
            else
            {
                Common.Utility.AddFilter("NotCheckRight", "1", ds.Tables[0]);
                Common.Utility.AddFilter("IsAgent", "1", ds.Tables[0]);
            }
            // The filter set limits which customers the picker on the second tab offers.
            cTreCustomer.DsAppendFilter = ds;

            // Builds the shop cache now, so the first shop lookup does not wait on it.
            SetShopData();

            // The delete right only enables the button here; whether the button is visible depends
            // on _IsEditRight and the selected tab.
            butDelete.Enabled = AccessRightManager.IsHaveRight("Ysk", "DeleteRec");
            btnPrintDesign.Enabled = AccessRightManager.IsHaveRight("SRptOptions");
            // Row colouring is attached in code at load time rather than in InitializeComponent.
            gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(gridView1_RowCellStyle);
        }
        /// <summary>
        /// 设置表格格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Negative handles belong to grid rows that have no data row, so they are skipped.
            int iRow = e.RowHandle;
            if (iRow < 0) { return; }
            DataRow dr = gridView1.GetDataRow(iRow);
            if (dr == null) { return; }
            // Rows whose AccountingName is "应收减少" (receivable decrease) are drawn in red. The
            // column check keeps this handler from failing when a result has no such column.
            if (dr.Table.Columns.Contains("AccountingName") && dr["AccountingName"].ToString().Trim() == "应收减少")
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        private void SetShopData()
        {
            // Returns at once when the cache exists, so the customer queries below run only once
            // for each form instance.
            if (_SmallData.Tables.Contains("Shop")) { return; }
            DataTable dtShop = new DataTable("Shop");
            dtShop.Columns.Add("ShopID", typeof(string));
            dtShop.Columns.Add("ShopAbbrev", typeof(string));
            dtShop.Columns.Add("ShopName", typeof(string));
            DataSet filter = Common.Utility.GetFilterDataSet();
            // Uses the same channel and MultiLevelAccount rules as the Load handler. It also
            // restricts by the current user (__Userno) and to customers with Shutout 0.
            string channelId = ConvertService.ConvertToString(Torvoza.Fgs.Agent.Generic.GetScaleData("Right", "UserNo", MainConsole.globalDorvitec.UserID, "ChannelID"));
            Common.Utility.AddFilter("__Userno", MainConsole.globalDorvitec.UserID, filter.Tables[0]);
            if (string.IsNullOrWhiteSpace(channelId))
            {
                bool isMultiAccount = OptionsSetNet.GetOptionDataByName("MultiLevelAccount") == "1";
                if (isMultiAccount)
                {
                    Common.Utility.AddFilter("IsAgent", GlobalDorvitec.IsAgentMode ? "1" : "0", filter.Tables[0]);
                    Common.Utility.AddFilter("IsAccountCustomer", 1, filter.Tables[0]);
                }
            }
            else
            {
                Common.Utility.AddFilter("NotCheckRight", "1", filter.Tables[0]);
                Common.Utility.AddFilter("IsAgent", "1", filter.Tables[0]);
            }
            
            Common.Utility.AddFilter("Shutout", "0", filter.Tables[0]);
            DataTable dtCustomer = Customer.Find(filter);
            // When no customer matches, the empty Shop table is still added, and that also stops
            // later calls from querying again.
            if (dtCustomer.Rows.Count > 0)
            {
                foreach (DataRow rowsrc in dtCustomer.Rows)
                {
                    DataRow row = dtShop.NewRow();
                    // Maps Customer_Id, Abbrev and Customer_na to ShopID, ShopAbbrev and ShopName,
                    // which are the column names that FormFilterTable and GetTheName use.
                    row[0] = rowsrc["Customer_Id"].ToString();
                    row[1] = rowsrc["Abbrev"].ToString();
                    row[2] = rowsrc["Customer_na"].ToString();
                    dtShop.Rows.Add(row);
                }
            }
            _SmallData.Tables.Add(dtShop);
            // ShopEditRight gets its own guard, so it is built even if the Shop table already
            // existed.
            if (_SmallData.Tables.Contains("ShopEditRight")) { return; }
            // Adds IsEditRight=1 to the same filter table, so this query keeps every earlier
            // condition and adds this one. The result is the subset of shops the user may edit.
            Common.Utility.AddFilter("IsEditRight", "1", filter.Tables[0]);
            DataTable dtCustomerEdit = Customer.Find(filter);
            dtCustomerEdit.TableName = "ShopEditRight";
            // A copy is stored with the new table name.
            _SmallData.Tables.Add(dtCustomerEdit.Copy());
        }

        /// <summary>
        /// 选择店铺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAcceptShop_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens the shop picker over the cached Shop table, filtered on ShopID.
            FormFilterTable buyerfrm = new FormFilterTable();
            buyerfrm.Language = Language;
            buyerfrm.FormID = "SelectCustomerAgent";
            buyerfrm.FilterFieldID = "ShopID";
            buyerfrm.FilterValueID = "";
            // Makes sure the cache exists before its table is handed to the dialog.
            this.SetShopData();
            buyerfrm.FilterTable = _SmallData.Tables["Shop"];
            if (buyerfrm.ShowDialog() == DialogResult.OK)
            {
                DataRow row = buyerfrm.DataRowReturn;
                _ShopID = row["ShopID"].ToString().Trim();
                // Writes "ID/abbrev", for example "S01/North". That is the format SplitID and
                // Split('/') parse back into "S01" elsewhere. Changing the text raises
                // EditValueChanged, whose handler loads the balance dates and the account data.
                btnAcceptShop.Text = _ShopID + "/" + row["ShopAbbrev"].ToString().Trim();
                // Single quotes are doubled for the DataTable filter expression, so "A'1" becomes
                // Customer_ID = 'A''1'. The shop is editable when a matching row exists.
                _IsEditRight = GenericCommon.GetDataRowByDataTableSelect(_SmallData.Tables["ShopEditRight"], string.Format("Customer_ID = '{0}'", _ShopID.Replace("'", "''"))) != null;
                butDelete.Visible = _IsEditRight;
            }
            // The dialog is disposed whether or not the user pressed OK.
            buyerfrm.Dispose();
        }

        /// <summary>
        /// 选择店铺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAcceptShop_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter, typed text is resolved to a display name through the Shop table; an empty
            // box opens the picker instead.
            if (e.KeyCode == Keys.Return)
            {
                string valueId = btnAcceptShop.Text;
                if (valueId != "")
                {
                    SetShopData();
                    btnAcceptShop.Text = GenericObject.GetTheName(_SmallData.Tables["Shop"], valueId);
                    // A resolved name ends handling; otherwise the box is left empty.
                    if (btnAcceptShop.Text != "") { return; }
                }
                else
                {
                    btnAcceptShop_ButtonClick(null, null);
                    _ShopID = "";
                }
            }
        }
        /// <summary>
        /// 选择店铺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAcceptShop_Leave(object sender, EventArgs e)
        {
            // Leaving the box resolves typed text the same way as Enter, but never opens the
            // picker.
            string valueId = btnAcceptShop.Text;
            if (valueId != "")
            {
                SetShopData();
                btnAcceptShop.Text = GenericObject.GetTheName(_SmallData.Tables["Shop"], valueId);
                if (btnAcceptShop.Text != "") { return; }
            }
            else
            {
                _ShopID = "";
            }
        }

        private void butClos_Click(object sender, EventArgs e)
        {
            // Closes the hosting console, not just this work area.
            MainConsole.Close();
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Console key presses are left unhandled here, so other handlers still receive them.
            e.Handled = false;
        }

        /// <summary>
        /// 邦定应收款
        /// </summary>
        /// <param name="sCustomerID"></param>
        void SetBind(string sCustomerID)
        {
            DateTime dtJieChu;
            if (cboDtJieChu.Text.Trim() == "")
                dtJieChu = DateTime.MinValue;
            else
                dtJieChu = Convert.ToDateTime(cboDtJieChu.Text);

            // 查找客户的信用额度
            DataTable dt = Customer.SelectData(sCustomerID, "Credit");
            // The displayed credit is the customer's Credit plus the temporary credit; for example
            // 5000 plus 1000 shows 6000. With no customer row, only the temporary credit remains.
            decimal dCredit = 0;
            if (GenericObject.IsHasRow(dt))
            {
                dCredit = GenericObject.ConvertToDecimal(dt.Rows[0]["Credit"]);
            }
            decimal dCreditShort = CreditShort.GetCreditShortExec(sCustomerID);// 临时信用额度
            textBoxDorvitec7.Text = (dCredit + dCreditShort).ToString();


            // Fetches the summary from the balance-date text, which may be empty, up to the cutoff
            // date.
            DataSet dsCustomerAccount = wsWarehouse.GetCustomerAccount(sCustomerID, cboDtJieChu.Text, dateEditDorvitec1.Text, false);
            // On failure the message is shown and the grid keeps its previous data.
            if (wsWarehouse.ReturnID < 0)
            {
                Common.Utility.ShowMessage(wsWarehouse.ReturnMessage, "");
                return;
            }
            dt = dsCustomerAccount.Tables[0];

            if (dt.Rows.Count > 0)
            {
                // The BalancePriceDigit option sets the decimals, with "2" as the default. With 3,
                // the format is "f3" and 1234.5 shows as "1234.500".
                int decimalDigits = GenericObject.ConvertToInt(CacheManager.GetOption("BalancePriceDigit", "2"));
                string format = "f" + decimalDigits;
                txtUpAmount.Text = GenericObject.ConvertToDecimal(dt.Rows[0]["UpAmount"]).ToString(format);
                txtCurrentAmount.Text = GenericObject.ConvertToDecimal(dt.Rows[0]["CurrentAmount"]).ToString(format);
                txtPayment.Text = GenericObject.ConvertToDecimal(dt.Rows[0]["Payment"]).ToString(format);
                txtSumAmount.Text = GenericObject.ConvertToDecimal(dt.Rows[0]["SumAmount"]).ToString(format);
                txtYsAmount.Text = GenericObject.ConvertToDecimal(dt.Rows[0]["YsAmount"]).ToString(format);
                txtDjAmount.Text = GenericObject.ConvertToDecimal(dt.Rows[0]["DjAmount"]).ToString(format);
            }
            else
            {
                // No summary row leaves every total at zero.
                txtUpAmount.Text = "0";
                txtCurrentAmount.Text = "0";
                txtPayment.Text = "0";
                txtSumAmount.Text = "0";
                txtYsAmount.Text = "0";
                txtDjAmount.Text = "0";
            }


            string dtJieChuStr = cboDtJieChu.Text; //结存日期

            // The detail range starts the day after the chosen balance date, so a balance on the
            // 31st gives details from the 1st of the next month. An empty balance date is passed
            // on unchanged. The new date text uses the current culture's short date format.
            if (!string.IsNullOrEmpty(cboDtJieChu.Text))
            {
                var dtTime = Convert.ToDateTime(cboDtJieChu.Text).AddDays(1);
                dtJieChuStr = dtTime.ToShortDateString();
            }

            DataSet ds = wsWarehouse.GetCustomerAccountDetail(sCustomerID, dtJieChuStr, dateEditDorvitec1.Text);
            if (wsWarehouse.ReturnID < 0)
            {
                Common.Utility.ShowMessage(wsWarehouse.ReturnMessage, "");
                return;
            }
            // Columns exist only after binding, so the formatting and hiding below must follow
            // this line.
            dataGridViewDorvitec1.DataSource = ds.Tables[0];
            gridView1.BestFitColumns();
            // Quantity is shown as a whole number and Amount with two decimals.
            // BillFormatBalancePriceDecimal at the end may reformat Amount again.
            gridView1.Columns["Quantity"].DisplayFormat.FormatString = "f0";
            gridView1.Columns["Quantity"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridView1.Columns["Amount"].DisplayFormat.FormatString = "f2";
            gridView1.Columns["Amount"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridView1.Columns.ColumnByFieldName("DpAmount").Visible = Common.Utility.BillIsShowDpPrice(GlobalDorvitec.GlobalDorvitecObject);
            // These columns are assumed to exist in every detail result. Customer_ID is checked
            // first, because the column indexer returns null when a column is absent.
            gridView1.Columns["ModuleID"].Visible = false;
            gridView1.Columns["AccountingType"].Visible = false;
            gridView1.Columns["PriceType"].Visible = false;
            gridView1.Columns["ReceiveType"].Visible = false;
            if(gridView1.Columns["Customer_ID"] != null)
            {
                gridView1.Columns["Customer_ID"].Visible = false;
            }
            gridView1.OptionsBehavior.Editable = false;
            // Captions are applied after the columns are created by the binding.
            this.SetGridViewCaptions(gridView1);
            BusinessCommon.BillFormatBalancePriceDecimal(gridView1, "", "", "Amount");
        }

        /// <summary>
        /// 表页改变事件菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlDorvitec1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The first tab shows print and, by _IsEditRight, delete. The second tab shows only
            // the posting button.
            if (this.tabControlDorvitec1.SelectedTabPage == this.xtraTabPage1)
            {
                this.butDelete.Visible = _IsEditRight;
                this.butPrin.Visible = true;
                this.butHreceiva.Visible = false;
            }
            else
            {
                this.butDelete.Visible = false;
                this.butPrin.Visible = false;
                this.butHreceiva.Visible = true;
            }
        }

        /// <summary>
        /// 应收结存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butHreceiva_Click(object sender, EventArgs e)
        {
            // The customers to post are the ones picked in the tree on the second tab, not the
            // shop chosen on the first tab.
            DataTable dtCustomer = this.cTreCustomer.SelectData;

            if (!GenericObject.IsHasRow(dtCustomer))
            {
                XtraMessageBox.Show(GetCaption("NotCustomer"), GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DateTime dtServer = new DorvitecServer().GetServerDateTime();
            // The cutoff text parses to midnight, so today's date passes this check and only a
            // future date is refused.
            if (Convert.ToDateTime(dateEditDorvitec2.Text) > dtServer)
            {
                XtraMessageBox.Show(GetCaption("NotDate"), GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataSet dsData = GenericCommon.GetDataTableDataSet(dtCustomer);
            // Any unposted bill up to the cutoff date for these customers is listed in a viewer,
            // and posting stops.
            DataTable dt = CustomerAccount.GetUnPostedBillByCustomerAccount(dtCustomer, dateEditDorvitec2.DateTime.Date);
            if (dt != null && dt.Rows.Count > 0)
            {
                Common.FormGridViewer frm = new Common.FormGridViewer(dt);
                frm.Text = "没有审核的单据列表";
                frm.FieldListStrings = "BillType,BillID,BillDate,Manual_ID,Remark,Customer_ID,CustomerAbbrev";
                frm.FieldCaptionListStrings = "项目,单号,单据日期,手工单号,备注,店铺编号,店铺简称";
                frm.FieldInvisibleListStrings = "Posted";
                frm.ShowDialog();
                return;
            }
            // When BusinessBillCalcMode is "2", bills not yet entered in the books also block
            // posting and are listed the same way.
            if (GlobalDorvitec.CacheManager.GetOption("BusinessBillCalcMode") == "2")
            {
                DataTable dtCustomerAccount = CustomerAccount.GetUnJiZhangBillByCustomerAccount(dtCustomer, dateEditDorvitec2.DateTime.Date);
                if (dtCustomerAccount != null && dtCustomerAccount.Rows.Count > 0)
                {
                    Common.FormGridViewer frm = new Common.FormGridViewer(dtCustomerAccount);
                    frm.Text = "没有记帐的单据列表";
                    frm.FieldListStrings = "BillType,BillID,BillDate,Manual_ID,Remark,Customer_ID,CustomerAbbrev";
                    frm.FieldCaptionListStrings = "项目,单号,单据日期,手工单号,备注,店铺编号,店铺简称";
                    frm.FieldInvisibleListStrings = "JiZhang,Customer_ID,CustomerAbbrev,Posted";
                    frm.ShowDialog();
                    return;
                }
            }
            // The service receives the customers as a DataSet together with the cutoff date text.
            wsWarehouse.SaveCustomerAccount(dsData, dateEditDorvitec2.Text);
            if (wsWarehouse.ReturnID < 0)
            {
                XtraMessageBox.Show(wsWarehouse.ReturnMessage, GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            XtraMessageBox.Show(GetCaption("CHENG"), GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The log records btnAcceptShop's text, not the customers picked for posting.
            BusinessCommon.RecordOperateLogData(0, FileName, ModuleName, "应收结存", btnAcceptShop.Text.Trim(), "");
            // Reloads the balance dates for the shop on the first tab.
            GetJieCunDate();
        }

        /// <summary>
        /// 设置结存日期
        /// </summary>
        private void GetJieCunDate()
        {
            string[] theDate = null;
            // Takes the text before "/", so "S01/North" gives "S01". An empty box gives an empty
            // ID.
            string theCustomerId = btnAcceptShop.Text.Trim().Split('/')[0].Trim();
            theDate = wsWarehouse.GetCustomerHReceivableDate(theCustomerId);
            // A failure is reported, but the list is still rebuilt below, using whatever theDate
            // holds.
            if (wsWarehouse.ReturnID < 0)
            {
                Common.Utility.ShowMessage(wsWarehouse.ReturnMessage, "");
            }

            cboDtJieChu.Properties.Items.Clear();
            // The leading empty entry lets the user choose no balance date, which SetBind passes
            // on as empty text.
            cboDtJieChu.Properties.Items.Add("");
            if (theDate != null)
            {
                foreach (var t in theDate)
                {
                    cboDtJieChu.Properties.Items.Add(DateTime.Parse(t.Trim()).ToShortDateString());
                }
                // Selects the last date the service returned. The selection raises
                // SelectedValueChanged, which runs SetBind.
                cboDtJieChu.SelectedIndex = cboDtJieChu.Properties.Items.Count - 1;
            }
            else
            {
                // With no dates, only the empty entry remains.
                cboDtJieChu.Text = "";
            }
        }

        /// <summary>
        /// 删除结存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butDelete_Click(object sender, EventArgs e)
        {
            if (btnAcceptShop.Text != "")
            {
                // Deletes the balance for the shop ID and the selected balance date, which may be
                // empty text.
                wsWarehouse.DeleteCustomerAccount(btnAcceptShop.Text.Split('/')[0], cboDtJieChu.Text);
                if (wsWarehouse.ReturnID < 0)
                {
                    XtraMessageBox.Show(wsWarehouse.ReturnMessage, GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                XtraMessageBox.Show(GetCaption("DeleteYes"), GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                BusinessCommon.RecordOperateLogData(0, FileName, ModuleName, "删除", btnAcceptShop.Text.Trim(), "");
                // Clears the date and reloads the list, so the deleted date is no longer offered.
                cboDtJieChu.Text = "";
                GetJieCunDate();
            }
            else
            {
                XtraMessageBox.Show(GetCaption("NotCustomer"), GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butPrin_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing needs _ShopID, which is set by choosing a shop or by changing the date
                // selection.
                if (string.IsNullOrWhiteSpace(_ShopID))
                {
                    BusinessCommon.ShowMessage("请选择店铺", "");
                    return;
                }
               
                DataSet ds = wsWarehouse.GetCustomerAccountForPrint(_ShopID, cboDtJieChu.Text.Trim(), dateEditDorvitec1.Text.Trim());
                // A null result or an empty first table means there is nothing to print.
                if (ds == null || !GenericCommon.IsHasRow(ds.Tables[0]))
                {
                    BusinessCommon.ShowMessage("未找到结存信息", "");
                    return;
                }

                // Previews the statement through the PublicStatement module with the
                // "SizeHorizontal" layout; the print-design button edits that same layout.
                ModulePrint.ShowPrintPreview(Module.PublicStatement, "SizeHorizontal", ds, "打印");
                BusinessCommon.RecordOperateLogData(0, FileName, ModuleName, "打印", btnAcceptShop.Text.Trim(), "");
            }
            catch (Exception ex)
            {
                // Any exception from the service or the preview is shown as an error instead of
                // propagating.
                UICommon.ShowError(ex.Message, UICommon.GetCaptionOfCommon("Message", this.Language));
            }
        }
        /// <summary>
        /// 打印设计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintDesign_Click(object sender, EventArgs e)
        { 
            // Opens the layout designer for the same module and layout name that the print preview
            // uses.
            ModulePrint.ShowDesign(Module.PublicStatement, "SizeHorizontal", "打印");
            BusinessCommon.RecordOperateLogData(0, FileName, ModuleName, "打印设计", btnAcceptShop.Text.Trim(), "");
        }

        /// <summary>
        /// 结存日期值发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboDtJieChu_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 开始日起文本框失去输入焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateEditDorvitec1_Leave(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// 结存日期选择值发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboDtJieChu_SelectedValueChanged(object sender, EventArgs e)
        {
            // Reparses the shop from the text whenever the balance date changes, including when
            // GetJieCunDate selects an entry.
            _ShopID = GenericObject.SplitID(btnAcceptShop.Text, "/");
            if (_ShopID != "")
            {
                SetBind(_ShopID);
            }
        }
        
        /// <summary>
        /// 双击显示单据明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDorvitec1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking does nothing on an empty grid.
            if (gridView1.RowCount <= 0) { return; }
            MainConsole globalForm = new MainConsole(MainConsole.globalDorvitec, wsDorvitecGeneric);
            AreaWorkBase globalPlugin = null;
            // The row's Type text picks the bill kind. A type matched by no case opens nothing.
            string billType = gridView1.GetFocusedRowCellValue("Type").ToString().Trim();
            Form winForm = null;
            //用户过滤其他门店列表
            var ds = new DataSet();
            // The filter rows use ID, Data and CompareType, with CompareType defaulting to 0. The
            // first row restricts by the current user, and each case adds a row for its bill key.
            // An empty Find result means the user cannot see that bill, so a message is shown
            // instead of the form.
            DataTable filter = new DataTable();
            filter.Columns.Add("ID");
            filter.Columns.Add("Data");
            filter.Columns.Add("CompareType");
            filter.Columns["CompareType"].DefaultValue = 0;
            filter.Rows.Add(new object[] { "__userno", Torvoza.Common.GlobalObject.UserID });
            ds.Tables.Add(filter);
            switch (billType)
            {
                // Wholesale and shipment rows both open the delivery form, in Examine mode.
                case "批发":
                case "出货":
                    filter.Rows.Add(new object[] { "deliveryid", gridView1.GetFocusedRowCellValue("BillID") });
                    if (WareOut.Find(ds).Rows.Count <= 0)
                    {
                        
                        BusinessCommon.ShowMessage("没有权限查看该单据", "");
                        return;
                    }
                    // The form is created by type name from its assembly, using a constructor that
                    // takes a bill ID and a HandleBillType, and is parented to the console's MDI
                    // parent.
                    winForm = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.WareDeliveryForm", "Torvoza.Eip.WareDelivery.dll", new Type[] { typeof(string), typeof(HandleBillType) }, new object[] { gridView1.GetFocusedRowCellValue("BillID"), HandleBillType.Examine }, MainConsole.MdiParent, false);
                    winForm.Show();
                    break;
                case "仓库调出":
                    filter.Rows.Add(new object[] { "deliveryid", gridView1.GetFocusedRowCellValue("BillID") });
                    if (WareLoadOut.Find(ds).Rows.Count <= 0)
                    {
                        
                        BusinessCommon.ShowMessage("没有权限查看该单据", "");
                        return;
                    }
                    winForm = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.WareLoadOutForm", "Torvoza.Eip.WareLoadOut.dll", new Type[] { typeof(string) }, new object[] { gridView1.GetFocusedRowCellValue("BillID") }, MainConsole.MdiParent, false);
                    winForm.Show();
                    break;
                case "调出":
                    filter.Rows.Add(new object[] { "shoptoutid", gridView1.GetFocusedRowCellValue("BillID") });
                    if (ShopTout.Find(ds).Rows.Count <= 0)
                    {
                        
                        BusinessCommon.ShowMessage("没有权限查看该单据", "");
                        return;
                    }
                    winForm = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.ShopLoadOutForm", "Torvoza.Eip.ShopLoadOut.dll", new Type[] { typeof(string), typeof(HandleBillType) }, new object[] { gridView1.GetFocusedRowCellValue("BillID"), HandleBillType.Examine }, MainConsole.MdiParent, false);
                    winForm.Show();
                    break;
                case "退货":
                    filter.Rows.Add(new object[] { "PureceiptID", gridView1.GetFocusedRowCellValue("BillID") });
                    if (WareReceiveReturn.Find(ds).Rows.Count <= 0)
                    {
                        
                        BusinessCommon.ShowMessage("没有权限查看该单据", "");
                        return;
                    }
                    winForm = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.WareReceiveReturnForm", "Torvoza.Eip.WareReceiveReturn.dll", new Type[] { typeof(string) }, new object[] { gridView1.GetFocusedRowCellValue("BillID") }, MainConsole.MdiParent, false);
                    winForm.Show();
                    break;
                case "费用":
                    filter.Rows.Add(new object[] { "charge_no", gridView1.GetFocusedRowCellValue("BillID") });
                    if (Charges.Find(ds).Rows.Count <= 0)
                    {
                        
                        BusinessCommon.ShowMessage("没有权限查看该单据", "");
                        return;
                    }
                    winForm = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.ChargesForm", "Torvoza.Eip.Charges.dll", new Type[] { typeof(string) }, new object[] { gridView1.GetFocusedRowCellValue("BillID") }, MainConsole.MdiParent, false);
                    winForm.Show();
                    break;
                case "回款":
                    filter.Rows.Add(new object[] { "Payment_No", gridView1.GetFocusedRowCellValue("BillID") });
                    if (Payment.Find(ds).Rows.Count <= 0)
                    {
                        
                        BusinessCommon.ShowMessage("没有权限查看该单据", "");
                        return;
                    }
                    winForm = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.PaymentForm", "Torvoza.Eip.Payment.dll", new Type[] { typeof(string) }, new object[] { gridView1.GetFocusedRowCellValue("BillID") }, MainConsole.MdiParent, false);
                    winForm.Show();
                    break;
                case "核销":
                    filter.Rows.Add(new object[] { "CheckID", gridView1.GetFocusedRowCellValue("BillID") });
                    // Check.Find returns a DataSet, so its first table is tested here.
                    if (Check.Find(ds).Tables[0].Rows.Count <= 0)
                    {
                        
                        BusinessCommon.ShowMessage("没有权限查看该单据", "");
                        return;
                    }
                    winForm = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Pos.Check2Form", "Torvoza.Pos.Check2.dll", new Type[] { typeof(string) }, new object[] { gridView1.GetFocusedRowCellValue("BillID") }, MainConsole.MdiParent, false);
                    winForm.Show();
                    break;
                case "采购退货":
                    filter.Rows.Add(new object[] { "PuReturnID", gridView1.GetFocusedRowCellValue("BillID") });
                    if (Pureturn.Find(ds).Rows.Count <= 0)
                    {
                        
                        BusinessCommon.ShowMessage("没有权限查看该单据", "");
                        return;
                    }
                    winForm = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.PuReturnForm", "Torvoza.Eip.PuReturn.dll", new Type[] { typeof(string) }, new object[] { gridView1.GetFocusedRowCellValue("BillID") }, MainConsole.MdiParent, false);
                    winForm.Show();
                    break;
            }
            if (globalPlugin != null)
            {
                Common.Utility.OpenWin(globalForm, globalPlugin, MainConsole.MdiParent);
            }
        }

        /// <summary>
        /// 选择店铺值发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAcceptShop_EditValueChanged(object sender, EventArgs e)
        {
            // The balance dates are reloaded before the data, so SetBind sees the newly selected
            // balance date. In buffered firing mode, this event is raised after editing settles
            // rather than on every keystroke.
            _ShopID = GenericObject.SplitID(btnAcceptShop.Text, "/");
            if (_ShopID != "")
            {
                GetJieCunDate();
                SetBind(_ShopID);
            }
        }

        private void dateEditDorvitec1_EditValueChanged(object sender, EventArgs e)
        {
            // A new cutoff date reloads the summary and details for the current shop; the
            // balance-date list is left unchanged.
            _ShopID = GenericObject.SplitID(btnAcceptShop.Text, "/");
            if (_ShopID != "")
            {
                SetBind(_ShopID);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only during explicit disposal and only when it exists, then
            // lets the base class release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlDorvitec1 = new Dorvitec.Windows.TabControlDorvitec();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDorvitec4 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.dataGridViewDorvitec1 = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBoxDorvitec3 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.txtPayment = new Dorvitec.Windows.TextBoxDorvitec();
            this.txtDjAmount = new Dorvitec.Windows.TextBoxDorvitec();
            this.txtYsAmount = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec15 = new Dorvitec.Windows.LabelDorvitec();
            this.txtSumAmount = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec16 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec14 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec13 = new Dorvitec.Windows.LabelDorvitec();
            this.txtCurrentAmount = new Dorvitec.Windows.TextBoxDorvitec();
            this.txtUpAmount = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblDjAmount = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec11 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec10 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec9 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec8 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec7 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec6 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec5 = new Dorvitec.Windows.LabelDorvitec();
            this.groupBoxDorvitec1 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.textBoxDorvitec7 = new Dorvitec.Windows.TextBoxDorvitec();
            this.btnAcceptShop = new Dorvitec.Windows.ButtonEditDorvitec();
            this.labelDorvitec2 = new Dorvitec.Windows.LabelDorvitec();
            this.lblCustomer = new Dorvitec.Windows.LabelDorvitec();
            this.groupBoxDorvitec2 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.cboDtJieChu = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEditDorvitec1 = new Dorvitec.Windows.DateEditDorvitec();
            this.labelDorvitec4 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec3 = new Dorvitec.Windows.LabelDorvitec();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.dateEditDorvitec2 = new Dorvitec.Windows.DateEditDorvitec();
            this.labelDorvitec24 = new Dorvitec.Windows.LabelDorvitec();
            this.cTreCustomer = new Torvoza.Eip.CustomerTreeButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelDorvitec1 = new Dorvitec.Windows.PanelDorvitec();
            this.butClos = new Dorvitec.Windows.ButtonDorvitec();
            this.butHreceiva = new Dorvitec.Windows.ButtonDorvitec();
            this.butPrin = new Dorvitec.Windows.ButtonDorvitec();
            this.butDelete = new Dorvitec.Windows.ButtonDorvitec();
            this.btnPrintDesign = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).BeginInit();
            this.tabControlDorvitec1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec4)).BeginInit();
            this.groupBoxDorvitec4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDorvitec1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec3)).BeginInit();
            this.groupBoxDorvitec3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDjAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYsAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).BeginInit();
            this.groupBoxDorvitec1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDorvitec7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAcceptShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec2)).BeginInit();
            this.groupBoxDorvitec2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDtJieChu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cTreCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).BeginInit();
            this.panelDorvitec1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlDorvitec1
            // 
            this.tabControlDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlDorvitec1.Location = new System.Drawing.Point(0, 0);
            this.tabControlDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.tabControlDorvitec1.Name = "tabControlDorvitec1";
            this.tabControlDorvitec1.SelectedTabPage = this.xtraTabPage1;
            this.tabControlDorvitec1.Size = new System.Drawing.Size(717, 508);
            this.tabControlDorvitec1.TabIndex = 0;
            this.tabControlDorvitec1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            ((DevExpress.XtraTab.XtraTabPage)(this.xtraTabPage1)),
            ((DevExpress.XtraTab.XtraTabPage)(this.xtraTabPage2))});
            this.tabControlDorvitec1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlDorvitec1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(711, 479);
            this.xtraTabPage1.Text = "1.客户应收款管理";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.49152F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.50848F));
            this.tableLayoutPanel1.Controls.Add(this.groupBoxDorvitec4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxDorvitec3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxDorvitec1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxDorvitec2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(711, 479);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // groupBoxDorvitec4
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxDorvitec4, 2);
            this.groupBoxDorvitec4.Controls.Add(this.dataGridViewDorvitec1);
            this.groupBoxDorvitec4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDorvitec4.Location = new System.Drawing.Point(3, 229);
            this.groupBoxDorvitec4.Name = "groupBoxDorvitec4";
            this.groupBoxDorvitec4.Size = new System.Drawing.Size(705, 247);
            this.groupBoxDorvitec4.TabIndex = 3;
            this.groupBoxDorvitec4.Text = "本期应收明细";
            // 
            // dataGridViewDorvitec1
            // 
            this.dataGridViewDorvitec1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDorvitec1.Location = new System.Drawing.Point(2, 22);
            this.dataGridViewDorvitec1.MainView = this.gridView1;
            this.dataGridViewDorvitec1.Name = "dataGridViewDorvitec1";
            this.dataGridViewDorvitec1.Size = new System.Drawing.Size(701, 223);
            this.dataGridViewDorvitec1.TabIndex = 0;
            this.dataGridViewDorvitec1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.dataGridViewDorvitec1.DoubleClick += new System.EventHandler(this.dataGridViewDorvitec1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.dataGridViewDorvitec1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // groupBoxDorvitec3
            // 
            this.groupBoxDorvitec3.Controls.Add(this.txtPayment);
            this.groupBoxDorvitec3.Controls.Add(this.txtDjAmount);
            this.groupBoxDorvitec3.Controls.Add(this.txtYsAmount);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec15);
            this.groupBoxDorvitec3.Controls.Add(this.txtSumAmount);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec16);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec14);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec13);
            this.groupBoxDorvitec3.Controls.Add(this.txtCurrentAmount);
            this.groupBoxDorvitec3.Controls.Add(this.txtUpAmount);
            this.groupBoxDorvitec3.Controls.Add(this.lblDjAmount);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec11);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec10);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec9);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec8);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec7);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec6);
            this.groupBoxDorvitec3.Controls.Add(this.labelDorvitec5);
            this.groupBoxDorvitec3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDorvitec3.Location = new System.Drawing.Point(319, 3);
            this.groupBoxDorvitec3.Name = "groupBoxDorvitec3";
            this.tableLayoutPanel1.SetRowSpan(this.groupBoxDorvitec3, 2);
            this.groupBoxDorvitec3.Size = new System.Drawing.Size(389, 220);
            this.groupBoxDorvitec3.TabIndex = 2;
            this.groupBoxDorvitec3.Text = "计算";
            // 
            // txtPayment
            // 
            this.txtPayment.Enabled = false;
            this.txtPayment.Location = new System.Drawing.Point(67, 126);
            this.txtPayment.Name = "txtPayment";
            this.txtPayment.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPayment.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPayment.Properties.DisplayFormat.FormatString = "0.000";
            this.txtPayment.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtPayment.Properties.Mask.EditMask = "c";
            this.txtPayment.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPayment.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPayment.Size = new System.Drawing.Size(215, 20);
            this.txtPayment.TabIndex = 14;
            // 
            // txtDjAmount
            // 
            this.txtDjAmount.Enabled = false;
            this.txtDjAmount.Location = new System.Drawing.Point(67, 194);
            this.txtDjAmount.Name = "txtDjAmount";
            this.txtDjAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDjAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDjAmount.Properties.DisplayFormat.FormatString = "0.000";
            this.txtDjAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtDjAmount.Properties.Mask.EditMask = "c";
            this.txtDjAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDjAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDjAmount.Size = new System.Drawing.Size(215, 20);
            this.txtDjAmount.TabIndex = 17;
            // 
            // txtYsAmount
            // 
            this.txtYsAmount.Enabled = false;
            this.txtYsAmount.Location = new System.Drawing.Point(67, 166);
            this.txtYsAmount.Name = "txtYsAmount";
            this.txtYsAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtYsAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtYsAmount.Properties.DisplayFormat.FormatString = "0.000";
            this.txtYsAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtYsAmount.Properties.Mask.EditMask = "c";
            this.txtYsAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtYsAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtYsAmount.Size = new System.Drawing.Size(215, 20);
            this.txtYsAmount.TabIndex = 16;
            // 
            // labelDorvitec15
            // 
            this.labelDorvitec15.AutoSize = true;
            this.labelDorvitec15.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec15.Location = new System.Drawing.Point(67, 146);
            this.labelDorvitec15.Name = "labelDorvitec15";
            this.labelDorvitec15.Size = new System.Drawing.Size(16, 14);
            this.labelDorvitec15.TabIndex = 15;
            this.labelDorvitec15.Text = "=";
            // 
            // txtSumAmount
            // 
            this.txtSumAmount.Enabled = false;
            this.txtSumAmount.Location = new System.Drawing.Point(67, 93);
            this.txtSumAmount.Name = "txtSumAmount";
            this.txtSumAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSumAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSumAmount.Properties.DisplayFormat.FormatString = "0.000";
            this.txtSumAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtSumAmount.Properties.Mask.EditMask = "c";
            this.txtSumAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSumAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSumAmount.Size = new System.Drawing.Size(215, 20);
            this.txtSumAmount.TabIndex = 13;
            // 
            // labelDorvitec16
            // 
            this.labelDorvitec16.AutoSize = true;
            this.labelDorvitec16.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec16.Location = new System.Drawing.Point(67, 110);
            this.labelDorvitec16.Name = "labelDorvitec16";
            this.labelDorvitec16.Size = new System.Drawing.Size(11, 14);
            this.labelDorvitec16.TabIndex = 12;
            this.labelDorvitec16.Text = "-";
            // 
            // labelDorvitec14
            // 
            this.labelDorvitec14.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDorvitec14.Location = new System.Drawing.Point(3, 160);
            this.labelDorvitec14.Name = "labelDorvitec14";
            this.labelDorvitec14.Size = new System.Drawing.Size(279, 1);
            this.labelDorvitec14.TabIndex = 11;
            // 
            // labelDorvitec13
            // 
            this.labelDorvitec13.AutoSize = true;
            this.labelDorvitec13.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec13.Location = new System.Drawing.Point(67, 74);
            this.labelDorvitec13.Name = "labelDorvitec13";
            this.labelDorvitec13.Size = new System.Drawing.Size(16, 14);
            this.labelDorvitec13.TabIndex = 10;
            this.labelDorvitec13.Text = "=";
            // 
            // txtCurrentAmount
            // 
            this.txtCurrentAmount.Enabled = false;
            this.txtCurrentAmount.Location = new System.Drawing.Point(67, 53);
            this.txtCurrentAmount.Name = "txtCurrentAmount";
            this.txtCurrentAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCurrentAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCurrentAmount.Properties.DisplayFormat.FormatString = "0.000";
            this.txtCurrentAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtCurrentAmount.Properties.Mask.EditMask = "c";
            this.txtCurrentAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCurrentAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCurrentAmount.Size = new System.Drawing.Size(215, 20);
            this.txtCurrentAmount.TabIndex = 9;
            // 
            // txtUpAmount
            // 
            this.txtUpAmount.EditValue = "";
            this.txtUpAmount.Enabled = false;
            this.txtUpAmount.Location = new System.Drawing.Point(67, 22);
            this.txtUpAmount.Name = "txtUpAmount";
            this.txtUpAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUpAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUpAmount.Properties.DisplayFormat.FormatString = "0.000";
            this.txtUpAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtUpAmount.Properties.Mask.EditMask = "c";
            this.txtUpAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtUpAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUpAmount.Size = new System.Drawing.Size(215, 20);
            this.txtUpAmount.TabIndex = 8;
            // 
            // lblDjAmount
            // 
            this.lblDjAmount.AutoSize = true;
            this.lblDjAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblDjAmount.Location = new System.Drawing.Point(5, 197);
            this.lblDjAmount.Name = "lblDjAmount";
            this.lblDjAmount.Size = new System.Drawing.Size(55, 14);
            this.lblDjAmount.TabIndex = 2;
            this.lblDjAmount.Text = "订金余额";
            // 
            // labelDorvitec11
            // 
            this.labelDorvitec11.AutoSize = true;
            this.labelDorvitec11.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec11.Location = new System.Drawing.Point(5, 169);
            this.labelDorvitec11.Name = "labelDorvitec11";
            this.labelDorvitec11.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec11.TabIndex = 7;
            this.labelDorvitec11.Text = "累计应收";
            // 
            // labelDorvitec10
            // 
            this.labelDorvitec10.AutoSize = true;
            this.labelDorvitec10.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec10.Location = new System.Drawing.Point(5, 129);
            this.labelDorvitec10.Name = "labelDorvitec10";
            this.labelDorvitec10.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec10.TabIndex = 6;
            this.labelDorvitec10.Text = "本期回款";
            // 
            // labelDorvitec9
            // 
            this.labelDorvitec9.AutoSize = true;
            this.labelDorvitec9.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec9.Location = new System.Drawing.Point(5, 96);
            this.labelDorvitec9.Name = "labelDorvitec9";
            this.labelDorvitec9.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec9.TabIndex = 5;
            this.labelDorvitec9.Text = "应收合计";
            // 
            // labelDorvitec8
            // 
            this.labelDorvitec8.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDorvitec8.Location = new System.Drawing.Point(0, 88);
            this.labelDorvitec8.Name = "labelDorvitec8";
            this.labelDorvitec8.Size = new System.Drawing.Size(286, 1);
            this.labelDorvitec8.TabIndex = 4;
            // 
            // labelDorvitec7
            // 
            this.labelDorvitec7.AutoSize = true;
            this.labelDorvitec7.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec7.Location = new System.Drawing.Point(5, 56);
            this.labelDorvitec7.Name = "labelDorvitec7";
            this.labelDorvitec7.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec7.TabIndex = 3;
            this.labelDorvitec7.Text = "本期应收";
            // 
            // labelDorvitec6
            // 
            this.labelDorvitec6.AutoSize = true;
            this.labelDorvitec6.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec6.Location = new System.Drawing.Point(67, 39);
            this.labelDorvitec6.Name = "labelDorvitec6";
            this.labelDorvitec6.Size = new System.Drawing.Size(15, 14);
            this.labelDorvitec6.TabIndex = 2;
            this.labelDorvitec6.Text = "+";
            // 
            // labelDorvitec5
            // 
            this.labelDorvitec5.AutoSize = true;
            this.labelDorvitec5.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec5.Location = new System.Drawing.Point(5, 25);
            this.labelDorvitec5.Name = "labelDorvitec5";
            this.labelDorvitec5.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec5.TabIndex = 1;
            this.labelDorvitec5.Text = "上期应收";
            // 
            // groupBoxDorvitec1
            // 
            this.groupBoxDorvitec1.Controls.Add(this.textBoxDorvitec7);
            this.groupBoxDorvitec1.Controls.Add(this.btnAcceptShop);
            this.groupBoxDorvitec1.Controls.Add(this.labelDorvitec2);
            this.groupBoxDorvitec1.Controls.Add(this.lblCustomer);
            this.groupBoxDorvitec1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDorvitec1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDorvitec1.Name = "groupBoxDorvitec1";
            this.groupBoxDorvitec1.Size = new System.Drawing.Size(310, 107);
            this.groupBoxDorvitec1.TabIndex = 0;
            this.groupBoxDorvitec1.Text = "条件选择";
            // 
            // textBoxDorvitec7
            // 
            this.textBoxDorvitec7.Enabled = false;
            this.textBoxDorvitec7.Location = new System.Drawing.Point(78, 76);
            this.textBoxDorvitec7.Name = "textBoxDorvitec7";
            this.textBoxDorvitec7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxDorvitec7.Size = new System.Drawing.Size(153, 20);
            this.textBoxDorvitec7.TabIndex = 1;
            // 
            // btnAcceptShop
            // 
            this.btnAcceptShop.EnterMoveNextControl = true;
            this.btnAcceptShop.Location = new System.Drawing.Point(78, 39);
            this.btnAcceptShop.Name = "btnAcceptShop";
            this.btnAcceptShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnAcceptShop.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.btnAcceptShop.Size = new System.Drawing.Size(154, 20);
            this.btnAcceptShop.TabIndex = 0;
            this.btnAcceptShop.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnAcceptShop_ButtonClick);
            this.btnAcceptShop.EditValueChanged += new System.EventHandler(this.btnAcceptShop_EditValueChanged);
            this.btnAcceptShop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnAcceptShop_KeyDown);
            this.btnAcceptShop.Leave += new System.EventHandler(this.btnAcceptShop_Leave);
            // 
            // labelDorvitec2
            // 
            this.labelDorvitec2.AutoSize = true;
            this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec2.Location = new System.Drawing.Point(17, 79);
            this.labelDorvitec2.Name = "labelDorvitec2";
            this.labelDorvitec2.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec2.TabIndex = 1;
            this.labelDorvitec2.Text = "信用额度";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomer.Location = new System.Drawing.Point(17, 42);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(55, 14);
            this.lblCustomer.TabIndex = 0;
            this.lblCustomer.Text = "渠道编号";
            // 
            // groupBoxDorvitec2
            // 
            this.groupBoxDorvitec2.Controls.Add(this.cboDtJieChu);
            this.groupBoxDorvitec2.Controls.Add(this.dateEditDorvitec1);
            this.groupBoxDorvitec2.Controls.Add(this.labelDorvitec4);
            this.groupBoxDorvitec2.Controls.Add(this.labelDorvitec3);
            this.groupBoxDorvitec2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDorvitec2.Location = new System.Drawing.Point(3, 116);
            this.groupBoxDorvitec2.Name = "groupBoxDorvitec2";
            this.groupBoxDorvitec2.Size = new System.Drawing.Size(310, 107);
            this.groupBoxDorvitec2.TabIndex = 1;
            this.groupBoxDorvitec2.Text = "日期限定";
            // 
            // cboDtJieChu
            // 
            this.cboDtJieChu.EnterMoveNextControl = true;
            this.cboDtJieChu.Location = new System.Drawing.Point(78, 27);
            this.cboDtJieChu.Name = "cboDtJieChu";
            this.cboDtJieChu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDtJieChu.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDtJieChu.Size = new System.Drawing.Size(153, 20);
            this.cboDtJieChu.TabIndex = 0;
            this.cboDtJieChu.SelectedIndexChanged += new System.EventHandler(this.cboDtJieChu_SelectedIndexChanged);
            this.cboDtJieChu.SelectedValueChanged += new System.EventHandler(this.cboDtJieChu_SelectedValueChanged);
            // 
            // dateEditDorvitec1
            // 
            this.dateEditDorvitec1.EditValue = new System.DateTime(2007, 11, 5, 0, 0, 0, 0);
            this.dateEditDorvitec1.Location = new System.Drawing.Point(78, 65);
            this.dateEditDorvitec1.Name = "dateEditDorvitec1";
            this.dateEditDorvitec1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditDorvitec1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDorvitec1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDorvitec1.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dateEditDorvitec1.Properties.ShowToday = false;
            this.dateEditDorvitec1.Size = new System.Drawing.Size(153, 20);
            this.dateEditDorvitec1.TabIndex = 1;
            this.dateEditDorvitec1.EditValueChanged += new System.EventHandler(this.dateEditDorvitec1_EditValueChanged);
            this.dateEditDorvitec1.Leave += new System.EventHandler(this.dateEditDorvitec1_Leave);
            // 
            // labelDorvitec4
            // 
            this.labelDorvitec4.AutoSize = true;
            this.labelDorvitec4.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec4.Location = new System.Drawing.Point(17, 68);
            this.labelDorvitec4.Name = "labelDorvitec4";
            this.labelDorvitec4.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec4.TabIndex = 2;
            this.labelDorvitec4.Text = "截止日期";
            // 
            // labelDorvitec3
            // 
            this.labelDorvitec3.AutoSize = true;
            this.labelDorvitec3.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec3.Location = new System.Drawing.Point(17, 28);
            this.labelDorvitec3.Name = "labelDorvitec3";
            this.labelDorvitec3.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec3.TabIndex = 1;
            this.labelDorvitec3.Text = "结存日期";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.dateEditDorvitec2);
            this.xtraTabPage2.Controls.Add(this.labelDorvitec24);
            this.xtraTabPage2.Controls.Add(this.cTreCustomer);
            this.xtraTabPage2.Controls.Add(this.labelControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(711, 479);
            this.xtraTabPage2.Text = "2.客户应收款结存";
            // 
            // dateEditDorvitec2
            // 
            this.dateEditDorvitec2.EditValue = new System.DateTime(2007, 11, 5, 0, 0, 0, 0);
            this.dateEditDorvitec2.Location = new System.Drawing.Point(542, 14);
            this.dateEditDorvitec2.Name = "dateEditDorvitec2";
            this.dateEditDorvitec2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditDorvitec2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDorvitec2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDorvitec2.Properties.ShowToday = false;
            this.dateEditDorvitec2.Size = new System.Drawing.Size(130, 20);
            this.dateEditDorvitec2.TabIndex = 22;
            // 
            // labelDorvitec24
            // 
            this.labelDorvitec24.AutoSize = true;
            this.labelDorvitec24.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec24.Location = new System.Drawing.Point(481, 17);
            this.labelDorvitec24.Name = "labelDorvitec24";
            this.labelDorvitec24.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec24.TabIndex = 21;
            this.labelDorvitec24.Text = "截止日期";
            // 
            // cTreCustomer
            // 
            this.cTreCustomer.EditValue = "";
            this.cTreCustomer.IsByCustomerGroup = false;
            this.cTreCustomer.Location = new System.Drawing.Point(95, 14);
            this.cTreCustomer.Name = "cTreCustomer";
            this.cTreCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cTreCustomer.Properties.ReadOnly = true;
            this.cTreCustomer.SelectData = null;
            this.cTreCustomer.Size = new System.Drawing.Size(313, 20);
            this.cTreCustomer.TabIndex = 51;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(26, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(61, 21);
            this.labelControl1.TabIndex = 50;
            this.labelControl1.Text = "渠道";
            // 
            // panelDorvitec1
            // 
            this.panelDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDorvitec1.Controls.Add(this.btnPrintDesign);
            this.panelDorvitec1.Controls.Add(this.butClos);
            this.panelDorvitec1.Controls.Add(this.butHreceiva);
            this.panelDorvitec1.Controls.Add(this.butPrin);
            this.panelDorvitec1.Controls.Add(this.butDelete);
            this.panelDorvitec1.Location = new System.Drawing.Point(3, 510);
            this.panelDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.panelDorvitec1.Name = "panelDorvitec1";
            this.panelDorvitec1.Size = new System.Drawing.Size(714, 45);
            this.panelDorvitec1.TabIndex = 1;
            // 
            // butClos
            // 
            this.butClos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butClos.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.butClos.Appearance.Options.UseForeColor = true;
            this.butClos.ButtonName = "";
            this.butClos.Location = new System.Drawing.Point(600, 5);
            this.butClos.Name = "butClos";
            this.butClos.Size = new System.Drawing.Size(93, 35);
            this.butClos.TabIndex = 3;
            this.butClos.Text = "&X.退出";
            this.butClos.Click += new System.EventHandler(this.butClos_Click);
            // 
            // butHreceiva
            // 
            this.butHreceiva.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butHreceiva.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.butHreceiva.Appearance.Options.UseForeColor = true;
            this.butHreceiva.ButtonName = "";
            this.butHreceiva.Location = new System.Drawing.Point(485, 5);
            this.butHreceiva.Name = "butHreceiva";
            this.butHreceiva.Size = new System.Drawing.Size(93, 35);
            this.butHreceiva.TabIndex = 2;
            this.butHreceiva.Text = "&S.应收结存";
            this.butHreceiva.Click += new System.EventHandler(this.butHreceiva_Click);
            // 
            // butPrin
            // 
            this.butPrin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.butPrin.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.butPrin.Appearance.Options.UseForeColor = true;
            this.butPrin.ButtonName = "";
            this.butPrin.Location = new System.Drawing.Point(104, 5);
            this.butPrin.Name = "butPrin";
            this.butPrin.Size = new System.Drawing.Size(93, 35);
            this.butPrin.TabIndex = 1;
            this.butPrin.Text = "&P.打印月结单";
            this.butPrin.Click += new System.EventHandler(this.butPrin_Click);
            // 
            // butDelete
            // 
            this.butDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.butDelete.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.butDelete.Appearance.Options.UseForeColor = true;
            this.butDelete.ButtonName = "";
            this.butDelete.Location = new System.Drawing.Point(5, 5);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(93, 35);
            this.butDelete.TabIndex = 0;
            this.butDelete.Text = "&D.删除结存";
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // btnPrintDesign
            // 
            this.btnPrintDesign.Location = new System.Drawing.Point(203, 5);
            this.btnPrintDesign.Name = "btnPrintDesign";
            this.btnPrintDesign.Size = new System.Drawing.Size(87, 34);
            this.btnPrintDesign.TabIndex = 4;
            this.btnPrintDesign.Text = "打印月结设计";
            this.btnPrintDesign.Click += new System.EventHandler(this.btnPrintDesign_Click);
            // 
            // FormHreceivable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDorvitec1);
            this.Controls.Add(this.tabControlDorvitec1);
            this.Name = "FormHreceivable";
            this.Size = new System.Drawing.Size(723, 556);
            this.Load += new System.EventHandler(this.FormHreceivable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).EndInit();
            this.tabControlDorvitec1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec4)).EndInit();
            this.groupBoxDorvitec4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDorvitec1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec3)).EndInit();
            this.groupBoxDorvitec3.ResumeLayout(false);
            this.groupBoxDorvitec3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDjAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYsAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).EndInit();
            this.groupBoxDorvitec1.ResumeLayout(false);
            this.groupBoxDorvitec1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDorvitec7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAcceptShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec2)).EndInit();
            this.groupBoxDorvitec2.ResumeLayout(false);
            this.groupBoxDorvitec2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDtJieChu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cTreCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).EndInit();
            this.panelDorvitec1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TabControlDorvitec tabControlDorvitec1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private GroupBoxDorvitec groupBoxDorvitec4;
        
   
        private GroupBoxDorvitec groupBoxDorvitec3;
        private GroupBoxDorvitec groupBoxDorvitec2;
        private GroupBoxDorvitec groupBoxDorvitec1;
        private LabelDorvitec labelDorvitec7;
        private LabelDorvitec labelDorvitec6;
        private LabelDorvitec labelDorvitec5;
        private LabelDorvitec labelDorvitec4;
        private LabelDorvitec labelDorvitec3;
        private LabelDorvitec labelDorvitec2;
        private LabelDorvitec lblCustomer;

        private LabelDorvitec labelDorvitec8;
   
        private LabelDorvitec labelDorvitec11;
        private LabelDorvitec labelDorvitec10;
        private LabelDorvitec labelDorvitec9;
        private LabelDorvitec lblDjAmount;
        private TextBoxDorvitec txtCurrentAmount;
        private TextBoxDorvitec txtUpAmount;
        private LabelDorvitec labelDorvitec15;


      
        private TextBoxDorvitec txtPayment;

        private TextBoxDorvitec txtSumAmount;
        private LabelDorvitec labelDorvitec16;
        private LabelDorvitec labelDorvitec14;
        private LabelDorvitec labelDorvitec13;
        private TextBoxDorvitec txtDjAmount;
        private TextBoxDorvitec txtYsAmount;
        private PanelDorvitec panelDorvitec1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DataGridViewDorvitec dataGridViewDorvitec1;

        private ButtonDorvitec butClos;
        private ButtonDorvitec butHreceiva;
        private ButtonDorvitec butPrin;
        private ButtonDorvitec butDelete;
        /// <summary>
        /// Holds the saved balance dates plus a leading empty entry. SetBind, delete and print read
        /// its Text directly.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboDtJieChu;
        /// <summary>
        /// Holds the shop as "ID/abbrev". Its events drive the shop cache lookups and the data
        /// reloads.
        /// </summary>
        private ButtonEditDorvitec btnAcceptShop;
        /// <summary>
        /// Shows the credit limit plus the temporary credit computed in SetBind.
        /// </summary>
        private TextBoxDorvitec textBoxDorvitec7;
        /// <summary>
        /// Cutoff date for posting on the second tab. It must not be later than the server's
        /// current date.
        /// </summary>
        private DateEditDorvitec dateEditDorvitec2;
        private LabelDorvitec labelDorvitec24;
        /// <summary>
        /// Cutoff date for the first tab's summary, details and print. Changing it reruns SetBind.
        /// </summary>
        private DateEditDorvitec dateEditDorvitec1;
        /// <summary>
        /// Customer picker for posting. Its filters are set in the Load handler.
        /// </summary>
        private CustomerTreeButtonEdit cTreCustomer;
        /// <summary>
        /// Read-only detail view. Its RowCellStyle handler colours receivable-decrease rows, and
        /// double-clicking a row opens the bill it came from.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnPrintDesign;
    }
}
