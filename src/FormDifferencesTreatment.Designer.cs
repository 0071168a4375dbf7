namespace Dorvitec.FgsForms
{
    partial class FormDifferencesTreatment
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
            this.components = new System.ComponentModel.Container();
            this.groupBoxDorvitec1 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbbProcessModeBatch = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbbProcessMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtInItemID = new Dorvitec.Windows.TextBoxDorvitec();
            this.txtOutItemID = new Dorvitec.Windows.TextBoxDorvitec();
            this.txtBillID = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblBillID = new Dorvitec.Windows.LabelDorvitec();
            this.btnDeliveryHouse = new Dorvitec.Windows.ButtonEditDorvitec();
            this.lblWarehouse = new Dorvitec.Windows.LabelDorvitec();
            this.btnAcceptShop = new Dorvitec.Windows.ButtonEditDorvitec();
            this.lblShop = new Dorvitec.Windows.LabelDorvitec();
            this.chkProcess = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkUnProcess = new Dorvitec.Windows.CheckBoxDorvitec();
            this.lblInItemID = new Dorvitec.Windows.LabelDorvitec();
            this.dateEnd = new Dorvitec.Windows.DateEditDorvitec();
            this.dateBegin = new Dorvitec.Windows.DateEditDorvitec();
            this.lblTo1 = new Dorvitec.Windows.LabelDorvitec();
            this.lblOutItemID = new Dorvitec.Windows.LabelDorvitec();
            this.lblBillDate = new Dorvitec.Windows.LabelDorvitec();
            this.btnCancel = new Dorvitec.Windows.ButtonDorvitec();
            this.btnProcess = new Dorvitec.Windows.ButtonDorvitec();
            this.btnFindOut = new Dorvitec.Windows.ButtonDorvitec();
            this.btnFind = new Dorvitec.Windows.ButtonDorvitec();
            this.dgDiffTreatment = new Dorvitec.Windows.DataGridViewDorvitec();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNull = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFill = new System.Windows.Forms.ToolStripMenuItem();
            this.gvDiffTreatment = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).BeginInit();
            this.groupBoxDorvitec1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbProcessModeBatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbProcessMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInItemID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutItemID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeliveryHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAcceptShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnProcess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiffTreatment)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDiffTreatment)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDorvitec1
            // 
            this.groupBoxDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDorvitec1.Controls.Add(this.groupBox1);
            this.groupBoxDorvitec1.Controls.Add(this.cbbProcessMode);
            this.groupBoxDorvitec1.Controls.Add(this.labelControl1);
            this.groupBoxDorvitec1.Controls.Add(this.txtInItemID);
            this.groupBoxDorvitec1.Controls.Add(this.txtOutItemID);
            this.groupBoxDorvitec1.Controls.Add(this.txtBillID);
            this.groupBoxDorvitec1.Controls.Add(this.lblBillID);
            this.groupBoxDorvitec1.Controls.Add(this.btnDeliveryHouse);
            this.groupBoxDorvitec1.Controls.Add(this.lblWarehouse);
            this.groupBoxDorvitec1.Controls.Add(this.btnAcceptShop);
            this.groupBoxDorvitec1.Controls.Add(this.lblShop);
            this.groupBoxDorvitec1.Controls.Add(this.chkProcess);
            this.groupBoxDorvitec1.Controls.Add(this.chkUnProcess);
            this.groupBoxDorvitec1.Controls.Add(this.lblInItemID);
            this.groupBoxDorvitec1.Controls.Add(this.dateEnd);
            this.groupBoxDorvitec1.Controls.Add(this.dateBegin);
            this.groupBoxDorvitec1.Controls.Add(this.lblTo1);
            this.groupBoxDorvitec1.Controls.Add(this.lblOutItemID);
            this.groupBoxDorvitec1.Controls.Add(this.lblBillDate);
            this.groupBoxDorvitec1.Location = new System.Drawing.Point(12, 12);
            this.groupBoxDorvitec1.Name = "groupBoxDorvitec1";
            this.groupBoxDorvitec1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBoxDorvitec1.ShowCaption = false;
            this.groupBoxDorvitec1.Size = new System.Drawing.Size(1025, 89);
            this.groupBoxDorvitec1.TabIndex = 2;
            this.groupBoxDorvitec1.Text = "groupBoxDorvitec1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbbProcessModeBatch);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Location = new System.Drawing.Point(756, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox1.Size = new System.Drawing.Size(208, 64);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "批量处理";
            // 
            // cbbProcessModeBatch
            // 
            this.cbbProcessModeBatch.EditValue = "";
            this.cbbProcessModeBatch.Location = new System.Drawing.Point(72, 26);
            this.cbbProcessModeBatch.Name = "cbbProcessModeBatch";
            this.cbbProcessModeBatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbProcessModeBatch.Properties.Items.AddRange(new object[] {
            "生成出单－入单",
            "生成收货方销售单",
            "生成出货方销售单",
            "生成收货方损益单",
            "线下实物调整"});
            this.cbbProcessModeBatch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbProcessModeBatch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbbProcessModeBatch.Size = new System.Drawing.Size(115, 20);
            this.cbbProcessModeBatch.TabIndex = 48;
            this.cbbProcessModeBatch.SelectedIndexChanged += new System.EventHandler(this.cbbProcessModeBatch_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(18, 28);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 49;
            this.labelControl2.Text = "处理方式";
            // 
            // cbbProcessMode
            // 
            this.cbbProcessMode.EditValue = "";
            this.cbbProcessMode.Location = new System.Drawing.Point(586, 50);
            this.cbbProcessMode.Name = "cbbProcessMode";
            this.cbbProcessMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbProcessMode.Properties.Items.AddRange(new object[] {
            "生成出单－入单",
            "生成收货方销售单",
            "生成出货方销售单",
            "生成收货方损益单",
            "线下实物调整"});
            this.cbbProcessMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbbProcessMode.Size = new System.Drawing.Size(115, 20);
            this.cbbProcessMode.TabIndex = 8;
            this.cbbProcessMode.SelectedIndexChanged += new System.EventHandler(this.cbbProcessMode_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(532, 52);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 47;
            this.labelControl1.Text = "处理方式";
            // 
            // txtInItemID
            // 
            this.txtInItemID.EditValue = "";
            this.txtInItemID.EnterMoveNextControl = true;
            this.txtInItemID.Location = new System.Drawing.Point(253, 46);
            this.txtInItemID.Name = "txtInItemID";
            this.txtInItemID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtInItemID.Size = new System.Drawing.Size(100, 20);
            this.txtInItemID.TabIndex = 5;
            // 
            // txtOutItemID
            // 
            this.txtOutItemID.EditValue = "";
            this.txtOutItemID.EnterMoveNextControl = true;
            this.txtOutItemID.Location = new System.Drawing.Point(73, 48);
            this.txtOutItemID.Name = "txtOutItemID";
            this.txtOutItemID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOutItemID.Size = new System.Drawing.Size(103, 20);
            this.txtOutItemID.TabIndex = 4;
            // 
            // txtBillID
            // 
            this.txtBillID.EditValue = "";
            this.txtBillID.EnterMoveNextControl = true;
            this.txtBillID.Location = new System.Drawing.Point(411, 17);
            this.txtBillID.Name = "txtBillID";
            this.txtBillID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBillID.Size = new System.Drawing.Size(100, 20);
            this.txtBillID.TabIndex = 2;
            // 
            // lblBillID
            // 
            this.lblBillID.AutoSize = true;
            this.lblBillID.BackColor = System.Drawing.Color.Transparent;
            this.lblBillID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBillID.ForeColor = System.Drawing.Color.Black;
            this.lblBillID.Location = new System.Drawing.Point(374, 20);
            this.lblBillID.Name = "lblBillID";
            this.lblBillID.Size = new System.Drawing.Size(29, 12);
            this.lblBillID.TabIndex = 43;
            this.lblBillID.Text = "单号";
            // 
            // btnDeliveryHouse
            // 
            this.btnDeliveryHouse.EditValue = "";
            this.btnDeliveryHouse.EnterMoveNextControl = true;
            this.btnDeliveryHouse.Location = new System.Drawing.Point(586, 19);
            this.btnDeliveryHouse.Name = "btnDeliveryHouse";
            this.btnDeliveryHouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnDeliveryHouse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDeliveryHouse.Size = new System.Drawing.Size(115, 20);
            this.btnDeliveryHouse.TabIndex = 3;
            this.btnDeliveryHouse.Visible = false;
            this.btnDeliveryHouse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnDeliveryHouse_ButtonClick);
            this.btnDeliveryHouse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDeliveryHouse_KeyDown);
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.AutoSize = true;
            this.lblWarehouse.BackColor = System.Drawing.Color.Transparent;
            this.lblWarehouse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWarehouse.ForeColor = System.Drawing.Color.Black;
            this.lblWarehouse.Location = new System.Drawing.Point(551, 23);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(29, 12);
            this.lblWarehouse.TabIndex = 41;
            this.lblWarehouse.Text = "仓库";
            this.lblWarehouse.Visible = false;
            // 
            // btnAcceptShop
            // 
            this.btnAcceptShop.EnterMoveNextControl = true;
            this.btnAcceptShop.Location = new System.Drawing.Point(405, 17);
            this.btnAcceptShop.Name = "btnAcceptShop";
            this.btnAcceptShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnAcceptShop.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.btnAcceptShop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAcceptShop.Size = new System.Drawing.Size(124, 20);
            this.btnAcceptShop.TabIndex = 13;
            this.btnAcceptShop.Visible = false;
            this.btnAcceptShop.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnAcceptShop_ButtonClick);
            this.btnAcceptShop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnAcceptShop_KeyDown);
            // 
            // lblShop
            // 
            this.lblShop.BackColor = System.Drawing.Color.Transparent;
            this.lblShop.Location = new System.Drawing.Point(374, 21);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new System.Drawing.Size(31, 14);
            this.lblShop.TabIndex = 14;
            this.lblShop.Text = "渠道";
            this.lblShop.Visible = false;
            // 
            // chkProcess
            // 
            this.chkProcess.Location = new System.Drawing.Point(463, 50);
            this.chkProcess.Name = "chkProcess";
            this.chkProcess.Properties.Caption = "己处理";
            this.chkProcess.Properties.FullFocusRect = true;
            this.chkProcess.Size = new System.Drawing.Size(63, 19);
            this.chkProcess.TabIndex = 7;
            this.chkProcess.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkUnProcess
            // 
            this.chkUnProcess.EditValue = true;
            this.chkUnProcess.Location = new System.Drawing.Point(376, 50);
            this.chkUnProcess.Name = "chkUnProcess";
            this.chkUnProcess.Properties.Caption = "未处理";
            this.chkUnProcess.Properties.FullFocusRect = true;
            this.chkUnProcess.Size = new System.Drawing.Size(63, 19);
            this.chkUnProcess.TabIndex = 6;
            this.chkUnProcess.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // lblInItemID
            // 
            this.lblInItemID.AutoSize = true;
            this.lblInItemID.BackColor = System.Drawing.Color.Transparent;
            this.lblInItemID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblInItemID.Location = new System.Drawing.Point(207, 50);
            this.lblInItemID.Name = "lblInItemID";
            this.lblInItemID.Size = new System.Drawing.Size(43, 14);
            this.lblInItemID.TabIndex = 31;
            this.lblInItemID.Text = "收货方";
            // 
            // dateEnd
            // 
            this.dateEnd.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
            this.dateEnd.Location = new System.Drawing.Point(253, 17);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEnd.Properties.ShowToday = false;
            this.dateEnd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dateEnd.Size = new System.Drawing.Size(100, 20);
            this.dateEnd.TabIndex = 1;
            // 
            // dateBegin
            // 
            this.dateBegin.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
            this.dateBegin.Location = new System.Drawing.Point(74, 17);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateBegin.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateBegin.Properties.ShowToday = false;
            this.dateBegin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dateBegin.Size = new System.Drawing.Size(102, 20);
            this.dateBegin.TabIndex = 0;
            // 
            // lblTo1
            // 
            this.lblTo1.AutoSize = true;
            this.lblTo1.BackColor = System.Drawing.Color.Transparent;
            this.lblTo1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblTo1.Location = new System.Drawing.Point(195, 22);
            this.lblTo1.Name = "lblTo1";
            this.lblTo1.Size = new System.Drawing.Size(55, 14);
            this.lblTo1.TabIndex = 27;
            this.lblTo1.Text = "截止日期";
            // 
            // lblOutItemID
            // 
            this.lblOutItemID.AutoSize = true;
            this.lblOutItemID.BackColor = System.Drawing.Color.Transparent;
            this.lblOutItemID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblOutItemID.Location = new System.Drawing.Point(27, 49);
            this.lblOutItemID.Name = "lblOutItemID";
            this.lblOutItemID.Size = new System.Drawing.Size(43, 14);
            this.lblOutItemID.TabIndex = 34;
            this.lblOutItemID.Text = "出货方";
            this.lblOutItemID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblBillDate.Location = new System.Drawing.Point(15, 22);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(55, 14);
            this.lblBillDate.TabIndex = 33;
            this.lblBillDate.Text = "开始日期";
            this.lblBillDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageIndex = 5;
            this.btnCancel.Location = new System.Drawing.Point(947, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "退出";
            this.btnCancel.Text = "退出(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProcess.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnProcess.Appearance.Options.UseForeColor = true;
            this.btnProcess.ButtonName = "";
            this.btnProcess.Enabled = false;
            this.btnProcess.ImageIndex = 4;
            this.btnProcess.Location = new System.Drawing.Point(840, 430);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(90, 30);
            this.btnProcess.TabIndex = 2;
            this.btnProcess.Tag = "处理";
            this.btnProcess.Text = "处理(&P)";
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // btnFindOut
            // 
            this.btnFindOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFindOut.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnFindOut.Appearance.Options.UseForeColor = true;
            this.btnFindOut.ButtonName = "";
            this.btnFindOut.Enabled = false;
            this.btnFindOut.ImageIndex = 5;
            this.btnFindOut.Location = new System.Drawing.Point(119, 430);
            this.btnFindOut.Name = "btnFindOut";
            this.btnFindOut.Size = new System.Drawing.Size(90, 30);
            this.btnFindOut.TabIndex = 1;
            this.btnFindOut.Tag = "导出";
            this.btnFindOut.Text = "导出(&E)";
            this.btnFindOut.Click += new System.EventHandler(this.btnFindOut_Click);
            // 
            // btnFind
            // 
            this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFind.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnFind.Appearance.Options.UseForeColor = true;
            this.btnFind.ButtonName = "";
            this.btnFind.ImageIndex = 4;
            this.btnFind.Location = new System.Drawing.Point(12, 430);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(90, 30);
            this.btnFind.TabIndex = 0;
            this.btnFind.Tag = "查询";
            this.btnFind.Text = "查询(&Q)";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // dgDiffTreatment
            // 
            this.dgDiffTreatment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgDiffTreatment.ContextMenuStrip = this.contextMenuStrip1;
            this.dgDiffTreatment.Location = new System.Drawing.Point(12, 107);
            this.dgDiffTreatment.MainView = this.gvDiffTreatment;
            this.dgDiffTreatment.Name = "dgDiffTreatment";
            this.dgDiffTreatment.Size = new System.Drawing.Size(1025, 317);
            this.dgDiffTreatment.TabIndex = 0;
            this.dgDiffTreatment.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDiffTreatment});
            this.dgDiffTreatment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgDiffTreatment_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAll,
            this.tsmiReverse,
            this.tsmiNull,
            this.toolStripSeparator1,
            this.tsmiFill});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowCheckMargin = true;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(169, 98);
            // 
            // tsmiAll
            // 
            this.tsmiAll.Name = "tsmiAll";
            this.tsmiAll.Size = new System.Drawing.Size(168, 22);
            this.tsmiAll.Text = "选择所有";
            this.tsmiAll.Click += new System.EventHandler(this.tsmiAll_Click);
            // 
            // tsmiReverse
            // 
            this.tsmiReverse.Name = "tsmiReverse";
            this.tsmiReverse.Size = new System.Drawing.Size(168, 22);
            this.tsmiReverse.Text = "反选所有";
            this.tsmiReverse.Click += new System.EventHandler(this.tsmiReverse_Click);
            // 
            // tsmiNull
            // 
            this.tsmiNull.Name = "tsmiNull";
            this.tsmiNull.Size = new System.Drawing.Size(168, 22);
            this.tsmiNull.Text = "取消所有";
            this.tsmiNull.Click += new System.EventHandler(this.tsmiNull_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // tsmiFill
            // 
            this.tsmiFill.Name = "tsmiFill";
            this.tsmiFill.Size = new System.Drawing.Size(168, 22);
            this.tsmiFill.Text = "填充处理(空格键)";
            this.tsmiFill.Click += new System.EventHandler(this.tsmiFill_Click);
            // 
            // gvDiffTreatment
            // 
            this.gvDiffTreatment.GridControl = this.dgDiffTreatment;
            this.gvDiffTreatment.Name = "gvDiffTreatment";
            this.gvDiffTreatment.OptionsBehavior.FocusLeaveOnTab = true;
            this.gvDiffTreatment.OptionsCustomization.AllowFilter = false;
            this.gvDiffTreatment.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvDiffTreatment.OptionsNavigation.UseTabKey = false;
            this.gvDiffTreatment.OptionsView.ColumnAutoWidth = false;
            this.gvDiffTreatment.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvDiffTreatment.OptionsView.ShowGroupPanel = false;
            this.gvDiffTreatment.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDiffTreatment_FocusedRowChanged);
            // 
            // FormDifferencesTreatment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 469);
            this.Controls.Add(this.dgDiffTreatment);
            this.Controls.Add(this.btnFindOut);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnProcess);
            this.Controls.Add(this.groupBoxDorvitec1);
            this.Name = "FormDifferencesTreatment";
            this.Text = "差异处理";
            this.Load += new System.EventHandler(this.FormDifferencesTreatment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).EndInit();
            this.groupBoxDorvitec1.ResumeLayout(false);
            this.groupBoxDorvitec1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbProcessModeBatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbProcessMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInItemID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutItemID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeliveryHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAcceptShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnProcess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiffTreatment)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvDiffTreatment)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec1;
        private Dorvitec.Windows.LabelDorvitec lblInItemID;
        private Dorvitec.Windows.DateEditDorvitec dateEnd;
        private Dorvitec.Windows.DateEditDorvitec dateBegin;
        private Dorvitec.Windows.LabelDorvitec lblTo1;
        private Dorvitec.Windows.LabelDorvitec lblOutItemID;
        private Dorvitec.Windows.LabelDorvitec lblBillDate;
        private Dorvitec.Windows.CheckBoxDorvitec chkProcess;
        private Dorvitec.Windows.CheckBoxDorvitec chkUnProcess;
        private Dorvitec.Windows.ButtonDorvitec btnCancel;
        private Dorvitec.Windows.ButtonDorvitec btnProcess;
        private Dorvitec.Windows.ButtonDorvitec btnFindOut;
        private Dorvitec.Windows.ButtonDorvitec btnFind;
        private Dorvitec.Windows.DataGridViewDorvitec dgDiffTreatment;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDiffTreatment;
        private Dorvitec.Windows.ButtonEditDorvitec btnAcceptShop;
        private Dorvitec.Windows.LabelDorvitec lblShop;
        private Dorvitec.Windows.ButtonEditDorvitec btnDeliveryHouse;
        private Dorvitec.Windows.LabelDorvitec lblWarehouse;
        private Dorvitec.Windows.TextBoxDorvitec txtBillID;
        private Dorvitec.Windows.LabelDorvitec lblBillID;
        private Dorvitec.Windows.TextBoxDorvitec txtInItemID;
        private Dorvitec.Windows.TextBoxDorvitec txtOutItemID;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbbProcessMode;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiReverse;
        private System.Windows.Forms.ToolStripMenuItem tsmiNull;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiFill;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.ComboBoxEdit cbbProcessModeBatch;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
