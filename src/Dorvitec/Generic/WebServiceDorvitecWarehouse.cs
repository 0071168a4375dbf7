namespace Dorvitec.Generic
{
    /// <summary>Client of the application server's Warehouse service (see WebServiceDorvitecBase).</summary>
    public partial class WebServiceDorvitecWarehouse : WebServiceDorvitecBase
    {
    }
}
