using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PluginManager
{
    /// <summary>
    /// Finds optional plug-ins: public classes in the assemblies of the "Enhancement" folder under the
    /// start-up folder (where the enhancement plug-ins that FormCreateReportPackage packages are installed).
    /// </summary>
    public class PluginManager
    {
        /// <summary>
        /// A new instance of the first public class implementing an interface of that name, or null
        /// when there is none (or no plug-in folder).
        /// </summary>
        public object GetPluginFunction(string interfaceName)
        {
            string folder = Path.Combine(Application.StartupPath, "Enhancement");
            if (!Directory.Exists(folder))
            {
                return null;
            }
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetExportedTypes();
                }
                catch (BadImageFormatException)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    if (type.IsClass && !type.IsAbstract && type.GetInterface(interfaceName) != null)
                    {
                        return Activator.CreateInstance(type);
                    }
                }
            }
            return null;
        }
    }
}
