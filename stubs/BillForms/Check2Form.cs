// Stand-in for Torvoza.Pos.Check2Form in Torvoza.Pos.Check2.dll: the write-off bill form, opened by FormHreceivable and FormPayable for ledger rows 核销.
namespace Torvoza.Pos
{
    public class Check2Form : Torvoza.BillStubs.BillStubForm
    {
        public Check2Form(string billId)
            : base("核销单", billId, null)
        {
        }
    }
}
