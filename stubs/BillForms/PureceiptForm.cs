// Stand-in for Torvoza.Eip.PureceiptForm in Torvoza.Eip.Pureceipt.dll: the supplier receipt bill form, opened by FormPayable for ledger rows 厂家到货.
namespace Torvoza.Eip
{
    public class PureceiptForm : Torvoza.BillStubs.BillStubForm
    {
        public PureceiptForm(string billId)
            : base("厂家到货单", billId, null)
        {
        }
    }
}
