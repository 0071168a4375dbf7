/*
 * Starts one screen from the command line. It looks up the first argument as a class under
 * Dorvitec.FgsForms in the assembly that holds AreaWorkBase. If the database file is missing, it
 * builds one from sample.sql. It then signs in the UserNo from App.config and shows the screen.
 * Work areas are placed in a new MainConsole through Utility.OpenWin and run as the main window.
 * FormUpdatePassword and FormCreateReportPackage get their own start-up, and any other type is
 * created without arguments and shown modally. The exit code is 2 for a missing or unknown name
 * and 0 otherwise.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Windows;
using Torvoza.Fgs.Agent;

namespace Dorvitec.FgsHost
{
    /// <summary>
    /// The ERP shell's part, and no more: signs in the user named in App.config and opens the screen whose class
    /// name is the first argument, the way the shell does.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms and its common dialogs need the main thread to run in a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DorvitecFgsHost.exe <screen class name, e.g. FormHreceivable>");
                return 2;
            }
            Type type = typeof(AreaWorkBase).Assembly.GetType("Dorvitec.FgsForms." + args[0]);
            if (type == null)
            {
                Console.Error.WriteLine("no screen named " + args[0]);
                return 2;
            }
            // The script runs only when the database file is absent, so an existing database is
            // used as it is.
            if (!File.Exists(Database.Path))
            {
                Database.Execute(File.ReadAllText(Path.Combine(Application.StartupPath, "sample.sql")));
            }
            // Sign-in comes before any console or screen is built, because they read StaticUserID
            // and the shared GlobalDorvitecObject that SignIn updates.
            GlobalDorvitec.SignIn(ConfigurationManager.AppSettings["UserNo"]);

            Application.EnableVisualStyles();
            if (typeof(AreaWorkBase).IsAssignableFrom(type))
            {
                MainConsole console = new MainConsole(GlobalDorvitec.GlobalDorvitecObject, new WebServiceDorvitecGeneric());
                // A screen with a constructor taking FormConsoleBase is handed the console;
                // otherwise the parameterless constructor is used and OpenWin loads its work
                // tools.
                AreaWorkBase work = type.GetConstructor(new[] { typeof(FormConsoleBase) }) != null
                    ? (AreaWorkBase)Activator.CreateInstance(type, console)
                    : (AreaWorkBase)Activator.CreateInstance(type);
                Utility.OpenWin(console, work, null);
                // Application.Run keeps the process alive until the console closes.
                Application.Run(console);
            }
            else if (type == typeof(Dorvitec.FgsForms.FormUpdatePassword))
            {
                // ShowDialog runs its own message loop, so no Application.Run is needed for this
                // form.
                new Dorvitec.FgsForms.FormUpdatePassword(GlobalDorvitec.StaticUserID).ShowDialog();
            }
            else if (type == typeof(Dorvitec.FgsForms.FormCreateReportPackage))
            {
                Application.Run(new Dorvitec.FgsForms.FormCreateReportPackage());
            }
            else
            {
                ((Form)Activator.CreateInstance(type)).ShowDialog();
            }
            // The result does not depend on how the screen was closed.
            return 0;
        }
    }
}
