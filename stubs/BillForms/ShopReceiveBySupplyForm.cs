// Stand-in for Torvoza.Eip.ShopReceiveBySupplyForm in Torvoza.Eip.ShopReceiveBySupply.dll: the shop supplier-receipt bill form, opened by FormPayable for ledger rows 店铺厂家到货 (Create).
namespace Torvoza.Eip
{
    public class ShopReceiveBySupplyForm : Torvoza.BillStubs.BillStubForm
    {
        public ShopReceiveBySupplyForm(string billId, HandleBillType handleType)
            : base("店铺厂家到货单", billId, handleType)
        {
        }
    }
}
