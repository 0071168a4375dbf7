// Stand-in for Torvoza.Eip.PaymentsForm in Torvoza.Eip.Payments.dll: the supplier payment bill form, opened by FormPayable for ledger rows 付款.
namespace Torvoza.Eip
{
    public class PaymentsForm : Torvoza.BillStubs.BillStubForm
    {
        public PaymentsForm(string billId)
            : base("付款单", billId, null)
        {
        }
    }
}
