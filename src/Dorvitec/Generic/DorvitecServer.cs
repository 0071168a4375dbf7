using System;

namespace Dorvitec.Generic
{
    /// <summary>The application server; its clock is the database's.</summary>
    public class DorvitecServer
    {
        public DateTime GetServerDateTime()
        {
            return Torvoza.Fgs.Agent.Generic.GetServerDate();
        }
    }
}
