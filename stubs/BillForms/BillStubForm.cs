// Shared base of the bill-form stand-ins in this folder. The ledgers open the other modules' bill forms by DLL and
// type name (BusinessCommon.OpenFormByCheckPlugin); those modules are not part of this library, so each stand-in
// is a small window that only says which bill form was opened and for which bill. BillForms.targets compiles each
// form file with this one into its own DLL next to the example exe.
using System.Drawing;
using System.Windows.Forms;

namespace Torvoza.BillStubs
{
    public class BillStubForm : Form
    {
        protected BillStubForm(string caption, object billId, object handleType)
        {
            BillID = billId == null ? "" : billId.ToString();
            Text = caption + " " + BillID;
            Size = new Size(420, 180);
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = GetType().FullName + "\r\n" + caption + "\r\nBillID: " + BillID + (handleType == null ? "" : "\r\n" + handleType);
            Controls.Add(label);
        }

        /// <summary>The bill the form was opened for.</summary>
        public string BillID { get; private set; }
    }
}
