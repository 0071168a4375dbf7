namespace Dorvitec.Generic
{
    /// <summary>Client of the application server's Module service (see WebServiceDorvitecBase).</summary>
    public partial class WebServiceDorvitecModule : WebServiceDorvitecBase
    {
    }
}
