using System;

namespace Dorvitec.Generic
{
    /// <summary>
    /// What the clients of the application server's services share. The server is replaced by the SQLite database
    /// (Torvoza.Fgs.Agent.Database); ReturnID / ReturnMessage describe the last call: 1 and "" on success, a negative
    /// number and the error's message on failure (the call then returns null / false).
    /// </summary>
    public abstract class WebServiceDorvitecBase
    {
        public int ReturnID { get; private set; }

        public string ReturnMessage { get; private set; }

        protected WebServiceDorvitecBase()
        {
            ReturnID = 1;
            ReturnMessage = "";
        }

        protected T Call<T>(Func<T> work)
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

        protected void Call(Action work)
        {
            Call<bool>(() => { work(); return true; });
        }
    }
}
