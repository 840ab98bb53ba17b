using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using pRoMiSeFrontConfig;

namespace Tests
{
    /// <summary>
    /// Drives FormMain as a user would: the settings file beside the exe (here the copied
    /// xunit.console.exe), the controls by their field names, clicks through their wired events,
    /// and every modal box that opens meanwhile closed by a timer that keeps its texts.
    /// </summary>
    static class Ui
    {
        public static string Dir = Path.GetDirectoryName(Application.ExecutablePath);
        public static string ConfigFile = Path.Combine(Dir, "pRoMiSeFrontRes.xml");

        public static AMS.Profile.Xml Profile()
        {
            return new AMS.Profile.Xml { Name = ConfigFile };
        }

        /// <summary>A settings file with the given entries ("Section/Entry" = value), and FormMain started on it.</summary>
        public static FormMain Start(params (string key, object value)[] entries)
        {
            File.WriteAllText(ConfigFile, "<profile></profile>");
            foreach (var (key, value) in entries)
                Profile().SetValue(key.Split('/')[0], key.Split('/')[1], value);
            return Open();
        }

        /// <summary>A new start of the program: no connection yet, FormMain loaded from the settings file.</summary>
        public static FormMain Open()
        {
            FormMain.conn = null;
            FormMain.dbFunc = null;
            FormMain form = new FormMain();
            form.Show();
            return form;
        }

        public static T Get<T>(this FormMain form, string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(form);
        }

        public static string Text(this FormMain form, string name)
        {
            return form.Get<Control>(name).Text;
        }

        /// <summary>Raises the control's Click as a mouse click would, through the wired handler.</summary>
        public static void ClickOn(this FormMain form, string name)
        {
            Click(form.Get<Control>(name));
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action; each modal form that opens meanwhile goes once to onDialog (closed when
        /// none is given). Returns the title and texts of each such form.
        /// </summary>
        public static List<string> Modal(Action action, Action<Form> onDialog = null)
        {
            List<string> seen = new List<string>();
            Dictionary<Form, int> ticksOpen = new Dictionary<Form, int>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // Each box is handed on once, a tick after it shows (its modal loop runs by then);
                    // one that is still open 10 s later is closed, so the test fails instead of hanging.
                    int ticks;
                    ticksOpen[form] = ticks = ticksOpen.TryGetValue(form, out ticks) ? ticks + 1 : 1;
                    if (ticks > 100)
                        form.Close();
                    if (ticks != 2)
                        continue;
                    seen.Add(form.Text + "|" + (form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) // Mono's MessageBox draws its text
                        ?? string.Join("|", All(form).Select(c => c.Text))));
                    if (onDialog == null)
                        form.Close();
                    else
                        onDialog(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return seen;
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        /// <summary>Presses the dialog's button with the given text.</summary>
        public static void Press(Form dialog, string text)
        {
            ((Button)All(dialog).First(c => c is Button && c.Text.Replace("&", "") == text)).PerformClick();
        }
    }
}
