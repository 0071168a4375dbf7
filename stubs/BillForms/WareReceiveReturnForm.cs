// Stand-in for Torvoza.Eip.WareReceiveReturnForm in Torvoza.Eip.WareReceiveReturn.dll: the customer return bill form, opened by FormHreceivable for ledger rows 退货.
namespace Torvoza.Eip
{
    public class WareReceiveReturnForm : Torvoza.BillStubs.BillStubForm
    {
        public WareReceiveReturnForm(string billId)
            : base("退货单", billId, null)
        {
        }
    }
}
