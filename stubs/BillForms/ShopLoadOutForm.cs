// Stand-in for Torvoza.Eip.ShopLoadOutForm in Torvoza.Eip.ShopLoadOut.dll: the shop transfer-out bill form, opened by FormHreceivable for ledger rows 调出 (Examine).
namespace Torvoza.Eip
{
    public class ShopLoadOutForm : Torvoza.BillStubs.BillStubForm
    {
        public ShopLoadOutForm(string billId, HandleBillType handleType)
            : base("店铺调出单", billId, handleType)
        {
        }
    }
}
