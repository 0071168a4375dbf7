namespace Dorvitec.Generic
{
    /// <summary>Client of the application server's Generic service (see WebServiceDorvitecBase).</summary>
    public partial class WebServiceDorvitecGeneric : WebServiceDorvitecBase
    {
    }
}
