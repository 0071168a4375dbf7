using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorvitec.Generic;
using Torvoza.Fgs.Agent;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorvitec.FgsForms.Tests
{
    /// <summary>A fresh SQLite file made from the schema, filled by the test, with user "admin" signed in.</summary>
    public static class TestDb
    {
        public const string Users =
            "INSERT INTO \"Right\" (UserNo, UserName, Password, ChannelID) VALUES ('admin', '管理员', '123', ''), ('clerk', '职员', '', '');";

        public static void Fresh(string sql)
        {
            string file = Path.Combine(Path.GetTempPath(), "fgs-test-" + Guid.NewGuid().ToString("N") + ".db3");
            Database.Path = file;
            Database.Execute(Users + sql);
            GlobalDorvitec.SignIn("admin");
        }
    }

    /// <summary>Reaches a screen's designer fields and handlers, as the screen's own events do.</summary>
    public static class Screen
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, Members);
                if (info != null)
                {
                    return (T)info.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    /// <summary>
    /// Answers the modal dialogs a job opens (message boxes, the save dialog): a WinForms timer, running inside the
    /// dialog's own message loop, finds the open modal form and answers it with the next answer in line.
    /// Texts records each answered dialog's caption and texts.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly Queue<Action<Form>> answers;
        private readonly HashSet<Form> answered = new HashSet<Form>();
        public readonly List<string> Texts = new List<string>();

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (form == null || this.answers.Count == 0)
                {
                    return;
                }
                answered.Add(form);
                Texts.Add(string.Join("|", AllControls(form).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t)).Prepend(form.Text)));
                this.answers.Dequeue()(form);
            };
            timer.Start();
        }

        public string All
        {
            get { return string.Join("\n", Texts); }
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary>Clicks the button whose text contains the given text ("" = the dialog's accept button).</summary>
        public static Action<Form> Click(string text)
        {
            return form =>
            {
                IButtonControl button = text == ""
                    ? form.AcceptButton
                    : AllControls(form).OfType<IButtonControl>().First(b => ((Control)b).Text.Contains(text));
                button.PerformClick();
            };
        }

        /// <summary>Types a path into the file dialog's file name box and accepts it.</summary>
        public static Action<Form> SaveAs(string path)
        {
            return form =>
            {
                AllControls(form).OfType<ComboBox>().First(box => box.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                form.AcceptButton.PerformClick();
            };
        }

        /// <summary>Pumps messages until the condition holds or the time is up.</summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
