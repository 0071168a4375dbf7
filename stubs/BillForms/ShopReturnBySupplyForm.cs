// Stand-in for Torvoza.Eip.ShopReturnBySupplyForm in Torvoza.Eip.ShopReturnBySupply.dll: the shop purchase-return bill form, opened by FormPayable for ledger rows 店铺采购退货 (Create).
namespace Torvoza.Eip
{
    public class ShopReturnBySupplyForm : Torvoza.BillStubs.BillStubForm
    {
        public ShopReturnBySupplyForm(string billId, HandleBillType handleType)
            : base("店铺采购退货单", billId, handleType)
        {
        }
    }
}
