/*
 * Dialog that lets the given user change their password: the old password is checked through the
 * web service, the new one must be typed twice the same, and after the change the application
 * restarts so the user logs in again.
 */
using System;
using System.Windows.Forms;
using Dorvitec.Common;
using Dorvitec.Generic;

namespace Dorvitec.FgsForms
{
    public partial class FormUpdatePassword : Windows.FormDialogDorvitec
    {
        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();

        public FormUpdatePassword(string StaticUserID)
        {
            InitializeComponent();

            // The ID goes into a box the designer disables, so only this user's password can be
            // changed.
            txtUser_no.Text = StaticUserID.Trim();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool verified = wsDorvitecGeneric.VerifyUser(txtUser_no.Text.Trim(), txtOldPassword.Text.Trim());
            // The answer only counts when ReturnID is positive; otherwise the server's ReturnMessage is
            // shown instead of a wrong-password message.
            if (wsDorvitecGeneric.ReturnID > 0)
            {
                if (!verified)
                {
                    Utility.ShowMessage("用户密码错误!");
                    return;
                }
            }
            else
            {
                Utility.ShowMessage(wsDorvitecGeneric.ReturnMessage);
                return;
            }
           
            // Both fields are trimmed before comparing, so "abc " and "abc" count as equal.
            if (txtNewPassword.Text.Trim() != txtConfirmNewPassword.Text.Trim())
            {
                Utility.ShowMessage("新密码不一致!");
                return;
            }

            // Reached only with matching entries; if both are blank, the user must answer Yes to
            // go on without a password.
            if (txtNewPassword.Text.Trim() == txtConfirmNewPassword.Text.Trim() && string.IsNullOrEmpty(txtNewPassword.Text.Trim()))
            {
                if (Utility.ShowMessage("请确认不需要密码吗?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            Torvoza.Fgs.Agent.Right.ChangePassword(txtUser_no.Text.Trim(), txtOldPassword.Text.Trim(), txtNewPassword.Text.Trim());
            Utility.ShowMessage("密码修改成功,需要重新登录！");

            this.DialogResult = DialogResult.OK;
            // DialogResult is set first; Restart then closes this instance and starts a new one,
            // forcing a fresh login.
            Application.Restart();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void FormUpdatePassword_Load(object sender, EventArgs e)
        {
            // The user field is disabled, so typing starts at the old password.
            txtOldPassword.Focus();
        }
    }
}
