namespace Dorvitec.FgsForms
{
    partial class FormUpdatePassword
    {
        /// <summary>
        /// 设计器所需的变量。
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUser_no = new Dorvitec.Windows.TextBoxDorvitec();
            this.lblID1 = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec1 = new Dorvitec.Windows.LabelDorvitec();
            this.txtOldPassword = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec2 = new Dorvitec.Windows.LabelDorvitec();
            this.txtNewPassword = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec3 = new Dorvitec.Windows.LabelDorvitec();
            this.txtConfirmNewPassword = new Dorvitec.Windows.TextBoxDorvitec();
            this.btnCancel = new Dorvitec.Windows.ButtonDorvitec();
            this.btnOK = new Dorvitec.Windows.ButtonDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser_no.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOldPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmNewPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtUser_no
            // 
            this.txtUser_no.Enabled = false;
            this.txtUser_no.EnterMoveNextControl = true;
            this.txtUser_no.Location = new System.Drawing.Point(104, 27);
            this.txtUser_no.Name = "txtUser_no";
            this.txtUser_no.Size = new System.Drawing.Size(247, 21);
            this.txtUser_no.TabIndex = 1;
            // 
            // lblID1
            // 
            this.lblID1.AutoSize = true;
            this.lblID1.BackColor = System.Drawing.Color.Transparent;
            this.lblID1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblID1.Location = new System.Drawing.Point(35, 30);
            this.lblID1.Name = "lblID1";
            this.lblID1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblID1.Size = new System.Drawing.Size(43, 14);
            this.lblID1.TabIndex = 11;
            this.lblID1.Text = "用户名";
            this.lblID1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDorvitec1
            // 
            this.labelDorvitec1.AutoSize = true;
            this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelDorvitec1.Location = new System.Drawing.Point(35, 62);
            this.labelDorvitec1.Name = "labelDorvitec1";
            this.labelDorvitec1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelDorvitec1.Size = new System.Drawing.Size(43, 14);
            this.labelDorvitec1.TabIndex = 11;
            this.labelDorvitec1.Text = "旧密码";
            this.labelDorvitec1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.EnterMoveNextControl = true;
            this.txtOldPassword.Location = new System.Drawing.Point(104, 58);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.Properties.PasswordChar = '*';
            this.txtOldPassword.Size = new System.Drawing.Size(247, 21);
            this.txtOldPassword.TabIndex = 2;
            // 
            // labelDorvitec2
            // 
            this.labelDorvitec2.AutoSize = true;
            this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelDorvitec2.Location = new System.Drawing.Point(35, 93);
            this.labelDorvitec2.Name = "labelDorvitec2";
            this.labelDorvitec2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelDorvitec2.Size = new System.Drawing.Size(43, 14);
            this.labelDorvitec2.TabIndex = 11;
            this.labelDorvitec2.Text = "新密码";
            this.labelDorvitec2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.EnterMoveNextControl = true;
            this.txtNewPassword.Location = new System.Drawing.Point(104, 90);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Properties.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(247, 21);
            this.txtNewPassword.TabIndex = 3;
            // 
            // labelDorvitec3
            // 
            this.labelDorvitec3.AutoSize = true;
            this.labelDorvitec3.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelDorvitec3.Location = new System.Drawing.Point(7, 125);
            this.labelDorvitec3.Name = "labelDorvitec3";
            this.labelDorvitec3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelDorvitec3.Size = new System.Drawing.Size(67, 14);
            this.labelDorvitec3.TabIndex = 11;
            this.labelDorvitec3.Text = "确认新密码";
            this.labelDorvitec3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtConfirmNewPassword
            // 
            this.txtConfirmNewPassword.EnterMoveNextControl = true;
            this.txtConfirmNewPassword.Location = new System.Drawing.Point(103, 121);
            this.txtConfirmNewPassword.Name = "txtConfirmNewPassword";
            this.txtConfirmNewPassword.Properties.PasswordChar = '*';
            this.txtConfirmNewPassword.Size = new System.Drawing.Size(247, 21);
            this.txtConfirmNewPassword.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageIndex = 5;
            this.btnCancel.Location = new System.Drawing.Point(245, 153);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 35);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = "取消";
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.ButtonName = "";
            this.btnOK.ImageIndex = 4;
            this.btnOK.Location = new System.Drawing.Point(120, 153);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(105, 35);
            this.btnOK.TabIndex = 5;
            this.btnOK.Tag = "确定";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormUpdatePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 197);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtConfirmNewPassword);
            this.Controls.Add(this.labelDorvitec3);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.labelDorvitec2);
            this.Controls.Add(this.txtOldPassword);
            this.Controls.Add(this.labelDorvitec1);
            this.Controls.Add(this.txtUser_no);
            this.Controls.Add(this.lblID1);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpdatePassword";
            this.Text = "修改密码";
            this.Load += new System.EventHandler(this.FormUpdatePassword_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtUser_no.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOldPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmNewPassword.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dorvitec.Windows.TextBoxDorvitec txtUser_no;
        private Dorvitec.Windows.LabelDorvitec lblID1;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec1;
        private Dorvitec.Windows.TextBoxDorvitec txtOldPassword;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec2;
        private Dorvitec.Windows.TextBoxDorvitec txtNewPassword;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec3;
        private Dorvitec.Windows.TextBoxDorvitec txtConfirmNewPassword;
        private Dorvitec.Windows.ButtonDorvitec btnCancel;
        private Dorvitec.Windows.ButtonDorvitec btnOK;

    }
}
