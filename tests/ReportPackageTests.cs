/*
 * Exercises FormCreateReportPackage from start to end. The tests overwrite the report and plugin
 * list files it reads, answer its modal dialogs through Dialogs, and open the zip it writes with
 * SharpZipLib. Each test copies the shipped report list first and writes it back in a finally
 * block, so later runs see the original list. The first test also checks that a listed file it
 * cannot read ends the run without the success text. The second test checks the list that
 * SaveMyDorvitecReportXml writes for a folder.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Dorvitec.FgsForms.Tests
{
    public class ReportPackageTests
    {
        private static readonly string ConfigFile = Path.Combine(Application.StartupPath, "ConfigFiles", "MyDorvitecReport.xml");
        private static readonly string PluginFile = Path.Combine(Application.StartupPath, "ConfigFiles", "MyDorvitecReportPlugin.xml");

        /// <summary>
        /// Writes a one-column FileName list into a table named by table. The schema is included so
        /// a schema-aware reader gets the column type back. Writing over file replaces whatever
        /// list was there.
        /// </summary>
        private static void WriteList(string file, string table, params string[] names)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(table).Columns.Add("FileName", typeof(string));
            foreach (string name in names)
            {
                ds.Tables[0].Rows.Add(name);
            }
            ds.WriteXml(file, XmlWriteMode.WriteSchema);
        }

        /// <summary>Runs the package job as the host opens it, saving to zip; returns the texts of its dialogs.</summary>
        private static string Package(string zip)
        {
            FormCreateReportPackage form = new FormCreateReportPackage();
            // The three answers are used in the order the dialogs open: "Yes" on the opening
            // question, the zip path in the save dialog, then the accept button of the closing
            // message.
            using (Dialogs dialogs = new Dialogs(Dialogs.Click("Yes"), Dialogs.SaveAs(zip), Dialogs.Click("")))
            {
                // Show is modeless, so the job's dialogs run in their own modal loops, where the
                // Dialogs timer answers them.
                form.Show();
                // WaitFor keeps pumping messages until the form is disposed, giving up after its
                // default of five seconds.
                Dialogs.WaitFor(() => form.IsDisposed);
                return dialogs.All;
            }
        }

        [Fact]
        public void PackageHoldsTheListedReportsAndPlugins()
        {
            string shipped = File.ReadAllText(ConfigFile);
            // Only Enhancement is created; writing into Report needs that folder to exist already
            // beside the executable.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Enhancement"));
            File.WriteAllText(Path.Combine(Application.StartupPath, "Report", "pkg-test.txt"), "report body");
            File.WriteAllText(Path.Combine(Application.StartupPath, "Enhancement", "pkg-plugin.dll"), "plugin body");
            // The second name has no file on disk, and the expected entries below leave it out, so
            // a listed report that does not exist is skipped rather than stopping the package.
            WriteList(ConfigFile, "MyDorvitecReport", "Report\\pkg-test.txt", "Report\\missing.txt");
            // Plugins are listed by bare file name; the expected entry
            // "Enhancement/pkg-plugin.dll" shows they are taken from the Enhancement folder.
            WriteList(PluginFile, "MyDorvitecReportPlugin", "pkg-plugin.dll");
            string zip = Path.Combine(Path.GetTempPath(), "pkg-test.zip");
            // Removing an earlier zip keeps a stale archive from passing the checks.
            File.Delete(zip);
            try
            {
                string said = Package(zip);
                Assert.Contains("是否创建报表程序压缩包？", said);
                Assert.Contains("报表程序压缩包创建成功！", said);
                using (ZipFile archive = new ZipFile(zip))
                {
                    // Entry names use forward slashes although the list uses backslashes. Sorting
                    // makes the comparison independent of the order the entries were added.
                    Assert.Equal(new[] { "Enhancement/pkg-plugin.dll", "Report/pkg-test.txt" },
                        archive.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n).ToArray());
                    using (StreamReader reader = new StreamReader(archive.GetInputStream(archive.GetEntry("Report/pkg-test.txt"))))
                    {
                        Assert.Equal("report body", reader.ReadToEnd());
                    }
                }

                // A listed file that cannot be read stops the package and leaves the archive closed.
                File.Delete(zip);
                // Opening the report with FileShare.None keeps the form from reading it while this
                // package runs.
                using (new FileStream(Path.Combine(Application.StartupPath, "Report", "pkg-test.txt"), FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    Assert.DoesNotContain("报表程序压缩包创建成功！", Package(zip));
                }
                // FileMode.Open needs the zip to exist, and FileShare.None throws an IOException
                // while any other handle on it is open. This empty block therefore passes only
                // when the failed run created the archive and released it.
                using (new FileStream(zip, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            finally
            {
                File.WriteAllText(ConfigFile, shipped);
                // The plugin list is deleted rather than restored, and the zip and the Enhancement
                // folder are left in place.
                File.Delete(PluginFile);
                File.Delete(Path.Combine(Application.StartupPath, "Report", "pkg-test.txt"));
                File.Delete(Path.Combine(Application.StartupPath, "Enhancement", "pkg-plugin.dll"));
            }
        }

        [Fact]
        public void SavedListNamesExactlyTheFilesOfTheFolder()
        {
            string shipped = File.ReadAllText(ConfigFile);
            string folder = Path.Combine(Path.GetTempPath(), "pkg-list-test");
            Directory.CreateDirectory(folder);
            // Leftovers from an earlier run must go, because every file in the folder is expected
            // in the list.
            foreach (string old in Directory.GetFiles(folder))
            {
                File.Delete(old);
            }
            File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
            File.WriteAllText(Path.Combine(folder, "b.txt"), "b");
            try
            {
                // The method writes ConfigFile itself, replacing the shipped list, which is why it
                // is restored below.
                FormCreateReportPackage.SaveMyDorvitecReportXml(folder);
                DataSet ds = new DataSet();
                ds.ReadXml(ConfigFile, XmlReadMode.ReadSchema);
                // One row per file, holding the bare file name without the folder path.
                Assert.Equal(new[] { "a.txt", "b.txt" },
                    ds.Tables["MyDorvitecReport"].Rows.Cast<DataRow>().Select(r => (string)r["FileName"]).OrderBy(n => n).ToArray());
            }
            finally
            {
                File.WriteAllText(ConfigFile, shipped);
            }
        }
    }
}
