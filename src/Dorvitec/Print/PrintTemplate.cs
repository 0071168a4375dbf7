using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Dorvitec.Print
{
    /// <summary>
    /// A print template: Report\&lt;module&gt;[_&lt;layout&gt;].txt, plain text. Lines starting with # are
    /// comments; the first other line is the title; the lines under [Header] name the fields printed from
    /// the first row of the first table, those under [Detail] the columns of the rows of the last table,
    /// each as Column=Caption, optionally followed by |format (a .NET number format such as f2).
    /// </summary>
    internal class PrintTemplate
    {
        public class Field
        {
            public string Column;
            public string Caption;
            public string Format;
        }

        public string Title = "";
        public readonly List<Field> Header = new List<Field>();
        public readonly List<Field> Detail = new List<Field>();

        /// <summary>
        /// The template file of a module and layout: under Report in the start-up folder, else next to
        /// this library.
        /// </summary>
        public static string FileName(string module, string layout)
        {
            string name = module + (string.IsNullOrEmpty(layout) ? "" : "_" + layout) + ".txt";
            string path = Path.Combine(Path.Combine(Application.StartupPath, "Report"), name);
            if (!File.Exists(path))
            {
                string dir = Path.GetDirectoryName(new Uri(typeof(PrintTemplate).Assembly.CodeBase).LocalPath);
                string other = Path.Combine(Path.Combine(dir, "Report"), name);
                if (File.Exists(other))
                {
                    path = other;
                }
            }
            return path;
        }

        public static PrintTemplate Load(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("打印模板不存在：" + path, path);
            }
            PrintTemplate t = new PrintTemplate();
            List<Field> section = null;
            bool hasTitle = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                if (line.Equals("[Header]", StringComparison.OrdinalIgnoreCase))
                {
                    section = t.Header;
                }
                else if (line.Equals("[Detail]", StringComparison.OrdinalIgnoreCase))
                {
                    section = t.Detail;
                }
                else if (section == null)
                {
                    if (!hasTitle)
                    {
                        t.Title = line;
                        hasTitle = true;
                    }
                }
                else
                {
                    string[] parts = line.Split(new[] { '=' }, 2);
                    string[] caption = (parts.Length > 1 ? parts[1] : parts[0]).Split('|');
                    section.Add(new Field
                    {
                        Column = parts[0].Trim(),
                        Caption = caption[0].Trim(),
                        Format = caption.Length > 1 ? caption[1].Trim() : ""
                    });
                }
            }
            return t;
        }
    }
}
