namespace Dorvitec.FgsForms
{
    partial class FormPayable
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

        private void InitializeComponent()
        {
            this.tabControlDorvitec1 = new Dorvitec.Windows.TabControlDorvitec();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.GpDg = new Dorvitec.Windows.GroupBoxDorvitec();
            this.dgPayable = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvPayable = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GpJiShuang = new Dorvitec.Windows.GroupBoxDorvitec();
            this.txtYFYE = new Dorvitec.Windows.TextBoxDorvitec();
            this.txtLJYF = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec15 = new Dorvitec.Windows.LabelDorvitec();
            this.txtBQFK = new Dorvitec.Windows.TextBoxDorvitec();
            this.txtYFHJ = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec16 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec14 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec13 = new Dorvitec.Windows.LabelDorvitec();
            this.txtBQYF = new Dorvitec.Windows.TextBoxDorvitec();
            this.txtSQYF = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblYFYE = new Dorvitec.Windows.LabelDorvitec();
            this.lblLJYF = new Dorvitec.Windows.LabelDorvitec();
            this.lblBQFK = new Dorvitec.Windows.LabelDorvitec();
            this.lblYFHJ = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec8 = new Dorvitec.Windows.LabelDorvitec();
            this.lblBQYF = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec6 = new Dorvitec.Windows.LabelDorvitec();
            this.lblSQYF = new Dorvitec.Windows.LabelDorvitec();
            this.groupBoxDorvitec1 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.bteSupply_No = new DevExpress.XtraEditors.ButtonEdit();
            this.txtSupply_Abv = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblSupply_Abv = new Dorvitec.Windows.LabelDorvitec();
            this.lblSupply_no = new Dorvitec.Windows.LabelDorvitec();
            this.GpDate = new Dorvitec.Windows.GroupBoxDorvitec();
            this.cboDtJieChu = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dtEnd = new Dorvitec.Windows.DateEditDorvitec();
            this.lblEndDate = new Dorvitec.Windows.LabelDorvitec();
            this.lblDtJieChu = new Dorvitec.Windows.LabelDorvitec();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.dateEditDorvitec2 = new Dorvitec.Windows.DateEditDorvitec();
            this.lblDtEndJieChu = new Dorvitec.Windows.LabelDorvitec();
            this.panelDorvitec2 = new Dorvitec.Windows.PanelDorvitec();
            this.grivColor1 = new Dorvitec.Windows.GrivColor();
            this.panelDorvitec1 = new Dorvitec.Windows.PanelDorvitec();
            this.btnPrintDesign = new Dorvitec.Windows.ButtonDorvitec();
            this.butClos = new Dorvitec.Windows.ButtonDorvitec();
            this.butHreceiva = new Dorvitec.Windows.ButtonDorvitec();
            this.butPrin = new Dorvitec.Windows.ButtonDorvitec();
            this.butDelete = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).BeginInit();
            this.tabControlDorvitec1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GpDg)).BeginInit();
            this.GpDg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPayable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpJiShuang)).BeginInit();
            this.GpJiShuang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtYFYE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLJYF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBQFK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYFHJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBQYF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSQYF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).BeginInit();
            this.groupBoxDorvitec1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteSupply_No.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupply_Abv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpDate)).BeginInit();
            this.GpDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDtJieChu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec2)).BeginInit();
            this.panelDorvitec2.SuspendLayout();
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
            this.tabControlDorvitec1.Size = new System.Drawing.Size(717, 515);
            this.tabControlDorvitec1.TabIndex = 0;
            this.tabControlDorvitec1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.tabControlDorvitec1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlDorvitec1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(711, 486);
            this.xtraTabPage1.Text = "1.供应商应付款管理";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.49152F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.50848F));
            this.tableLayoutPanel1.Controls.Add(this.GpDg, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.GpJiShuang, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxDorvitec1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.GpDate, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(711, 486);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // GpDg
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.GpDg, 2);
            this.GpDg.Controls.Add(this.dgPayable);
            this.GpDg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpDg.Location = new System.Drawing.Point(3, 229);
            this.GpDg.Name = "GpDg";
            this.GpDg.Size = new System.Drawing.Size(705, 254);
            this.GpDg.TabIndex = 3;
            this.GpDg.Text = "本期应付明细";
            // 
            // dgPayable
            // 
            this.dgPayable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPayable.Location = new System.Drawing.Point(2, 22);
            this.dgPayable.MainView = this.gvPayable;
            this.dgPayable.Name = "dgPayable";
            this.dgPayable.Size = new System.Drawing.Size(701, 230);
            this.dgPayable.TabIndex = 0;
            this.dgPayable.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPayable});
            // 
            // gvPayable
            // 
            this.gvPayable.GridControl = this.dgPayable;
            this.gvPayable.Name = "gvPayable";
            this.gvPayable.OptionsBehavior.Editable = false;
            this.gvPayable.OptionsView.ColumnAutoWidth = false;
            this.gvPayable.OptionsView.ShowGroupPanel = false;
            this.gvPayable.DoubleClick += new System.EventHandler(this.gvPayable_DoubleClick);
            // 
            // GpJiShuang
            // 
            this.GpJiShuang.Controls.Add(this.txtYFYE);
            this.GpJiShuang.Controls.Add(this.txtLJYF);
            this.GpJiShuang.Controls.Add(this.labelDorvitec15);
            this.GpJiShuang.Controls.Add(this.txtBQFK);
            this.GpJiShuang.Controls.Add(this.txtYFHJ);
            this.GpJiShuang.Controls.Add(this.labelDorvitec16);
            this.GpJiShuang.Controls.Add(this.labelDorvitec14);
            this.GpJiShuang.Controls.Add(this.labelDorvitec13);
            this.GpJiShuang.Controls.Add(this.txtBQYF);
            this.GpJiShuang.Controls.Add(this.txtSQYF);
            this.GpJiShuang.Controls.Add(this.lblYFYE);
            this.GpJiShuang.Controls.Add(this.lblLJYF);
            this.GpJiShuang.Controls.Add(this.lblBQFK);
            this.GpJiShuang.Controls.Add(this.lblYFHJ);
            this.GpJiShuang.Controls.Add(this.labelDorvitec8);
            this.GpJiShuang.Controls.Add(this.lblBQYF);
            this.GpJiShuang.Controls.Add(this.labelDorvitec6);
            this.GpJiShuang.Controls.Add(this.lblSQYF);
            this.GpJiShuang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpJiShuang.Location = new System.Drawing.Point(319, 3);
            this.GpJiShuang.Name = "GpJiShuang";
            this.tableLayoutPanel1.SetRowSpan(this.GpJiShuang, 2);
            this.GpJiShuang.Size = new System.Drawing.Size(389, 220);
            this.GpJiShuang.TabIndex = 0;
            this.GpJiShuang.Text = "计算";
            // 
            // txtYFYE
            // 
            this.txtYFYE.Enabled = false;
            this.txtYFYE.Location = new System.Drawing.Point(76, 194);
            this.txtYFYE.Name = "txtYFYE";
            this.txtYFYE.Properties.Appearance.Options.UseTextOptions = true;
            this.txtYFYE.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtYFYE.Properties.DisplayFormat.FormatString = "0.000";
            this.txtYFYE.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtYFYE.Properties.Mask.EditMask = "c";
            this.txtYFYE.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtYFYE.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtYFYE.Size = new System.Drawing.Size(215, 20);
            this.txtYFYE.TabIndex = 17;
            // 
            // txtLJYF
            // 
            this.txtLJYF.Enabled = false;
            this.txtLJYF.Location = new System.Drawing.Point(76, 166);
            this.txtLJYF.Name = "txtLJYF";
            this.txtLJYF.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLJYF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtLJYF.Properties.DisplayFormat.FormatString = "0.000";
            this.txtLJYF.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtLJYF.Properties.Mask.EditMask = "c";
            this.txtLJYF.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLJYF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtLJYF.Size = new System.Drawing.Size(215, 20);
            this.txtLJYF.TabIndex = 16;
            // 
            // labelDorvitec15
            // 
            this.labelDorvitec15.AutoSize = true;
            this.labelDorvitec15.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec15.Location = new System.Drawing.Point(76, 146);
            this.labelDorvitec15.Name = "labelDorvitec15";
            this.labelDorvitec15.Size = new System.Drawing.Size(16, 14);
            this.labelDorvitec15.TabIndex = 15;
            this.labelDorvitec15.Text = "=";
            // 
            // txtBQFK
            // 
            this.txtBQFK.Enabled = false;
            this.txtBQFK.Location = new System.Drawing.Point(76, 126);
            this.txtBQFK.Name = "txtBQFK";
            this.txtBQFK.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBQFK.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtBQFK.Properties.DisplayFormat.FormatString = "0.000";
            this.txtBQFK.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtBQFK.Properties.Mask.EditMask = "c";
            this.txtBQFK.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtBQFK.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBQFK.Size = new System.Drawing.Size(215, 20);
            this.txtBQFK.TabIndex = 14;
            // 
            // txtYFHJ
            // 
            this.txtYFHJ.Enabled = false;
            this.txtYFHJ.Location = new System.Drawing.Point(76, 93);
            this.txtYFHJ.Name = "txtYFHJ";
            this.txtYFHJ.Properties.Appearance.Options.UseTextOptions = true;
            this.txtYFHJ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtYFHJ.Properties.DisplayFormat.FormatString = "0.000";
            this.txtYFHJ.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtYFHJ.Properties.Mask.EditMask = "c";
            this.txtYFHJ.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtYFHJ.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtYFHJ.Size = new System.Drawing.Size(215, 20);
            this.txtYFHJ.TabIndex = 13;
            // 
            // labelDorvitec16
            // 
            this.labelDorvitec16.AutoSize = true;
            this.labelDorvitec16.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec16.Location = new System.Drawing.Point(78, 110);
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
            this.labelDorvitec13.Location = new System.Drawing.Point(75, 74);
            this.labelDorvitec13.Name = "labelDorvitec13";
            this.labelDorvitec13.Size = new System.Drawing.Size(16, 14);
            this.labelDorvitec13.TabIndex = 10;
            this.labelDorvitec13.Text = "=";
            // 
            // txtBQYF
            // 
            this.txtBQYF.Enabled = false;
            this.txtBQYF.Location = new System.Drawing.Point(76, 52);
            this.txtBQYF.Name = "txtBQYF";
            this.txtBQYF.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBQYF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtBQYF.Properties.DisplayFormat.FormatString = "0.000";
            this.txtBQYF.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtBQYF.Properties.Mask.EditMask = "c";
            this.txtBQYF.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtBQYF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBQYF.Size = new System.Drawing.Size(215, 20);
            this.txtBQYF.TabIndex = 9;
            // 
            // txtSQYF
            // 
            this.txtSQYF.EditValue = "";
            this.txtSQYF.Enabled = false;
            this.txtSQYF.Location = new System.Drawing.Point(76, 22);
            this.txtSQYF.Name = "txtSQYF";
            this.txtSQYF.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSQYF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSQYF.Properties.DisplayFormat.FormatString = "0.000";
            this.txtSQYF.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtSQYF.Properties.Mask.EditMask = "c";
            this.txtSQYF.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSQYF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSQYF.Size = new System.Drawing.Size(215, 20);
            this.txtSQYF.TabIndex = 8;
            // 
            // lblYFYE
            // 
            this.lblYFYE.AutoSize = true;
            this.lblYFYE.BackColor = System.Drawing.Color.Transparent;
            this.lblYFYE.Location = new System.Drawing.Point(5, 197);
            this.lblYFYE.Name = "lblYFYE";
            this.lblYFYE.Size = new System.Drawing.Size(55, 14);
            this.lblYFYE.TabIndex = 2;
            this.lblYFYE.Text = "预付余额";
            // 
            // lblLJYF
            // 
            this.lblLJYF.AutoSize = true;
            this.lblLJYF.BackColor = System.Drawing.Color.Transparent;
            this.lblLJYF.Location = new System.Drawing.Point(5, 169);
            this.lblLJYF.Name = "lblLJYF";
            this.lblLJYF.Size = new System.Drawing.Size(55, 14);
            this.lblLJYF.TabIndex = 7;
            this.lblLJYF.Text = "累计应付";
            // 
            // lblBQFK
            // 
            this.lblBQFK.AutoSize = true;
            this.lblBQFK.BackColor = System.Drawing.Color.Transparent;
            this.lblBQFK.Location = new System.Drawing.Point(5, 132);
            this.lblBQFK.Name = "lblBQFK";
            this.lblBQFK.Size = new System.Drawing.Size(55, 14);
            this.lblBQFK.TabIndex = 6;
            this.lblBQFK.Text = "本期付款";
            // 
            // lblYFHJ
            // 
            this.lblYFHJ.AutoSize = true;
            this.lblYFHJ.BackColor = System.Drawing.Color.Transparent;
            this.lblYFHJ.Location = new System.Drawing.Point(5, 96);
            this.lblYFHJ.Name = "lblYFHJ";
            this.lblYFHJ.Size = new System.Drawing.Size(55, 14);
            this.lblYFHJ.TabIndex = 5;
            this.lblYFHJ.Text = "应付合计";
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
            // lblBQYF
            // 
            this.lblBQYF.AutoSize = true;
            this.lblBQYF.BackColor = System.Drawing.Color.Transparent;
            this.lblBQYF.Location = new System.Drawing.Point(5, 55);
            this.lblBQYF.Name = "lblBQYF";
            this.lblBQYF.Size = new System.Drawing.Size(55, 14);
            this.lblBQYF.TabIndex = 3;
            this.lblBQYF.Text = "本期应付";
            // 
            // labelDorvitec6
            // 
            this.labelDorvitec6.AutoSize = true;
            this.labelDorvitec6.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec6.Location = new System.Drawing.Point(75, 38);
            this.labelDorvitec6.Name = "labelDorvitec6";
            this.labelDorvitec6.Size = new System.Drawing.Size(15, 14);
            this.labelDorvitec6.TabIndex = 2;
            this.labelDorvitec6.Text = "+";
            // 
            // lblSQYF
            // 
            this.lblSQYF.AutoSize = true;
            this.lblSQYF.BackColor = System.Drawing.Color.Transparent;
            this.lblSQYF.Location = new System.Drawing.Point(5, 25);
            this.lblSQYF.Name = "lblSQYF";
            this.lblSQYF.Size = new System.Drawing.Size(55, 14);
            this.lblSQYF.TabIndex = 1;
            this.lblSQYF.Text = "上期应付";
            // 
            // groupBoxDorvitec1
            // 
            this.groupBoxDorvitec1.Controls.Add(this.bteSupply_No);
            this.groupBoxDorvitec1.Controls.Add(this.txtSupply_Abv);
            this.groupBoxDorvitec1.Controls.Add(this.lblSupply_Abv);
            this.groupBoxDorvitec1.Controls.Add(this.lblSupply_no);
            this.groupBoxDorvitec1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDorvitec1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDorvitec1.Name = "groupBoxDorvitec1";
            this.groupBoxDorvitec1.Size = new System.Drawing.Size(310, 107);
            this.groupBoxDorvitec1.TabIndex = 0;
            this.groupBoxDorvitec1.Text = "条件选择";
            // 
            // bteSupply_No
            // 
            this.bteSupply_No.EnterMoveNextControl = true;
            this.bteSupply_No.Location = new System.Drawing.Point(91, 39);
            this.bteSupply_No.Name = "bteSupply_No";
            this.bteSupply_No.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bteSupply_No.Size = new System.Drawing.Size(153, 20);
            this.bteSupply_No.TabIndex = 0;
            // 
            // txtSupply_Abv
            // 
            this.txtSupply_Abv.Enabled = false;
            this.txtSupply_Abv.EnterMoveNextControl = true;
            this.txtSupply_Abv.Location = new System.Drawing.Point(91, 73);
            this.txtSupply_Abv.Name = "txtSupply_Abv";
            this.txtSupply_Abv.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSupply_Abv.Size = new System.Drawing.Size(153, 20);
            this.txtSupply_Abv.TabIndex = 1;
            // 
            // lblSupply_Abv
            // 
            this.lblSupply_Abv.AutoSize = true;
            this.lblSupply_Abv.BackColor = System.Drawing.Color.Transparent;
            this.lblSupply_Abv.Location = new System.Drawing.Point(3, 79);
            this.lblSupply_Abv.Name = "lblSupply_Abv";
            this.lblSupply_Abv.Size = new System.Drawing.Size(71, 14);
            this.lblSupply_Abv.TabIndex = 1;
            this.lblSupply_Abv.Text = "供应商简称:";
            // 
            // lblSupply_no
            // 
            this.lblSupply_no.AutoSize = true;
            this.lblSupply_no.BackColor = System.Drawing.Color.Transparent;
            this.lblSupply_no.Location = new System.Drawing.Point(5, 42);
            this.lblSupply_no.Name = "lblSupply_no";
            this.lblSupply_no.Size = new System.Drawing.Size(71, 14);
            this.lblSupply_no.TabIndex = 0;
            this.lblSupply_no.Text = "供应商编号:";
            // 
            // GpDate
            // 
            this.GpDate.Controls.Add(this.cboDtJieChu);
            this.GpDate.Controls.Add(this.dtEnd);
            this.GpDate.Controls.Add(this.lblEndDate);
            this.GpDate.Controls.Add(this.lblDtJieChu);
            this.GpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpDate.Location = new System.Drawing.Point(3, 116);
            this.GpDate.Name = "GpDate";
            this.GpDate.Size = new System.Drawing.Size(310, 107);
            this.GpDate.TabIndex = 1;
            this.GpDate.Text = "日期限定";
            // 
            // cboDtJieChu
            // 
            this.cboDtJieChu.EnterMoveNextControl = true;
            this.cboDtJieChu.Location = new System.Drawing.Point(92, 30);
            this.cboDtJieChu.Name = "cboDtJieChu";
            this.cboDtJieChu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDtJieChu.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDtJieChu.Size = new System.Drawing.Size(153, 20);
            this.cboDtJieChu.TabIndex = 0;
            this.cboDtJieChu.SelectedIndexChanged += new System.EventHandler(this.cboDtJieChu_SelectedIndexChanged);
            // 
            // dtEnd
            // 
            this.dtEnd.EditValue = new System.DateTime(2007, 11, 5, 0, 0, 0, 0);
            this.dtEnd.EnterMoveNextControl = true;
            this.dtEnd.Location = new System.Drawing.Point(92, 65);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtEnd.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtEnd.Properties.ShowToday = false;
            this.dtEnd.Size = new System.Drawing.Size(154, 20);
            this.dtEnd.TabIndex = 1;
            this.dtEnd.EditValueChanged += new System.EventHandler(this.dtEnd_EditValueChanged);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lblEndDate.Location = new System.Drawing.Point(17, 68);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(55, 14);
            this.lblEndDate.TabIndex = 2;
            this.lblEndDate.Text = "截止日期";
            // 
            // lblDtJieChu
            // 
            this.lblDtJieChu.AutoSize = true;
            this.lblDtJieChu.BackColor = System.Drawing.Color.Transparent;
            this.lblDtJieChu.Location = new System.Drawing.Point(17, 33);
            this.lblDtJieChu.Name = "lblDtJieChu";
            this.lblDtJieChu.Size = new System.Drawing.Size(55, 14);
            this.lblDtJieChu.TabIndex = 1;
            this.lblDtJieChu.Text = "结存日期";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.dateEditDorvitec2);
            this.xtraTabPage2.Controls.Add(this.lblDtEndJieChu);
            this.xtraTabPage2.Controls.Add(this.panelDorvitec2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(711, 486);
            this.xtraTabPage2.Text = "2.供应商应付款结存";
            // 
            // dateEditDorvitec2
            // 
            this.dateEditDorvitec2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEditDorvitec2.EditValue = new System.DateTime(2007, 11, 5, 0, 0, 0, 0);
            this.dateEditDorvitec2.Location = new System.Drawing.Point(67, 449);
            this.dateEditDorvitec2.Name = "dateEditDorvitec2";
            this.dateEditDorvitec2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEditDorvitec2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDorvitec2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDorvitec2.Properties.ShowToday = false;
            this.dateEditDorvitec2.Size = new System.Drawing.Size(130, 20);
            this.dateEditDorvitec2.TabIndex = 24;
            // 
            // lblDtEndJieChu
            // 
            this.lblDtEndJieChu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDtEndJieChu.AutoSize = true;
            this.lblDtEndJieChu.BackColor = System.Drawing.Color.Transparent;
            this.lblDtEndJieChu.Location = new System.Drawing.Point(6, 452);
            this.lblDtEndJieChu.Name = "lblDtEndJieChu";
            this.lblDtEndJieChu.Size = new System.Drawing.Size(55, 14);
            this.lblDtEndJieChu.TabIndex = 23;
            this.lblDtEndJieChu.Text = "截止日期";
            // 
            // panelDorvitec2
            // 
            this.panelDorvitec2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDorvitec2.Controls.Add(this.grivColor1);
            this.panelDorvitec2.Location = new System.Drawing.Point(-3, 3);
            this.panelDorvitec2.Margin = new System.Windows.Forms.Padding(1);
            this.panelDorvitec2.Name = "panelDorvitec2";
            this.panelDorvitec2.Size = new System.Drawing.Size(710, 431);
            this.panelDorvitec2.TabIndex = 1;
            // 
            // grivColor1
            // 
            this.grivColor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grivColor1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grivColor1.List1Table = null;
            this.grivColor1.Location = new System.Drawing.Point(2, 2);
            this.grivColor1.Name = "grivColor1";
            this.grivColor1.Size = new System.Drawing.Size(706, 427);
            this.grivColor1.TabIndex = 0;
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
            this.panelDorvitec1.Location = new System.Drawing.Point(3, 517);
            this.panelDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.panelDorvitec1.Name = "panelDorvitec1";
            this.panelDorvitec1.Size = new System.Drawing.Size(714, 39);
            this.panelDorvitec1.TabIndex = 2;
            // 
            // btnPrintDesign
            // 
            this.btnPrintDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintDesign.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.btnPrintDesign.Appearance.Options.UseForeColor = true;
            this.btnPrintDesign.ButtonName = "";
            this.btnPrintDesign.Location = new System.Drawing.Point(203, 5);
            this.btnPrintDesign.Name = "btnPrintDesign";
            this.btnPrintDesign.Size = new System.Drawing.Size(93, 29);
            this.btnPrintDesign.TabIndex = 4;
            this.btnPrintDesign.Text = "&R.打印月结设计";
            this.btnPrintDesign.Click += new System.EventHandler(this.btnPrintDesign_Click);
            // 
            // butClos
            // 
            this.butClos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butClos.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.butClos.Appearance.Options.UseForeColor = true;
            this.butClos.ButtonName = "";
            this.butClos.Location = new System.Drawing.Point(600, 5);
            this.butClos.Name = "butClos";
            this.butClos.Size = new System.Drawing.Size(93, 29);
            this.butClos.TabIndex = 3;
            this.butClos.Text = "&X.退出";
            this.butClos.Click += new System.EventHandler(this.butClos_Click);
            // 
            // butHreceiva
            // 
            this.butHreceiva.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.butHreceiva.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.butHreceiva.Appearance.Options.UseForeColor = true;
            this.butHreceiva.ButtonName = "";
            this.butHreceiva.Location = new System.Drawing.Point(485, 5);
            this.butHreceiva.Name = "butHreceiva";
            this.butHreceiva.Size = new System.Drawing.Size(93, 29);
            this.butHreceiva.TabIndex = 2;
            this.butHreceiva.Text = "&S.应付结存";
            this.butHreceiva.Click += new System.EventHandler(this.butHreceiva_Click);
            // 
            // butPrin
            // 
            this.butPrin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.butPrin.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.butPrin.Appearance.Options.UseForeColor = true;
            this.butPrin.ButtonName = "";
            this.butPrin.Location = new System.Drawing.Point(104, 5);
            this.butPrin.Name = "butPrin";
            this.butPrin.Size = new System.Drawing.Size(93, 29);
            this.butPrin.TabIndex = 1;
            this.butPrin.Text = "&P.打印月结单";
            this.butPrin.Click += new System.EventHandler(this.butPrin_Click);
            // 
            // butDelete
            // 
            this.butDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.butDelete.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.butDelete.Appearance.Options.UseForeColor = true;
            this.butDelete.ButtonName = "";
            this.butDelete.Location = new System.Drawing.Point(5, 5);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(93, 29);
            this.butDelete.TabIndex = 0;
            this.butDelete.Text = "&D.删除结存";
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // FormPayable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDorvitec1);
            this.Controls.Add(this.tabControlDorvitec1);
            this.Name = "FormPayable";
            this.Size = new System.Drawing.Size(723, 556);
            this.Load += new System.EventHandler(this.FormPayable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).EndInit();
            this.tabControlDorvitec1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GpDg)).EndInit();
            this.GpDg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPayable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpJiShuang)).EndInit();
            this.GpJiShuang.ResumeLayout(false);
            this.GpJiShuang.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtYFYE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLJYF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBQFK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYFHJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBQYF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSQYF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).EndInit();
            this.groupBoxDorvitec1.ResumeLayout(false);
            this.groupBoxDorvitec1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteSupply_No.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupply_Abv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpDate)).EndInit();
            this.GpDate.ResumeLayout(false);
            this.GpDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDtJieChu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec2)).EndInit();
            this.panelDorvitec2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec1)).EndInit();
            this.panelDorvitec1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Dorvitec.Windows.TabControlDorvitec tabControlDorvitec1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private Dorvitec.Windows.GroupBoxDorvitec GpDg;
        private Dorvitec.Windows.GroupBoxDorvitec GpJiShuang;
        private Dorvitec.Windows.GroupBoxDorvitec GpDate;
        private Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec1;
        private Dorvitec.Windows.LabelDorvitec lblBQYF;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec6;
        private Dorvitec.Windows.LabelDorvitec lblSQYF;
        private Dorvitec.Windows.LabelDorvitec lblEndDate;
        private Dorvitec.Windows.LabelDorvitec lblDtJieChu;
        private Dorvitec.Windows.LabelDorvitec lblSupply_Abv;
        private Dorvitec.Windows.LabelDorvitec lblSupply_no;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec8;
        private Dorvitec.Windows.LabelDorvitec lblLJYF;
        private Dorvitec.Windows.LabelDorvitec lblBQFK;
        private Dorvitec.Windows.LabelDorvitec lblYFHJ;
        private Dorvitec.Windows.LabelDorvitec lblYFYE;
        private Dorvitec.Windows.TextBoxDorvitec txtBQYF;
        private Dorvitec.Windows.TextBoxDorvitec txtSQYF;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec15;
        private Dorvitec.Windows.TextBoxDorvitec txtBQFK;
        private Dorvitec.Windows.TextBoxDorvitec txtYFHJ;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec16;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec14;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec13;
        private Dorvitec.Windows.TextBoxDorvitec txtYFYE;
        private Dorvitec.Windows.TextBoxDorvitec txtLJYF;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Dorvitec.Windows.DateEditDorvitec dtEnd;
        private Dorvitec.Windows.TextBoxDorvitec txtSupply_Abv;
        private Dorvitec.Windows.DataGridViewDorvitec dgPayable;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayable;
        private Dorvitec.Windows.PanelDorvitec panelDorvitec2;
        private Dorvitec.Windows.GrivColor grivColor1;
        private Dorvitec.Windows.DateEditDorvitec dateEditDorvitec2;
        private Dorvitec.Windows.LabelDorvitec lblDtEndJieChu;
        private Dorvitec.Windows.PanelDorvitec panelDorvitec1;
        private Dorvitec.Windows.ButtonDorvitec butClos;
        private Dorvitec.Windows.ButtonDorvitec butHreceiva;
        private Dorvitec.Windows.ButtonDorvitec butPrin;
        private Dorvitec.Windows.ButtonDorvitec butDelete;
        private DevExpress.XtraEditors.ComboBoxEdit cboDtJieChu;
        private Dorvitec.Windows.ButtonDorvitec btnPrintDesign;
        private DevExpress.XtraEditors.ButtonEdit bteSupply_No;
    }
}
