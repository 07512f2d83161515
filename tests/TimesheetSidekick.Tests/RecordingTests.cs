/*
 * Starts the main recording window on a fresh data folder, then drives the task panel directly and
 * checks its rows, totals and saved week file. start optionally writes this week's file, then
 * builds the app, shows FormMain and keeps its TaskPanel in _pan. Dispose closes viewers and
 * leaves through the exit-without-saving menu, unless a test saw the form close and cleared _main.
 * Panel rows are keyed from 1, and radio index 0 is the break row.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TimesheetSidekick.Properties;
using Xunit;

namespace TimesheetSidekick.Tests
{
    /// <summary>
    /// The recording window as Program starts it, on a data folder of the test's own.
    /// </summary>
    public class RecordingTests : IDisposable
    {
        string _folder = Data.NewFolder();
        TimesheetSidekickApp _app;
        FormMain _main;
        TaskPanel _pan;
        /// <summary>
        /// This is a field initialiser, so the recorder exists before start runs and catches boxes
        /// raised while the window opens.
        /// </summary>
        MessageBoxes _boxes = new MessageBoxes(DialogResult.Yes);
        /// <summary>
        /// DayOfWeek counts Sunday as 0, so the value indexes the Sunday-first day columns. In a
        /// saved line the day values begin at index 4, after category, task, details and total.
        /// </summary>
        int _today = (int)DateTime.Now.DayOfWeek;

        /// <summary>
        /// With no rows given, no file is written for this week, so the app must build it from
        /// whatever is already in the folder.
        /// </summary>
        void start(params string[] thisWeeksRows)
        {
            if (thisWeeksRows.Length > 0)
            {
                Data.WriteWeek(_folder, Data.Week(Data.ThisSunday), thisWeeksRows);
            }
            _app = Data.AppUsing(_folder, TimesheetSidekickApp.AppMode.Recording);
            _main = new FormMain(_app);
            _main.Show();
            _pan = UI.Find<TaskPanel>(_main, "_pan");
        }

        public void Dispose()
        {
            UI.CloseAll<FormViewer>();
            if (_main != null)
            {
                UI.ClickMenu(_main, "menu_file_exit_nosave");
            }
            _boxes.Dispose();
        }

        decimal today(int row)
        {
            // Returns today's hours of the panel row numbered row, read as a one-decimal value.
            return UI.Rows(_pan)[row]._hoursToday.GetValue_OneDecimal();
        }

        [Fact]
        public void Start_MakesTheCurrentWeeksFileFromLastWeek_AndWelcomesToTheFreeVersion()
        {
            // Only last week's file exists. Starting must create this week's file with the same
            // tasks and no hours.
            Data.WriteWeek(_folder, Data.Week(Data.ThisSunday.AddDays(-7)), "Acme|Build||- 4 4 - - - -", "Globex|Support||- 1 - - - - -");

            start();

            string path = Historian.MakeDataFilePath(_folder, Data.ThisSunday);
            Assert.Equal(new[] { "Acme", "Globex" }, TaskManager.LoadTasks(path).Select(t => t.Desc1));
            Assert.Equal(2, UI.Rows(_pan).Count);
            Assert.Equal(0m, _pan.HoursRecordedToday());
            Assert.Contains(_boxes.Seen, m => m.StartsWith("Timesheet Sidekick FREE: Welcome to Timesheet Sidekick FREE"));
        }

        [Fact]
        public void ATimerInterval_AddsATenthToTheActiveRowAndTheTotals_AndTheSaveWritesIt()
        {
            start("Acme|Build||- - - - - - -", "Globex|Support||- - - - - - -");

            _pan.SelectRadio(2);
            Assert.Equal(2, _pan.GetSelectedRadio());
            // Each call credits one interval of 0.1 to the active row, row 2, in today's column.
            _pan.IncrementActiveItem(_today);
            _pan.IncrementActiveItem(_today);

            Assert.Equal(0m, today(1));
            Assert.Equal(0.2m, today(2));
            Assert.Equal(0.2m, _pan.HoursRecordedToday());
            Assert.Equal(0.2m, UI.Rows(_pan)[2].HoursFromText(0));

            UI.ClickMenu(_main, "menu_file_save");
            string[] line = File.ReadAllLines(Historian.MakeDataFilePath(_folder, Data.ThisSunday))[2].Split('\t');
            Assert.Equal("Support", line[1]);
            Assert.Equal(".2", line[4 + _today]);
        }

        [Fact]
        public void ATickAfterSleepingPastMidnight_CreditsOnlyUpToMidnight_AndCloses()
        {
            start("Acme|Build||- - - - - - -");
            _pan.SelectRadio(1);
            // started at 23:00 two days ago, and the first tick since then comes now
            DateTime started = DateTime.Today.AddDays(-2).AddHours(23);
            var week = new TaskWeek(started, _app);
            // Reflection sets the form's private start time, day and task week, so the next tick
            // behaves as if recording began at that time.
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(FormMain).GetField("_startTime", flags).SetValue(_main, started);
            typeof(FormMain).GetField("_todayDayOfWeek", flags).SetValue(_main, started.DayOfWeek);
            typeof(FormMain).GetField("_activeTaskWeek", flags).SetValue(_main, week);

            UI.Call(_main, "Timer_Tick", null, EventArgs.Empty);

            // the panel's column is still the one it was started with
            string[] line = File.ReadAllLines(week.MakeDataFilePath())[1].Split('\t');
            // Only the hour from 23:00 to midnight is credited, written as 1 on the task's line of
            // the started week's file.
            Assert.Equal("1", line[4 + _today]);
            Assert.True(_main.IsDisposed);
            // The form has already closed, so clearing _main keeps Dispose from using the exit
            // menu on a disposed form.
            _main = null;
        }

        [Fact]
        public void TheBreakRow_TakesTheIntervalWithoutTouchingTheTaskTotals()
        {
            start("Acme|Build||- - - - - - -");

            _pan.SelectRadio(0);
            Assert.Equal(0, _pan.GetSelectedRadio());
            _pan.IncrementActiveItem(_today);

            // _breakControls is read through reflection because the break row is not among the
            // numbered rows.
            var breakRow = UI.Field<TaskRowControls>(_pan, "_breakControls");
            Assert.Equal(0.1m, breakRow._hoursToday.GetValue_OneDecimal());
            Assert.Equal(0m, _pan.HoursRecordedToday());
            Assert.Equal(0m, today(1));
        }

        [Fact]
        public void TheInsertLink_InsertsAnEmptyRowBelowItsOwnRow()
        {
            start("Acme|Build||- - - - - - -", "Globex|Support||- - - - - - -");

            RowInsertBelow insert = UI.Rows(_pan)[1]._insertBelow;
            LinkLabel link = insert.Controls.OfType<LinkLabel>().Single();
            // Calls the protected OnLinkClicked, the same path a real click takes.
            UI.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));

            var rows = UI.Rows(_pan);
            Assert.Equal(3, rows.Count);
            Assert.Equal("", rows[2].MakeTask().Desc2);
            Assert.Equal("Support", rows[3].MakeTask().Desc2);
            // The moved row's own number is updated to its new position.
            Assert.Equal(3, rows[3]._row);
        }

        [Fact]
        public void EditingRows_SelectsAndDeletesByCategoryAndByEmptyTimes()
        {
            // Rows 2 and 4 have no category, so they take Acme and Globex from the rows above
            // them. Row 3 is made active.
            start("Acme|Build||- 1 - - - - -", "|Design||- - - - - - -", "Globex|Support||- 2 - - - - -", "|Misc||- - - - - - -");
            _pan.SelectRadio(3);

            // Only explicit categories are listed.
            Assert.Equal(new[] { "Acme", "Globex" }, _pan.GetCategories());

            _pan.HandleSelectCategory("Acme");
            // The Design row is selected with the Acme row because of its inherited category.
            Assert.Equal(new[] { 1, 2 }, UI.SelectedRows(_pan));
            _pan.HandleUnselectAllRows();
            Assert.Empty(UI.SelectedRows(_pan));

            _pan.HandleSelectRowsWithNoTimes();
            Assert.Equal(new[] { 2, 4 }, UI.SelectedRows(_pan));
            _pan.HandleUnselectAllRows();

            // the deleted row's category passes to the next row, whose own is empty
            _pan.HandleDeleteRow(1);
            // Design is now first and takes on Acme.
            Assert.Equal(new[] { "Design", "Support", "Misc" }, _pan.ReadTasksFromUi().Select(t => t.Desc2));
            Assert.Equal("Acme", _pan.ReadTasksFromUi()[0].Desc1);

            _pan.HandleDeleteRowsWithNoTimes();
            // Design and Misc have no hours and go, leaving only Support.
            Assert.Equal(new[] { "Support" }, _pan.ReadTasksFromUi().Select(t => t.Desc2));
            // Support is renumbered from 3 to 1.
            Assert.Equal(1, UI.Rows(_pan)[1]._row);

            // deleting the only row leaves an empty one, which Page Down from the break row reaches
            _pan.SelectRadio(0);
            _pan.HandleDeleteRow(1);
            Assert.Equal(new[] { "" }, _pan.ReadTasksFromUi().Select(t => t.Desc2));
            // Makes the break row's today cell the current cell before the key is handled.
            UI.Call(_pan, "acceptNewCurrentCellIfNotNull", UI.Field<TaskRowControls>(_pan, "_breakControls")._hoursToday);
            // Keys.Next is Page Down, and true means the panel handled it.
            Assert.True(_pan.HandleFormKeyDown(new KeyEventArgs(Keys.Next)));

            // a command key while the focus is outside the panel goes on to the base
            UI.Find<TextBox>(_main, "txtStartTime").Focus();
            Message msg = new Message();
            Assert.Equal(false, UI.Call(_pan, "ProcessCmdKey", msg, Keys.F9));
        }

        [Fact]
        public void DeletingTheActiveRow_IsRefused()
        {
            start("Acme|Build||- - - - - - -", "Globex|Support||- - - - - - -");
            _pan.SelectRadio(2);

            _pan.HandleDeleteRow(2);

            // The refused delete leaves both rows in place.
            Assert.Equal(2, UI.Rows(_pan).Count);
            Assert.Contains(_boxes.Seen, m => m.EndsWith("You cannot delete the active task."));
        }

        [Fact]
        public void Print_WritesTheWeekAsHtml()
        {
            start("Acme|Build|Memphis|- 4 - - - - -", "Globex|Support||- 1.5 2 - - - -");

            Record.Exception(() => _pan.HandlePrintRequest()); // opening it is the machine's part

            // The page is written beside the week file, with the extension changed to .htm.
            string html = File.ReadAllText(Path.ChangeExtension(Historian.MakeDataFilePath(_folder, Data.ThisSunday), ".htm"));
            Assert.Contains("Timesheet for the Week of Sunday, " + Data.ThisSunday.ToString("MMMM d, yyyy", System.Globalization.CultureInfo.InvariantCulture), html);
            Assert.Contains(Data.ThisSunday.AddDays(6).Day + "<br>Sat", html);
            Assert.Contains("Memphis", html);
            Assert.Contains("Support", html);
            // The Monday column holds 4 + 1.5 = 5.5, and the week total is 4 + 1.5 + 2 = 7.5.
            Assert.Contains("5.5", html);
            Assert.Contains("7.5", html);
        }

        [Fact]
        public void Settings_RoundTripThroughPersistAndRestore()
        {
            string folder = Data.NewFolder();
            var app = Data.AppUsing(folder, TimesheetSidekickApp.AppMode.Dashboard);
            app.ColorScheme = ColorScheme.Ledger2;
            app.Color1 = ColorName.Salmon;
            app.Color2 = ColorName.Blue;
            app.Color3 = ColorName.Orange;
            app.ColorIntensity = ColorIntensity.Dark;
            app.StartTimeSeconds = StartTimeSeconds.Truncate;
            app.PersistSettings();

            // The in-memory setting is overwritten between persisting and restoring.
            Settings.Default._ColorScheme = "changed in memory only";
            var again = new TimesheetSidekickApp(TimesheetSidekickApp.AppMode.Dashboard);
            again.RestoreSettings();

            // The expected values are the persisted ones, not the overwritten in-memory string.
            Assert.Equal(ColorScheme.Ledger2, again.ColorScheme);
            Assert.Equal(ColorName.Salmon, again.Color1);
            Assert.Equal(ColorName.Blue, again.Color2);
            Assert.Equal(ColorName.Orange, again.Color3);
            Assert.Equal(ColorIntensity.Dark, again.ColorIntensity);
            Assert.Equal(StartTimeSeconds.Truncate, again.StartTimeSeconds);
            // The data folder is restored along with the colours.
            Assert.Equal(folder, again.TheCurrentDataFolder);
        }

        [Fact]
        public void ColorChoices_RecolourTheRows_AndCancelRestoresThem()
        {
            start("Acme|Build||- - - - - - -", "Globex|Support||- - - - - - -", "Initech|Misc||- - - - - - -");
            var colors = new FormColors(_app, _main);
            colors.Show();

            // Picking a scheme applies at once to the app, to the main form's radio button and to
            // the row colours.
            UI.Find<RadioButton>(colors, "radioSchemeAllWhite").Checked = true;
            Assert.Equal(ColorScheme.AllWhite, _app.ColorScheme);
            Assert.True(UI.Find<RadioButton>(_main, "radioSchemeAllWhite").Checked);
            Assert.Equal(System.Drawing.Color.White, UI.Rows(_pan)[3].BackColor);

            UI.Find<Button>(colors, "btnCancel").PerformClick();
            // Cancel returns to Ledger3, the scheme in use before the pick.
            Assert.Equal(ColorScheme.Ledger3, _app.ColorScheme);
            Assert.True(UI.Find<RadioButton>(_main, "radioSchemeLedger3").Checked);
            // Row 3's colour is GetColor(2) of the restored scheme.
            Assert.Equal(_app.MakeColorManager().GetColor(2), UI.Rows(_pan)[3].BackColor);
            Assert.NotEqual(System.Drawing.Color.White, UI.Rows(_pan)[3].BackColor);
            colors.Dispose();
        }
    }
}
