// Stand-in for Torvoza.Eip.PaymentForm in Torvoza.Eip.Payment.dll: the customer payment bill form, opened by FormHreceivable for ledger rows 回款.
namespace Torvoza.Eip
{
    public class PaymentForm : Torvoza.BillStubs.BillStubForm
    {
        public PaymentForm(string billId)
            : base("回款单", billId, null)
        {
        }
    }
}
