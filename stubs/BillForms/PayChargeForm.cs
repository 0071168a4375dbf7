// Stand-in for Torvoza.Eip.PayChargeForm in Torvoza.Eip.PayCharge.dll: the payable charges bill form, opened by FormPayable for ledger rows 应付费用.
namespace Torvoza.Eip
{
    public class PayChargeForm : Torvoza.BillStubs.BillStubForm
    {
        public PayChargeForm(string billId)
            : base("应付费用单", billId, null)
        {
        }
    }
}
