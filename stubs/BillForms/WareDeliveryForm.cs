// Stand-in for Torvoza.Eip.WareDeliveryForm in Torvoza.Eip.WareDelivery.dll: the wholesale and delivery bill form, opened by FormHreceivable for ledger rows 批发 and 出货 (Examine).
namespace Torvoza.Eip
{
    public class WareDeliveryForm : Torvoza.BillStubs.BillStubForm
    {
        public WareDeliveryForm(string billId, HandleBillType handleType)
            : base("批发/出货单", billId, handleType)
        {
        }
    }
}
