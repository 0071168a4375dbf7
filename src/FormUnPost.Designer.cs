namespace Dorvitec.FgsForms
{
    partial class FormUnPost
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgUnPost = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvUnPost = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBoxDorvitec1 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.cboBillType = new Dorvitec.Windows.ComboBoxEditDorvitec();
            this.labelDorvitec2 = new Dorvitec.Windows.LabelDorvitec();
            this.cboApplier = new Dorvitec.Windows.ComboBoxEditDorvitec();
            this.labelDorvitec1 = new Dorvitec.Windows.LabelDorvitec();
            this.groupBoxDorvitec2 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.chkByDate = new Dorvitec.Windows.CheckBoxDorvitec();
            this.deApplyDateTo = new Dorvitec.Windows.DateEditDorvitec();
            this.deApplyDateFrom = new Dorvitec.Windows.DateEditDorvitec();
            this.labelDorvitec3 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec4 = new Dorvitec.Windows.LabelDorvitec();
            this.chkSelectAll = new Dorvitec.Windows.CheckBoxDorvitec();
            this.btnInquire = new Dorvitec.Windows.ButtonDorvitec();
            this.btnUnPost = new Dorvitec.Windows.ButtonDorvitec();
            this.btnClose = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.dgUnPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).BeginInit();
            this.groupBoxDorvitec1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboBillType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboApplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec2)).BeginInit();
            this.groupBoxDorvitec2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deApplyDateTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deApplyDateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deApplyDateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deApplyDateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dgUnPost
            // 
            this.dgUnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgUnPost.Location = new System.Drawing.Point(2, 141);
            this.dgUnPost.MainView = this.gvUnPost;
            this.dgUnPost.Name = "dgUnPost";
            this.dgUnPost.Size = new System.Drawing.Size(647, 306);
            this.dgUnPost.TabIndex = 0;
            this.dgUnPost.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUnPost});
            // 
            // gvUnPost
            // 
            this.gvUnPost.GridControl = this.dgUnPost;
            this.gvUnPost.Name = "gvUnPost";
            this.gvUnPost.OptionsBehavior.FocusLeaveOnTab = true;
            this.gvUnPost.OptionsCustomization.AllowFilter = false;
            this.gvUnPost.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvUnPost.OptionsNavigation.UseTabKey = false;
            this.gvUnPost.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvUnPost.OptionsView.ShowGroupPanel = false;
            // 
            // groupBoxDorvitec1
            // 
            this.groupBoxDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDorvitec1.Controls.Add(this.cboBillType);
            this.groupBoxDorvitec1.Controls.Add(this.labelDorvitec2);
            this.groupBoxDorvitec1.Controls.Add(this.cboApplier);
            this.groupBoxDorvitec1.Controls.Add(this.labelDorvitec1);
            this.groupBoxDorvitec1.Location = new System.Drawing.Point(2, 1);
            this.groupBoxDorvitec1.Name = "groupBoxDorvitec1";
            this.groupBoxDorvitec1.Size = new System.Drawing.Size(647, 64);
            this.groupBoxDorvitec1.TabIndex = 7;
            this.groupBoxDorvitec1.Text = "基本条件";
            // 
            // cboBillType
            // 
            this.cboBillType.dictSel = true;
            this.cboBillType.dictType = default(Dorvitec.Generic.WsDorvitecGeneric.DictType);
            this.cboBillType.IsInited = false;
            this.cboBillType.Location = new System.Drawing.Point(372, 31);
            this.cboBillType.Name = "cboBillType";
            this.cboBillType.OnlyInitOneTime = true;
            this.cboBillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBillType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboBillType.Size = new System.Drawing.Size(143, 20);
            this.cboBillType.TabIndex = 1;
            // 
            // labelDorvitec2
            // 
            this.labelDorvitec2.AutoSize = true;
            this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec2.Location = new System.Drawing.Point(299, 35);
            this.labelDorvitec2.Name = "labelDorvitec2";
            this.labelDorvitec2.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec2.TabIndex = 0;
            this.labelDorvitec2.Text = "单据类型";
            // 
            // cboApplier
            // 
            this.cboApplier.dictSel = true;
            this.cboApplier.dictType = default(Dorvitec.Generic.WsDorvitecGeneric.DictType);
            this.cboApplier.IsInited = false;
            this.cboApplier.Location = new System.Drawing.Point(104, 31);
            this.cboApplier.Name = "cboApplier";
            this.cboApplier.OnlyInitOneTime = true;
            this.cboApplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboApplier.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboApplier.Size = new System.Drawing.Size(143, 20);
            this.cboApplier.TabIndex = 0;
            // 
            // labelDorvitec1
            // 
            this.labelDorvitec1.AutoSize = true;
            this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec1.Location = new System.Drawing.Point(49, 35);
            this.labelDorvitec1.Name = "labelDorvitec1";
            this.labelDorvitec1.Size = new System.Drawing.Size(43, 14);
            this.labelDorvitec1.TabIndex = 0;
            this.labelDorvitec1.Text = "申请人";
            // 
            // groupBoxDorvitec2
            // 
            this.groupBoxDorvitec2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDorvitec2.Controls.Add(this.chkByDate);
            this.groupBoxDorvitec2.Controls.Add(this.deApplyDateTo);
            this.groupBoxDorvitec2.Controls.Add(this.deApplyDateFrom);
            this.groupBoxDorvitec2.Controls.Add(this.labelDorvitec3);
            this.groupBoxDorvitec2.Controls.Add(this.labelDorvitec4);
            this.groupBoxDorvitec2.Location = new System.Drawing.Point(2, 68);
            this.groupBoxDorvitec2.Name = "groupBoxDorvitec2";
            this.groupBoxDorvitec2.Size = new System.Drawing.Size(647, 64);
            this.groupBoxDorvitec2.TabIndex = 7;
            this.groupBoxDorvitec2.Text = "日期条件";
            // 
            // chkByDate
            // 
            this.chkByDate.Location = new System.Drawing.Point(9, 33);
            this.chkByDate.Name = "chkByDate";
            this.chkByDate.Properties.AutoWidth = true;
            this.chkByDate.Properties.Caption = "";
            this.chkByDate.Size = new System.Drawing.Size(19, 19);
            this.chkByDate.TabIndex = 3;
            this.chkByDate.CheckedChanged += new System.EventHandler(this.chkByDate_CheckedChanged);
            // 
            // deApplyDateTo
            // 
            this.deApplyDateTo.EditValue = null;
            this.deApplyDateTo.Location = new System.Drawing.Point(372, 31);
            this.deApplyDateTo.Name = "deApplyDateTo";
            this.deApplyDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deApplyDateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deApplyDateTo.Size = new System.Drawing.Size(143, 20);
            this.deApplyDateTo.TabIndex = 1;
            // 
            // deApplyDateFrom
            // 
            this.deApplyDateFrom.EditValue = null;
            this.deApplyDateFrom.Location = new System.Drawing.Point(104, 31);
            this.deApplyDateFrom.Name = "deApplyDateFrom";
            this.deApplyDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deApplyDateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deApplyDateFrom.Size = new System.Drawing.Size(143, 20);
            this.deApplyDateFrom.TabIndex = 0;
            this.deApplyDateFrom.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.deApplyDateFrom_EditValueChanging);
            // 
            // labelDorvitec3
            // 
            this.labelDorvitec3.AutoSize = true;
            this.labelDorvitec3.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec3.Location = new System.Drawing.Point(299, 35);
            this.labelDorvitec3.Name = "labelDorvitec3";
            this.labelDorvitec3.Size = new System.Drawing.Size(19, 14);
            this.labelDorvitec3.TabIndex = 0;
            this.labelDorvitec3.Text = "至";
            // 
            // labelDorvitec4
            // 
            this.labelDorvitec4.AutoSize = true;
            this.labelDorvitec4.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec4.Location = new System.Drawing.Point(35, 35);
            this.labelDorvitec4.Name = "labelDorvitec4";
            this.labelDorvitec4.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec4.TabIndex = 0;
            this.labelDorvitec4.Text = "申请日期";
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSelectAll.Location = new System.Drawing.Point(12, 475);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Properties.AutoWidth = true;
            this.chkSelectAll.Properties.Caption = "全选";
            this.chkSelectAll.Size = new System.Drawing.Size(46, 19);
            this.chkSelectAll.TabIndex = 4;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // btnInquire
            // 
            this.btnInquire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInquire.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnInquire.Appearance.Options.UseForeColor = true;
            this.btnInquire.ButtonName = "";
            this.btnInquire.Location = new System.Drawing.Point(351, 465);
            this.btnInquire.Name = "btnInquire";
            this.btnInquire.Size = new System.Drawing.Size(87, 33);
            this.btnInquire.TabIndex = 1;
            this.btnInquire.Text = "查询(&Q)";
            this.btnInquire.Click += new System.EventHandler(this.btnInquire_Click);
            // 
            // btnUnPost
            // 
            this.btnUnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnPost.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnUnPost.Appearance.Options.UseForeColor = true;
            this.btnUnPost.ButtonName = "";
            this.btnUnPost.Location = new System.Drawing.Point(447, 465);
            this.btnUnPost.Name = "btnUnPost";
            this.btnUnPost.Size = new System.Drawing.Size(87, 33);
            this.btnUnPost.TabIndex = 2;
            this.btnUnPost.Text = "反审核(&U)";
            this.btnUnPost.Click += new System.EventHandler(this.btnUnPost_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnClose.Appearance.Options.UseForeColor = true;
            this.btnClose.ButtonName = "";
            this.btnClose.Location = new System.Drawing.Point(541, 465);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 33);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormUnPost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 506);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUnPost);
            this.Controls.Add(this.btnInquire);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.groupBoxDorvitec2);
            this.Controls.Add(this.groupBoxDorvitec1);
            this.Controls.Add(this.dgUnPost);
            this.Name = "FormUnPost";
            this.Text = "反审核";
            this.Load += new System.EventHandler(this.FormUnPost_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgUnPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUnPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).EndInit();
            this.groupBoxDorvitec1.ResumeLayout(false);
            this.groupBoxDorvitec1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboBillType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboApplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec2)).EndInit();
            this.groupBoxDorvitec2.ResumeLayout(false);
            this.groupBoxDorvitec2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkByDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deApplyDateTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deApplyDateTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deApplyDateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deApplyDateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Dorvitec.Windows.DataGridViewDorvitec dgUnPost;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUnPost;
        private Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec1;
        private Dorvitec.Windows.ComboBoxEditDorvitec cboApplier;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec1;
        private Dorvitec.Windows.ComboBoxEditDorvitec cboBillType;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec2;
        private Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec2;
        private Dorvitec.Windows.CheckBoxDorvitec chkByDate;
        private Dorvitec.Windows.DateEditDorvitec deApplyDateTo;
        private Dorvitec.Windows.DateEditDorvitec deApplyDateFrom;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec3;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec4;
        private Dorvitec.Windows.CheckBoxDorvitec chkSelectAll;
        private Dorvitec.Windows.ButtonDorvitec btnInquire;
        private Dorvitec.Windows.ButtonDorvitec btnUnPost;
        private Dorvitec.Windows.ButtonDorvitec btnClose;
    }
}
