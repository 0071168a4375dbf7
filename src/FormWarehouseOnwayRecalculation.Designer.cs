namespace Dorvitec.FgsForms
{
    partial class FormWarehouseOnwayRecalculation
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        Dorvitec.Windows.TabControlDorvitec tabControlDorvitec1;
        DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec1;
        Dorvitec.Windows.LabelDorvitec lblWarehouseId;
        DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        Dorvitec.Windows.TextBoxDorvitec txtWarehouseAbbrev;
        Dorvitec.Windows.LabelDorvitec lblWarehouseName;
        Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec2;
        Dorvitec.Windows.PanelDorvitec panelDorvitec2;
        Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec3;
        Dorvitec.Windows.LabelDorvitec labelDorvitec1;
        Dorvitec.Windows.GrivColor grivWarehouse;
        Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec5;
        Dorvitec.Windows.DateEditDorvitec dateEditDorvitec1;
        Dorvitec.Windows.LabelDorvitec labelDorvitec8;
        Dorvitec.Windows.ListBoxDorvitec listDate;
        Dorvitec.Windows.ButtonEditDorvitec btnWarehouse;
        System.Data.DataTable warehouseDt;
        System.Data.DataTable warehouseDt2;
        Dorvitec.Pos.BvipShopButtonTools buttonToolsBottom1;
        Dorvitec.Pos.BvipShopButtonTools buttonToolsBottom2;
        Torvoza.Controls.ButtonEditCheckedMultiSelect bcmRegion;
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlDorvitec1 = new Dorvitec.Windows.TabControlDorvitec();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.groupBoxDorvitec2 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.listDate = new Dorvitec.Windows.ListBoxDorvitec();
            this.groupBoxDorvitec1 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.btnWarehouse = new Dorvitec.Windows.ButtonEditDorvitec();
            this.txtWarehouseAbbrev = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblWarehouseName = new Dorvitec.Windows.LabelDorvitec();
            this.lblWarehouseId = new Dorvitec.Windows.LabelDorvitec();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.grivWarehouse = new Dorvitec.Windows.GrivColor();
            this.groupBoxDorvitec3 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.labelDorvitec1 = new Dorvitec.Windows.LabelDorvitec();
            this.panelDorvitec2 = new Dorvitec.Windows.PanelDorvitec();
            this.groupBoxDorvitec5 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.dateEditDorvitec1 = new Dorvitec.Windows.DateEditDorvitec();
            this.labelDorvitec8 = new Dorvitec.Windows.LabelDorvitec();
            this.bcmRegion = new Torvoza.Controls.ButtonEditCheckedMultiSelect();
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
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec2)).BeginInit();
            this.panelDorvitec2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec5)).BeginInit();
            this.groupBoxDorvitec5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcmRegion.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlDorvitec1
            // 
            this.tabControlDorvitec1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDorvitec1.Location = new System.Drawing.Point(0, 0);
            this.tabControlDorvitec1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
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
            this.xtraTabPage1.Text = "&A.仓库在途结算管理";
            // 
            // groupBoxDorvitec2
            // 
            this.groupBoxDorvitec2.Controls.Add(this.listDate);
            this.groupBoxDorvitec2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDorvitec2.Location = new System.Drawing.Point(0, 80);
            this.groupBoxDorvitec2.Name = "groupBoxDorvitec2";
            this.groupBoxDorvitec2.Size = new System.Drawing.Size(711, 400);
            this.groupBoxDorvitec2.TabIndex = 3;
            this.groupBoxDorvitec2.Text = "结存日期";
            // 
            // listDate
            // 
            this.listDate.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.groupBoxDorvitec1.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.btnWarehouse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnWarehouse_KeyDown);
            this.btnWarehouse.Leave += new System.EventHandler(this.btnWarehouse_Leave);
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
            this.xtraTabPage2.Text = "&B.仓库在途结存,重算";
            // 
            // grivWarehouse
            // 
            this.grivWarehouse.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.groupBoxDorvitec3.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxDorvitec3.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDorvitec3.Name = "groupBoxDorvitec3";
            this.groupBoxDorvitec3.Size = new System.Drawing.Size(212, 414);
            this.groupBoxDorvitec3.TabIndex = 2;
            this.groupBoxDorvitec3.Text = "仓库范围限定";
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
            this.panelDorvitec2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDorvitec2.Location = new System.Drawing.Point(0, 414);
            this.panelDorvitec2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.panelDorvitec2.Name = "panelDorvitec2";
            this.panelDorvitec2.Size = new System.Drawing.Size(711, 66);
            this.panelDorvitec2.TabIndex = 1;
            // 
            // groupBoxDorvitec5
            // 
            this.groupBoxDorvitec5.Controls.Add(this.dateEditDorvitec1);
            this.groupBoxDorvitec5.Controls.Add(this.labelDorvitec8);
            this.groupBoxDorvitec5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDorvitec5.Location = new System.Drawing.Point(2, 2);
            this.groupBoxDorvitec5.Name = "groupBoxDorvitec5";
            this.groupBoxDorvitec5.Size = new System.Drawing.Size(707, 62);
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
            // bcmRegion
            // 
            this.bcmRegion.Caption = "选择区域";
            this.bcmRegion.Location = new System.Drawing.Point(72, 36);
            this.bcmRegion.Name = "bcmRegion";
            this.bcmRegion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bcmRegion.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bcmRegion.Size = new System.Drawing.Size(116, 21);
            this.bcmRegion.TabIndex = 17;
            this.bcmRegion.ValueChanged += new System.EventHandler(this.bcmRegion_ValueChanged);
            // 
            // FormWarehouseOnwayRecalculation
            // 
            this.Controls.Add(this.tabControlDorvitec1);
            this.Name = "FormWarehouseOnwayRecalculation";
            this.Size = new System.Drawing.Size(720, 512);
            this.Load += new System.EventHandler(this.FormWarehouseOnwayRecalculation_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.panelDorvitec2)).EndInit();
            this.panelDorvitec2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec5)).EndInit();
            this.groupBoxDorvitec5.ResumeLayout(false);
            this.groupBoxDorvitec5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDorvitec1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcmRegion.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
