// Stand-in for Torvoza.Eip.WareLoadOutForm in Torvoza.Eip.WareLoadOut.dll: the warehouse transfer-out bill form, opened by FormHreceivable for ledger rows 仓库调出.
namespace Torvoza.Eip
{
    public class WareLoadOutForm : Torvoza.BillStubs.BillStubForm
    {
        public WareLoadOutForm(string billId)
            : base("仓库调出单", billId, null)
        {
        }
    }
}
