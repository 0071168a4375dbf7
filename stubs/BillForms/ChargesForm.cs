// Stand-in for Torvoza.Eip.ChargesForm in Torvoza.Eip.Charges.dll: the customer charges bill form, opened by FormHreceivable for ledger rows 费用.
namespace Torvoza.Eip
{
    public class ChargesForm : Torvoza.BillStubs.BillStubForm
    {
        public ChargesForm(string billId)
            : base("费用单", billId, null)
        {
        }
    }
}
