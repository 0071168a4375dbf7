/*
 * Shows a supplier's payables between a chosen closing date and an end date, and on the second tab
 * creates new closings for a list of suppliers. The Load handler seeds both date editors from the
 * server clock, loads captions and wires up the supplier editor. When a known supplier code is
 * entered, GetJieCunDate refills the closing-date combo and SetBind loads the totals, the prepaid
 * balance and the detail bills. Changing the combo or the end date calls SetBind again. _SmallData
 * caches the supplier list for the second tab, and dsSupply carries the table handed to
 * HpayableBalance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Windows;
using Dorvitec.Common;
using Torvoza.Eip;
using Dorvitec.Print;
using Torvoza.Common;
using Torvoza.Fgs;
using Torvoza.Fgs.Agent;
using Torvoza.Core;


namespace Dorvitec.FgsForms
{
    public partial class FormPayable : AreaWorkBase
    {
        /// <summary>
        /// ModuleName and FileName are written into every operation log entry this form records:
        /// generation, closing deletion and printing.
        /// </summary>
        private const string ModuleName = "应付款";
        private const string FileName = "GaltaRia.dll";
        /// <summary>
        /// Holds the "Supply" table that SetSupplyData builds once; every later switch to the
        /// second tab reuses it.
        /// </summary>
        DataSet _SmallData = new DataSet();
        /// <summary>
        /// Passed to the detail console that gvPayable_DoubleClick creates.
        /// </summary>
        Dorvitec.Generic.WebServiceDorvitecGeneric wsDorvitecGeneric = new Dorvitec.Generic.WebServiceDorvitecGeneric();
        Dorvitec.Generic.WebServiceDorvitecModule wsDorvitecModule=new Dorvitec.Generic.WebServiceDorvitecModule();
        private string _Supply_no = "";
        /// <summary>
        /// Receives the table bound to grivColor1's second grid just before HpayableBalance is
        /// called.
        /// </summary>
        private DataSet dsSupply = new DataSet();
        /// <summary>
        /// Only builds the controls; MainConsole stays unassigned, and the Load handler reads it.
        /// </summary>
        public FormPayable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MainConsole must be assigned here because the Load handler and the supplier lookups read
        /// its global settings such as UserID and LanguageID.
        /// </summary>
        public FormPayable(FormConsoleBase parentForm)
        {
            InitializeComponent();

            MainConsole = parentForm;
            LoadThisWorkToFrame();
        }
        //加载多语言
        private void SetFormCaptions()
        {
            // Each caption is looked up by the control's own name, so these calls must run after
            // LoadCaptionsProperty has loaded this form's captions.
            xtraTabPage1.Text = GetCaption("xtraTabPage1");
            xtraTabPage2.Text = GetCaption("xtraTabPage2");
            groupBoxDorvitec1.Text = GetCaption("groupBoxDorvitec1");
            lblSupply_no.Text = GetCaption("lblSupply_no");
            lblSupply_Abv.Text = GetCaption("lblSupply_Abv");
            GpDate.Text = GetCaption("GpDate");
            lblDtJieChu.Text = GetCaption("lblDtJieChu");
            lblEndDate.Text = GetCaption("lblEndDate");
            GpJiShuang.Text = GetCaption("GpJiShuang");
            lblSQYF.Text = GetCaption("lblSQYF");
            lblBQYF.Text = GetCaption("lblBQYF");
            lblYFHJ.Text = GetCaption("lblYFHJ");
            lblBQFK.Text = GetCaption("lblBQFK");
            lblLJYF.Text = GetCaption("lblLJYF");
            lblYFYE.Text = GetCaption("lblYFYE");
            GpDg.Text = GetCaption("GpDg");
            butDelete.Text = GetCaption("butDelete");
            butPrin.Text = GetCaption("butPrin");
            butHreceiva.Text = GetCaption("butHreceiva");
            butClos.Text = GetCaption("butClos");
            lblDtEndJieChu.Text = GetCaption("lblDtEndJieChu");




            // Column captions are applied again in SetBind, because each rebind gives the grid a
            // new data table.
            SetGridViewCaptions(gvPayable);
        }

        /// <summary>
        /// 载入主窗体
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            // Clears the console's work tools first so that LoadWorkTools starts from an empty
            // set.
            ClearWorkTools();
            LoadWorkTools();
        }

        private void FormPayable_Load(object sender, EventArgs e)
        {
            // Both date editors start at the server's time, the same clock butHreceiva_Click later
            // uses to reject future closing dates.
            DateTime dtServer = new Dorvitec.Generic.DorvitecServer().GetServerDateTime();
            dateEditDorvitec2.DateTime = dtServer;
            dtEnd.DateTime = dtServer;
            Language = this.MainConsole.globalDorvitec.LanguageID;
            base.LoadCaptionsProperty("FormPayable");
            // The generate button belongs to the second tab, so it starts hidden;
            // tabControlDorvitec1_SelectedPageChanged switches it back on there.
            butHreceiva.Visible = false;
            //加载多语言
            this.SetFormCaptions();
            // Runs last because the handlers it attaches capture a supplier list fetched with the
            // logged-in user's ID.
            RegisterSupplySelectEvent();
        }

        //设置供应商数据
        private void SetSupplyData()
        {
            // The early return makes the list load once per form. If GetSupplierList returns null,
            // an empty table is still cached.
            if (_SmallData.Tables.Contains("Supply")) return;
            DataTable dt = new DataTable("Supply");
            dt.Columns.Add("Supply_no", typeof(string));
            dt.Columns.Add("Supply_Abv", typeof(string));
            DataTable dtSupply = Utility.GetSupplierList(this.MainConsole.globalDorvitec.UserID);
            if (dtSupply != null)
            {
                DataRow newRow;
                foreach (DataRow oldRow in dtSupply.Rows)
                {
                    newRow = dt.NewRow();
                    // The column was created as "Supply_no"; DataTable column lookup ignores case
                    // when only one name matches, so "Supply_No" resolves to it.
                    newRow["Supply_No"] = oldRow["Supply_No"];
                    newRow["Supply_Abv"] = oldRow["Supply_Abv"];
                    dt.Rows.Add(newRow);
                }
            }
            _SmallData.Tables.Add(dt);
        }

        //选择供应商
        #region 注销
        private void btnSupply_no_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void btnSupply_no_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnSupply_no_Leave(object sender, EventArgs e)
        {
        }
        #endregion

        // 按下退出按钮
        private void butClos_Click(object sender, EventArgs e)
        {
            // Closes the whole hosting console, not only this work area.
            this.MainConsole.Close();
        }

        /// <summary>
        /// 切换数据宕机处理按键消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Leaves every console keystroke unhandled so it continues to normal processing.
            e.Handled = false;
        }

        private void tabControlDorvitec1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The first tab offers delete and print; the second tab offers only generation and
            // reloads its supplier grid on each switch.
            if (tabControlDorvitec1.SelectedTabPage == xtraTabPage1)
            {
                butDelete.Visible = true;
                butPrin.Visible = true;
                butHreceiva.Visible = false;
            }
            else
            {
                butDelete.Visible = false;
                butPrin.Visible = false;
                butHreceiva.Visible = true;
                GetSupply();
            }
        }

        private void butHreceiva_Click(object sender, EventArgs e)
        {
            // The closing is built from whatever rows are bound to grivColor1's second grid; an
            // empty table stops here with a message.
            DataTable dt = (DataTable)grivColor1.gridControl2.DataSource;

            if (dt.Rows.Count <= 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("NoSelectSupply_no"), this.GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DateTime dtServer = new Dorvitec.Generic.DorvitecServer().GetServerDateTime();
            // A date later than the server's time is refused. For example, midnight today passes
            // when the server reads 10:00 today, but tomorrow fails.
            if (Convert.ToDateTime(dateEditDorvitec2.Text) > dtServer)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("NotDate"), this.GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A DataSet rejects two tables with the same name, so the table left over from an
            // earlier run is removed first.
            if (dsSupply.Tables.Contains(dt.TableName)) { dsSupply.Tables.Remove(dt.TableName); }
            dsSupply.Tables.Add(dt);
            SupplyAccount.HpayableBalance(dsSupply, DateTime.Parse(dateEditDorvitec2.Text));
            DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("JieChuAccess"), this.GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The log and the combo refresh use the first tab's supplier code, not the suppliers
            // that were just processed.
            BusinessCommon.RecordOperateLogData((short)LogOperationType.Other, FileName, ModuleName, "生成", bteSupply_No.Text.Trim(), "");
            GetJieCunDate();
        }

        private void GetJieCunDate()
        {
            // Refills the closing-date combo for the supplier typed on the first tab. Item 0 is
            // always a blank entry, which SetBind and butPrin_Click read as "no closing" and turn
            // into 1900-01-01.
            DataTable dt = SupplyAccount.GetHPayableSaveDate(bteSupply_No.Text);
            cboDtJieChu.Properties.Items.Clear();
            cboDtJieChu.Properties.Items.Add("");
            string dtJieChu = "";
            DateTime dtMax = Convert.ToDateTime("1999-01-01");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dtJieChu = dt.Rows[i][0].ToString();
                cboDtJieChu.Properties.Items.Add(Convert.ToDateTime(dtJieChu).ToShortDateString());
                if (dtMax.ToShortDateString() == "1999-01-01")
                {
                    dtMax = Convert.ToDateTime(dtJieChu.Trim());
                }
                else
                {
                    if (Convert.ToDateTime(dtJieChu.Trim()) > dtMax)
                    {
                        dtMax = Convert.ToDateTime(dtJieChu.Trim());
                    }
                }
            }
            // With two stored dates the items are blank, d1 and d2, so index 1 selects d1, the
            // first date the query returned. With none, the blank entry is selected. Setting the
            // index raises cboDtJieChu_SelectedIndexChanged when the index changes, and that
            // rebinds.
            if (cboDtJieChu.Properties.Items.Count > 1)
            {
                cboDtJieChu.SelectedIndex = 1;
            }
            else
            {
                cboDtJieChu.SelectedIndex = 0;
            }

        }

        private void butDelete_Click(object sender, EventArgs e)
        {
            // A supplier is required first; the next check also requires a non-blank closing date.
            if (string.IsNullOrWhiteSpace(bteSupply_No.Text))
            {
                UICommon.Show(UICommon.GetCaptionOfCommon("Supply_noIsNotAllowNull", Language), GetCaptionOfCommon("Message"));
                bteSupply_No.Focus();
                return;
            }
            if (bteSupply_No.Text.Trim() != "" && !string.IsNullOrEmpty(cboDtJieChu.SelectedItem.ToString()))
            {
                // After the closing for that date is deleted, the combo is cleared and refilled,
                // and SetBind recomputes the figures against the new list.
                SupplyAccount.DeleteHpayableBalance(bteSupply_No.Text.Trim(), DateTime.Parse(cboDtJieChu.SelectedItem.ToString()));
                DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("DeleteYes"), this.GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                BusinessCommon.RecordOperateLogData((short)LogOperationType.Other, FileName, ModuleName, "删除结存", bteSupply_No.Text.Trim(), "");
                cboDtJieChu.Text = "";
                GetJieCunDate();
                SetBind(bteSupply_No.Text.Trim());
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this.GetCaption("SupplyAndDtJieChuIsNotNull"), this.GetCaption("NoticeMessage"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void cboDtJieChu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds only when a supplier is present, so clearing the code leaves the last
            // figures on screen.
            if (!string.IsNullOrEmpty(bteSupply_No.Text))
            {
                SetBind(bteSupply_No.Text);
            }
        }

        /// <summary>
        /// Loads every figure for one supplier. The period starts at the selected closing date, or
        /// at 1900-01-01 when the blank entry is selected, and ends at dtEnd. The five totals come
        /// from the first row of GetHpayableAmount. The prepaid balance depends only on the end
        /// date. The detail grid is then rebound and reformatted.
        /// </summary>
        private void SetBind(string strSupply_no)
        {
            string dtBegin = "";
            if (cboDtJieChu.SelectedItem == null || cboDtJieChu.SelectedItem.ToString()=="")
            {
                dtBegin = "1900-01-01";
            }
            else
            {
                dtBegin = cboDtJieChu.SelectedItem.ToString().Trim();
            }

            DataTable dtS = SupplyAccount.GetHpayableAmount(bteSupply_No.Text.Trim(), DateTime.Parse(dtBegin), DateTime.Parse(dtEnd.Text));
            // When no row comes back, the five total boxes keep their previous values.
            if (dtS.Rows.Count > 0)
            {
                int purchasePriceDigit = Dorvitec.Generic.GenericObject.ConvertToInt(CacheManager.GetOption("PurchasePriceDigit", "2"));
                // The number of decimals comes from the PurchasePriceDigit option, which defaults
                // to 2. With 2, the format is "f2", so 1234.5 is shown as "1234.50".
                string format = "f" + purchasePriceDigit;
                txtSQYF.Text = Dorvitec.Generic.GenericObject.ConvertToDecimal(dtS.Rows[0]["UpAmount"]).ToString(format);
                txtBQYF.Text = Dorvitec.Generic.GenericObject.ConvertToDecimal(dtS.Rows[0]["CurrentAmount"]).ToString(format);
                txtBQFK.Text = Dorvitec.Generic.GenericObject.ConvertToDecimal(dtS.Rows[0]["Payment"]).ToString(format);
                txtYFHJ.Text = Dorvitec.Generic.GenericObject.ConvertToDecimal(dtS.Rows[0]["SumAmount"]).ToString(format);
                txtLJYF.Text = Dorvitec.Generic.GenericObject.ConvertToDecimal(dtS.Rows[0]["YFAmount"]).ToString(format);
            }
            // Only the date part of the end date is used, so a time of day in the editor does not
            // change the balance.
            decimal balance = SupplyAccount.GetPrePayBalance(bteSupply_No.Text.Trim(), dtEnd.DateTime.Date);
            txtYFYE.Text = Torvoza.Eip.BusinessCommon.BillFormatPurchasePriceDecimal(balance).ToString();

            DataSet dsParam = new DataSet();
            DataTable dtParam = new DataTable();
            dtParam.Columns.Add("ID", typeof(string));
            dtParam.Columns.Add("Data", typeof(string));
            dsParam.Tables.Add(dtParam);
            UICommon.AddFilter("Supply_no", bteSupply_No.Text, dtParam);
            // The detail list starts the day after the closing date, because bills up to the
            // closing are already inside its carried amount. A closing on the 5th lists bills from
            // the 6th; with no closing the list starts at 1900-01-02.
            UICommon.AddFilter("billdatebegin", Convert.ToDateTime(dtBegin).AddDays(1).ToShortDateString(), dtParam);
            UICommon.AddFilter("billdateend", dtEnd.Text, dtParam);
            DataTable dt = SupplyAccount.Find(dsParam);
            dgPayable.DataSource = dt;
            gvPayable.BestFitColumns();
            // Assumes the query returns a Quantity column, which is shown as a whole number.
            gvPayable.Columns["Quantity"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gvPayable.Columns["Quantity"].DisplayFormat.FormatString = "f0";
            SetGridViewCaptions(gvPayable);
            // Only the Amount column gets the purchase-price decimals.
            BusinessCommon.BillFormatPurchasePriceDecimal(gvPayable, "", "", "Amount");
        }

        private void butPrin_Click(object sender, EventArgs e)
        {

            try
            {
                if (string.IsNullOrWhiteSpace(bteSupply_No.Text))
                {
                    BusinessCommon.ShowMessage("请选择供应商", "");
                    return;
                }
                // Uses the same blank-means-1900-01-01 rule as SetBind, but passes the closing
                // date itself without SetBind's one-day shift.
                string dtBegin = string.IsNullOrEmpty(cboDtJieChu.SelectedItem.ToString()) ? "1900-01-01" : cboDtJieChu.SelectedItem.ToString();
                DataSet ds = SupplyAccount.GetPrintDataByID(bteSupply_No.Text.Trim(), DateTime.Parse(dtBegin), DateTime.Parse(dtEnd.Text));
                // Stops when no data set comes back or its first table has no rows; only after a
                // preview is shown does a print log entry follow.
                if ((ds == null) || GenericCommon.IsHasRow(ds.Tables[0]) == false)
                {
                    BusinessCommon.ShowMessage("未找到结存数据", "");
                    return;
                }
                // "SupplyAccount" is the same report template that btnPrintDesign_Click opens for
                // design.
                ModulePrint.ShowPrintPreview("SupplyAccount", "", ds, "打印");
                BusinessCommon.RecordOperateLogData((short)LogOperationType.Other, FileName, ModuleName, "打印", bteSupply_No.Text.Trim(), "");
            }
            catch (Exception ex)
            {
                // Any failure while fetching or previewing is shown as a message instead of
                // leaving the handler.
                UICommon.Show(ex.Message, UICommon.GetCaptionOfCommon("MessageError", Language));
            }

        }
        private void btnPrintDesign_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the designer for the template that butPrin_Click previews.
                ModulePrint.ShowDesign("SupplyAccount", "", "打印设计");

            }
            catch (Exception ex)
            {
                UICommon.Show(ex.Message, UICommon.GetCaptionOfCommon("MessageError", Language));
            }
        }

        private void GetSupply()
        {
            SetSupplyData();
            // The grid gets a copy, so anything it does to its list leaves the cached supplier
            // table unchanged. InitData runs only after List1Table is assigned.
            grivColor1.List1Table = _SmallData.Tables["Supply"].Copy();
            grivColor1.InitData();
            SetGridViewCaptions(grivColor1.gridView1);
            SetGridViewCaptions(grivColor1.gridView2);
        }
        /// <summary>
        /// 获取公共模块的多语言
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        private string GetCaptionOfCommon(string Message)
        {
            // Reads captions from the shared "Common" group in the current language, unlike
            // GetCaption, which uses this form's captions.
            return Dorvitec.Common.LanguageManager.GetLanguage("Common", Message, Language);
        }

        private void btnSupply_no_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void dtEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(bteSupply_No.Text))
            {
                SetBind(bteSupply_No.Text);
            }
        }

        /// <summary>
        /// 查询明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPayable_DoubleClick(object sender, EventArgs e)
        {
            // Opens the source bill behind the focused row. The Type column decides which plug-in
            // form is loaded, and BillID is passed as its key. Types not listed in the switch open
            // nothing.
            if (gvPayable.RowCount <= 0) return;

            MainConsole FormDetail = new Dorvitec.Windows.MainConsole(this.MainConsole.globalDorvitec,wsDorvitecGeneric);
            AreaWorkBase work = null;

            string BillType = gvPayable.GetFocusedRowCellValue("Type").ToString().Trim();
            Form form = null;
            switch (BillType)
            { 
                case "厂家到货":
                    form = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.PureceiptForm", "Torvoza.Eip.Pureceipt.dll", new Type[] { typeof(string) }, new object[] { gvPayable.GetFocusedRowCellValue("BillID") }, MainConsole.MdiParent,false);
            		form.Show();
                    break;
                case "店铺厂家到货":
                    // Both shop bill forms take a second constructor argument,
                    // HandleBillType.Create, alongside the bill ID.
                    form = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.ShopReceiveBySupplyForm", "Torvoza.Eip.ShopReceiveBySupply.dll", new Type[] { typeof(string), typeof(HandleBillType) }, new object[] { gvPayable.GetFocusedRowCellValue("BillID"), HandleBillType.Create }, MainConsole.MdiParent, false);
                    form.Show();
                    break;
                case "采购退货":
                    form = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.PuReturnForm", "Torvoza.Eip.PuReturn.dll", new Type[] { typeof(string) }, new object[] { gvPayable.GetFocusedRowCellValue("BillID") }, MainConsole.MdiParent, false);
                    form.Show();
                    break;
                case "店铺采购退货":
                    form = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.ShopReturnBySupplyForm", "Torvoza.Eip.ShopReturnBySupply.dll", new Type[] { typeof(string), typeof(HandleBillType) }, new object[] { gvPayable.GetFocusedRowCellValue("BillID"), HandleBillType.Create }, MainConsole.MdiParent, false);
                    form.Show();
                    break;
                case "付款":
            		form = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.PaymentsForm", "Torvoza.Eip.Payments.dll", new Type[] { typeof(string) }, new object[] { gvPayable.GetFocusedRowCellValue("BillID") }, MainConsole.MdiParent, false);
            		form.Show();
                    break;
                case "应付费用":
            		form = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Eip.PayChargeForm", "Torvoza.Eip.PayCharge.dll", new Type[] { typeof(string) }, new object[] { gvPayable.GetFocusedRowCellValue("BillID") }, MainConsole.MdiParent, false);
            		form.Show();
                    break;
                case "核销":
            		form = BusinessCommon.OpenFormByCheckPlugin("Torvoza.Pos.Check2Form", "Torvoza.Pos.Check2.dll", new Type[] { typeof(string) }, new object[] { gvPayable.GetFocusedRowCellValue("BillID") }, MainConsole.MdiParent, false);
            		form.Show();
                    break;
            }
            if (work != null)
            {
                Utility.OpenWin(FormDetail, work, MainConsole.MdiParent);
            }
        }

        #region 供应商选择相关
        /// <summary>
        /// 注册供应商选择相关事件
        /// </summary>
        private void RegisterSupplySelectEvent()
        {
            // Codes are typed in upper case. The supplier list is fetched once here and captured
            // by every handler below, so suppliers added later appear only after the form is
            // reopened.
            bteSupply_No.Properties.CharacterCasing = CharacterCasing.Upper;   //转换成大写
            DataTable dtSupplier = Utility.GetSupplierList(this.MainConsole.globalDorvitec.UserID);

            //打开供应商选择窗体
            bteSupply_No.ButtonClick += delegate { ShowSupplySelectForm(dtSupplier); };

            //加载并检测供应商
            bteSupply_No.KeyDown += ((s, e) =>
            {
                // Enter on an empty editor opens the picker; with text present, Enter just moves
                // to the next control.
                if (e.KeyCode == Keys.Enter && string.IsNullOrWhiteSpace(bteSupply_No.Text))
                {
                    ShowSupplySelectForm(dtSupplier);
                }
            });
            //联动检索供应商
            bteSupply_No.EditValueChanged += delegate
            {
                if (!string.IsNullOrEmpty(bteSupply_No.Text))
                {
                    // Doubling apostrophes keeps the code a valid filter literal, so O'B becomes
                    // 'O''B'. Closing dates and figures load only for a code that exists in the
                    // captured list.
                    DataRow dr = GenericCommon.GetDataRowByDataTableSelect(dtSupplier, string.Format("Supply_No='{0}'", bteSupply_No.Text.Trim().Replace("'", "''")));
                    if (null == dr) return;
                    GetJieCunDate();
                    SetBind(bteSupply_No.Text);
                }

            };
            //供应商消失焦点
            bteSupply_No.Validating += ((s, e) =>
            {
                // Only typed edits are checked; ShowSupplySelectForm clears IsModified, so a
                // picked supplier skips this check.
                if (!bteSupply_No.IsModified) return;

                string supply_no = bteSupply_No.Text.Trim();
                if (!string.IsNullOrWhiteSpace(supply_no))
                {
                    DataRow dr = GenericCommon.GetDataRowByDataTableSelect(dtSupplier, string.Format("Supply_No='{0}'", bteSupply_No.Text.Trim().Replace("'", "''")));
                    if (dr != null)
                    {
                        // A valid code fills in its abbreviation. An unknown code shows a message,
                        // is cleared and takes focus back.
                        txtSupply_Abv.Text = ConvertService.ConvertToString(dr["Supply_Abv"]).Trim();
                        return;
                    }
                    else
                    {
                        UICommon.Show(GetCaptionOfCommon("PleaseInputValidSupply_no"), GetCaptionOfCommon("Message"));
                        bteSupply_No.Text = "";
                        bteSupply_No.Focus();
                        return;
                    }
                }
                // A code that is only whitespace is cleared as well.
                bteSupply_No.Text = ""; //约束录入时，自动清除异常数据

            });
        }

        /// <summary>
        /// 显示供应商选择窗体
        /// </summary>
        private void ShowSupplySelectForm(DataTable dtSupplier)
        {
            Torvoza.Controls.SelectForm selectForm = new Torvoza.Controls.SelectForm();
            // The picker filters on Supply_No and shows three columns, so the table must contain
            // Supply_No, Supply_Abv and Supply_Na.
            selectForm.FilterTable = dtSupplier;
            selectForm.FilterFieldID = "Supply_No";
            selectForm.FilterTagID = "选择记录";
            selectForm.FieldCaptionList = new string[] { "供应商编号", "供应商简称", "供应商名称" };
            selectForm.FieldList = new string[] { "Supply_No", "Supply_Abv", "Supply_Na" };

            if (selectForm.ShowDialog() == DialogResult.OK)
            {
                DataRow dr = selectForm.DataRowReturn;
                // Writing the code raises EditValueChanged, which loads this supplier's closing
                // dates and figures.
                bteSupply_No.Text = dr["Supply_No"].ToString().Trim();
                txtSupply_Abv.Text = dr["Supply_Abv"].ToString().Trim();
                bteSupply_No.IsModified = false;
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            selectForm.Dispose();
        }
        #endregion
    }
}
