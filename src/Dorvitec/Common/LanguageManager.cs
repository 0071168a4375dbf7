using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Dorvitec.Common
{
    /// <summary>
    /// Captions of the screens, read once from ConfigFiles\Captions.xml (a DataSet XML file: rows Caption with
    /// Module, Key and Text). The file holds the screens' own language; a key without a caption gives the key.
    /// </summary>
    public static class LanguageManager
    {
        private static Dictionary<string, string> captions;

        public static string GetLanguage(string module, string key, string language)
        {
            string caption;
            return TryGetCaption(module, key, out caption) ? caption : key;
        }

        internal static bool TryGetCaption(string module, string key, out string caption)
        {
            if (captions == null)
            {
                captions = Load();
            }
            return captions.TryGetValue(module + "." + key, out caption);
        }

        private static Dictionary<string, string> Load()
        {
            Dictionary<string, string> result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigFiles", "Captions.xml");
            if (File.Exists(path))
            {
                DataSet ds = new DataSet();
                ds.ReadXml(path);
                foreach (DataRow row in ds.Tables["Caption"].Rows)
                {
                    result[row["Module"] + "." + row["Key"]] = row["Text"].ToString();
                }
            }
            return result;
        }
    }
}
