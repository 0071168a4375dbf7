using System;

namespace Dorvitec.Generic
{
    /// <summary>
    /// Client of the application server's Generic service. The server is replaced by the SQLite database
    /// (Torvoza.Fgs.Agent.Database); ReturnID / ReturnMessage describe the last call: 1 and "" on success,
    /// a negative number and the error's message on failure (the call then returns null / false).
    /// </summary>
    public partial class WebServiceDorvitecGeneric
    {
        public int ReturnID { get; private set; }

        public string ReturnMessage { get; private set; }

        public WebServiceDorvitecGeneric()
        {
            ReturnID = 1;
            ReturnMessage = "";
        }

        private T Call<T>(Func<T> work)
        {
            try
            {
                T result = work();
                ReturnID = 1;
                ReturnMessage = "";
                return result;
            }
            catch (Exception ex)
            {
                ReturnID = -1;
                ReturnMessage = ex.Message;
                return default(T);
            }
        }

        private void Call(Action work)
        {
            Call<bool>(() => { work(); return true; });
        }
    }
}
