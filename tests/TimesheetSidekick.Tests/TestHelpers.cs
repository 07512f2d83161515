using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TimesheetSidekick.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TimesheetSidekick.Tests
{
    /// <summary>
    /// A data folder of its own for each test, week files written in the format TaskManager reads,
    /// and the settings pointed at it. Run with HOME at a temporary folder (README).
    /// </summary>
    public static class Data
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tssk-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Each row is "category|task|details|h0 h1 h2 h3 h4 h5 h6", Sunday first; blank hours are "-".
        /// </summary>
        public static string WriteWeek(string folder, string sunday, params string[] rows)
        {
            var tasks = new List<Task>();
            foreach (string row in rows)
            {
                string[] p = row.Split('|');
                string line = p[0] + "\t" + p[1] + "\t" + p[2] + "\t@\t" + string.Join("\t", p[3].Split(' ').Select(h => h == "-" ? "" : h));
                tasks.Add(new Task(line, ""));
            }
            string path = Historian.MakeDataFilePath(folder, DateTime.Parse(sunday));
            TaskManager.SaveTasks(path, tasks);
            return path;
        }

        /// <summary>
        /// Saved settings that send the program to this folder, as Options would.
        /// </summary>
        public static TimesheetSidekickApp AppUsing(string folder, TimesheetSidekickApp.AppMode mode)
        {
            Settings s = Settings.Default;
            s.Reset();
            s._FirstRunOfTssk = false;
            s._UseAppDataFolder = false;
            s._DataFolder = folder;
            s.Save();
            var app = new TimesheetSidekickApp(mode);
            app.RestoreSettings();
            return app;
        }

        public static DateTime ThisSunday { get { return Historian.DateTimeForStartDayOfSheetFor(DateTime.Now.Date); } }

        public static string Week(DateTime sunday) { return sunday.ToString("yyyy-MM-dd"); }
    }

    /// <summary>
    /// Reads the program's own controls and private state.
    /// </summary>
    public static class UI
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        public static T Field<T>(object o, string name)
        {
            Type t = o.GetType();
            FieldInfo f = null;
            while (f == null && t != null)
            {
                f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                t = t.BaseType;
            }
            return (T)f.GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static Dictionary<int, TaskRowControls> Rows(TaskPanel pan)
        {
            return Field<Dictionary<int, TaskRowControls>>(pan, "_taskControls");
        }

        public static List<int> SelectedRows(TaskPanel pan)
        {
            return Rows(pan).Where(kvp => kvp.Value.IsSelectedByUser()).Select(kvp => kvp.Key).ToList();
        }

        public static void ClickMenu(Form f, string name)
        {
            menuItems(f.MainMenuStrip.Items).First(i => i.Name == name).PerformClick();
        }

        static IEnumerable<ToolStripItem> menuItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripMenuItem)
                {
                    foreach (ToolStripItem child in menuItems(((ToolStripMenuItem)item).DropDownItems))
                    {
                        yield return child;
                    }
                }
            }
        }

        public static void Close(Form f)
        {
            f.Close();
            f.Dispose();
        }

        public static void CloseAll<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms.OfType<T>().ToList())
            {
                Close(f);
            }
        }
    }

    /// <summary>
    /// Answers every message box that opens while it lives, the way a user would, and keeps their
    /// captions and texts, for the few paths where the program always asks or tells.
    /// </summary>
    public sealed class MessageBoxes : IDisposable
    {
        Timer _timer = new Timer();
        public List<string> Seen = new List<string>();

        public MessageBoxes(DialogResult answer = DialogResult.OK)
        {
            _timer.Interval = 50;
            _timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Seen.Add(box.Text + ": " + UI.Field<string>(box, "msgbox_text"));
                    box.DialogResult = answer;
                    box.Close();
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
