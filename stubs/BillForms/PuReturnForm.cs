// Stand-in for Torvoza.Eip.PuReturnForm in Torvoza.Eip.PuReturn.dll: the purchase return bill form, opened by FormHreceivable and FormPayable for ledger rows 采购退货.
namespace Torvoza.Eip
{
    public class PuReturnForm : Torvoza.BillStubs.BillStubForm
    {
        public PuReturnForm(string billId)
            : base("采购退货单", billId, null)
        {
        }
    }
}
