namespace Dorvitec.FgsForms
{
    partial class FormSetBillCompleted
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgMain = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.buttonDorvitec1 = new Dorvitec.Windows.ButtonDorvitec();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.chkSelectAll = new Dorvitec.Windows.CheckBoxDorvitec();
            this.rdgCompleted = new Dorvitec.Windows.RadioGroupDorvitec();
            this.labelDorvitec1 = new Dorvitec.Windows.LabelDorvitec();
            this.lookUpEditDorvitec1 = new Dorvitec.Windows.LookUpEditDorvitec();
            this.labelDorvitec2 = new Dorvitec.Windows.LabelDorvitec();
            this.txt_OrderCode = new DevExpress.XtraEditors.TextEdit();
            this.dateEnd = new Dorvitec.Windows.DateEditDorvitec();
            this.dateBegin = new Dorvitec.Windows.DateEditDorvitec();
            this.lblTo1 = new Dorvitec.Windows.LabelDorvitec();
            this.lblBillDate = new Dorvitec.Windows.LabelDorvitec();
            this.btn_Query = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCompleted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditDorvitec1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OrderCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dgMain
            // 
            this.dgMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMain.Location = new System.Drawing.Point(0, 89);
            this.dgMain.MainView = this.gvMain;
            this.dgMain.Name = "dgMain";
            this.dgMain.Size = new System.Drawing.Size(698, 357);
            this.dgMain.TabIndex = 0;
            this.dgMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // gvMain
            // 
            this.gvMain.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gvMain.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            this.gvMain.Appearance.FooterPanel.Options.UseFont = true;
            this.gvMain.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gvMain.Appearance.GroupFooter.BackColor = System.Drawing.Color.White;
            this.gvMain.Appearance.GroupFooter.BorderColor = System.Drawing.Color.White;
            this.gvMain.Appearance.GroupFooter.ForeColor = System.Drawing.Color.White;
            this.gvMain.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gvMain.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gvMain.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gvMain.GridControl = this.dgMain;
            this.gvMain.Name = "gvMain";
            this.gvMain.OptionsBehavior.Editable = false;
            this.gvMain.OptionsView.ColumnAutoWidth = false;
            this.gvMain.OptionsView.ShowFooter = true;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            // 
            // buttonDorvitec1
            // 
            this.buttonDorvitec1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.buttonDorvitec1.Appearance.Options.UseForeColor = true;
            this.buttonDorvitec1.ButtonName = "";
            this.buttonDorvitec1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonDorvitec1.Location = new System.Drawing.Point(30, 395);
            this.buttonDorvitec1.Name = "buttonDorvitec1";
            this.buttonDorvitec1.Size = new System.Drawing.Size(55, 0);
            this.buttonDorvitec1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(603, 453);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 35);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(511, 453);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 35);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSelectAll.Location = new System.Drawing.Point(14, 461);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Properties.AutoWidth = true;
            this.chkSelectAll.Properties.Caption = "选择全部";
            this.chkSelectAll.Size = new System.Drawing.Size(70, 19);
            this.chkSelectAll.TabIndex = 10;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // rdgCompleted
            // 
            this.rdgCompleted.Location = new System.Drawing.Point(304, 10);
            this.rdgCompleted.Name = "rdgCompleted";
            this.rdgCompleted.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgCompleted.Properties.Appearance.Options.UseBackColor = true;
            this.rdgCompleted.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "未完成"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "完成"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "全部")});
            this.rdgCompleted.Size = new System.Drawing.Size(266, 33);
            this.rdgCompleted.TabIndex = 11;
            this.rdgCompleted.SelectedIndexChanged += new System.EventHandler(this.rdgCompleted_SelectedIndexChanged);
            // 
            // labelDorvitec1
            // 
            this.labelDorvitec1.AutoSize = true;
            this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec1.Location = new System.Drawing.Point(16, 19);
            this.labelDorvitec1.Name = "labelDorvitec1";
            this.labelDorvitec1.Size = new System.Drawing.Size(55, 14);
            this.labelDorvitec1.TabIndex = 12;
            this.labelDorvitec1.Text = "单据类型";
            // 
            // lookUpEditDorvitec1
            // 
            this.lookUpEditDorvitec1.Location = new System.Drawing.Point(82, 15);
            this.lookUpEditDorvitec1.Name = "lookUpEditDorvitec1";
            this.lookUpEditDorvitec1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditDorvitec1.Properties.DisplayMember = "Desc";
            this.lookUpEditDorvitec1.Properties.NullText = "";
            this.lookUpEditDorvitec1.Properties.ShowHeader = false;
            this.lookUpEditDorvitec1.Properties.ValueMember = "BillType";
            this.lookUpEditDorvitec1.Size = new System.Drawing.Size(150, 20);
            this.lookUpEditDorvitec1.TabIndex = 13;
            this.lookUpEditDorvitec1.EditValueChanged += new System.EventHandler(this.lookUpEditDorvitec1_EditValueChanged);
            // 
            // labelDorvitec2
            // 
            this.labelDorvitec2.AutoSize = true;
            this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec2.Location = new System.Drawing.Point(40, 58);
            this.labelDorvitec2.Name = "labelDorvitec2";
            this.labelDorvitec2.Size = new System.Drawing.Size(31, 14);
            this.labelDorvitec2.TabIndex = 12;
            this.labelDorvitec2.Text = "单号";
            // 
            // txt_OrderCode
            // 
            this.txt_OrderCode.Location = new System.Drawing.Point(82, 55);
            this.txt_OrderCode.Name = "txt_OrderCode";
            this.txt_OrderCode.Size = new System.Drawing.Size(150, 20);
            this.txt_OrderCode.TabIndex = 14;
            // 
            // dateEnd
            // 
            this.dateEnd.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
            this.dateEnd.Location = new System.Drawing.Point(482, 53);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEnd.Properties.ShowToday = false;
            this.dateEnd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dateEnd.Size = new System.Drawing.Size(100, 20);
            this.dateEnd.TabIndex = 35;
            // 
            // dateBegin
            // 
            this.dateBegin.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
            this.dateBegin.Location = new System.Drawing.Point(303, 53);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateBegin.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateBegin.Properties.ShowToday = false;
            this.dateBegin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dateBegin.Size = new System.Drawing.Size(102, 20);
            this.dateBegin.TabIndex = 34;
            // 
            // lblTo1
            // 
            this.lblTo1.AutoSize = true;
            this.lblTo1.BackColor = System.Drawing.Color.Transparent;
            this.lblTo1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblTo1.Location = new System.Drawing.Point(424, 58);
            this.lblTo1.Name = "lblTo1";
            this.lblTo1.Size = new System.Drawing.Size(55, 14);
            this.lblTo1.TabIndex = 36;
            this.lblTo1.Text = "截止日期";
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblBillDate.Location = new System.Drawing.Point(244, 58);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(55, 14);
            this.lblBillDate.TabIndex = 37;
            this.lblBillDate.Text = "开始日期";
            this.lblBillDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_Query
            // 
            this.btn_Query.Location = new System.Drawing.Point(603, 46);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(85, 35);
            this.btn_Query.TabIndex = 38;
            this.btn_Query.Text = "查询(&Q)";
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // FormSetBillCompleted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.CancelButton = this.buttonDorvitec1;
            this.ClientSize = new System.Drawing.Size(698, 495);
            this.Controls.Add(this.btn_Query);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.dateBegin);
            this.Controls.Add(this.lblTo1);
            this.Controls.Add(this.lblBillDate);
            this.Controls.Add(this.txt_OrderCode);
            this.Controls.Add(this.lookUpEditDorvitec1);
            this.Controls.Add(this.labelDorvitec2);
            this.Controls.Add(this.labelDorvitec1);
            this.Controls.Add(this.rdgCompleted);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.buttonDorvitec1);
            this.Name = "FormSetBillCompleted";
            this.Text = "已完成单设置";
            this.Load += new System.EventHandler(this.FormSetBillCompleted_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCompleted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditDorvitec1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OrderCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dorvitec.Windows.DataGridViewDorvitec dgMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
        private Dorvitec.Windows.ButtonDorvitec buttonDorvitec1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private Dorvitec.Windows.CheckBoxDorvitec chkSelectAll;
        private Dorvitec.Windows.RadioGroupDorvitec rdgCompleted;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec1;
        private Dorvitec.Windows.LookUpEditDorvitec lookUpEditDorvitec1;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec2;
        private DevExpress.XtraEditors.TextEdit txt_OrderCode;
        private Dorvitec.Windows.DateEditDorvitec dateEnd;
        private Dorvitec.Windows.DateEditDorvitec dateBegin;
        private Dorvitec.Windows.LabelDorvitec lblTo1;
        private Dorvitec.Windows.LabelDorvitec lblBillDate;
        private DevExpress.XtraEditors.SimpleButton btn_Query;
    }
}
