/*
 * Drives the history tools against a temporary data folder holding two sample weeks. Each test
 * fills named controls, clicks buttons and reads the grids or info text back. A form is opened
 * through show, which keeps it in _form so that searchRows, search and Dispose can reach it.
 * Dispose also closes any viewer a link opened, and any message box recorder the test created.
 * Week rows are written as category|task|details followed by seven Sunday-first day values, where
 * a dash leaves the day empty. The tweak test calls TimesheetTweaker directly on the week file
 * paths rather than going through a form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TimesheetSidekick.Properties;
using Xunit;

namespace TimesheetSidekick.Tests
{
    /// <summary>
    /// Search, Search and Replace, Options and Team Administration on a folder of past weeks.
    /// </summary>
    public class HistoryToolsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own new folder and the
        /// sample weeks never mix between tests.
        /// </summary>
        string _folder = Data.NewFolder();
        TimesheetSidekickApp _app;
        Form _form;
        MessageBoxes _boxes;

        public HistoryToolsTests()
        {
            // In week 2026-11-15 the Design row has no category, so results report it under Acme,
            // the category of the row above. The Acme row (4 on Monday and 4 on Tuesday) and the
            // Vacation row each carry 8 hours.
            Data.WriteWeek(_folder, "2026-11-15", "Acme|Build|Memphis site|- 4 4 - - - -", "|Design|memphis notes|- - - - - - -", "Internal|Vacation||- - - - 8 - -");
            Data.WriteWeek(_folder, "2026-11-22", "Acme|Build|Lumberton|- 6 - - - - -", "Globex|Support|Memphis call|- 1 - - - - -");
            _app = Data.AppUsing(_folder, TimesheetSidekickApp.AppMode.Dashboard);
        }

        public void Dispose()
        {
            UI.CloseAll<FormViewer>();
            if (_form != null)
            {
                UI.Close(_form);
            }
            if (_boxes != null)
            {
                _boxes.Dispose();
            }
        }

        /// <summary>
        /// Generic so that callers keep the concrete form type. It stores the form because the
        /// helpers below and Dispose read _form.
        /// </summary>
        T show<T>(T form) where T : Form
        {
            _form = form;
            form.Show();
            return form;
        }

        /// <summary>
        /// Flattens each grid row into its cell values joined with a pipe, in the grid's own order.
        /// string.Join writes a null cell as an empty string, which is why blank cells show as
        /// nothing between the pipes.
        /// </summary>
        string[] searchRows()
        {
            return UI.Find<DataGridView>(_form, "grid").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        void search()
        {
            UI.Find<Button>(_form, "btnSearch").PerformClick();
        }

        [Fact]
        public void Search_ASingleTerm_ListsEachHitWithItsWeekAndTheTotal()
        {
            show(new FormSearch(_app));
            UI.Find<TextBox>(_form, "txtSearchTextSingle").Text = "Memphis";

            search();

            // Hits are listed week by week as date|status|hours|category|task|details. A later hit
            // in the same week leaves the first three cells blank. The closing row holds only the
            // total, 8.0 + 1.0 = 9.0.
            Assert.Equal(new[] {
                "2026-11-15|open|8.0|Acme|Build|Memphis site",
                "|||Acme|Design|memphis notes",
                "2026-11-22|open|1.0|Globex|Support|Memphis call",
                "||9.0|||" }, searchRows());
        }

        [Fact]
        public void Search_CaseTimesAndRange_NarrowTheHits()
        {
            show(new FormSearch(_app));
            UI.Find<TextBox>(_form, "txtSearchTextSingle").Text = "memphis";
            UI.Find<CheckBox>(_form, "chkCaseSensitive").Checked = true;
            search();
            // With case sensitivity on, only the lower-case Design row matches. It carries no
            // hours, so its hours cell is blank and the total is 0.0.
            Assert.Equal(new[] { "2026-11-15|open||Acme|Design|memphis notes", "||0.0|||" }, searchRows());

            UI.Find<CheckBox>(_form, "chkCaseSensitive").Checked = false;
            // Case-insensitive again, but limited to hits with hours from 2026-11-20 on. Week
            // 2026-11-15 runs until 11-21, yet its Memphis hours fall on 11-16 and 11-17 and the
            // Design hit has no hours. That leaves only the Globex call.
            UI.Find<CheckBox>(_form, "chkWithTimesRecorded").Checked = true;
            UI.Find<RadioButton>(_form, "radioTimeLimit").Checked = true;
            UI.Find<TextBox>(_form, "txtTimeStart").Text = "2026-11-20";
            search();
            Assert.Equal(new[] { "2026-11-22|open|1.0|Globex|Support|Memphis call", "||1.0|||" }, searchRows());
        }

        [Fact]
        public void Search_ManyTerms_ListsHitsPerTerm()
        {
            show(new FormSearch(_app));
            UI.Find<RadioButton>(_form, "radioMulti").Checked = true;
            UI.Find<TextBox>(_form, "txtSearchTextMulti").Text = "Lumberton" + Environment.NewLine + "Vacation";

            search();

            // Each hit row begins with its term, and each term's hits end with a subtotal row that
            // carries only the hours.
            Assert.Equal(new[] {
                "Lumberton|2026-11-22|open|6.0|Acme|Build|Lumberton", "|||6.0|||",
                "Vacation|2026-11-15|open|8.0|Internal|Vacation|", "|||8.0|||" }, searchRows());
        }

        [Fact]
        public void Search_AStartAfterTheEnd_IsRefused()
        {
            show(new FormSearch(_app));
            UI.Find<TextBox>(_form, "txtSearchTextSingle").Text = "Memphis";
            UI.Find<RadioButton>(_form, "radioTimeLimit").Checked = true;
            UI.Find<TextBox>(_form, "txtTimeStart").Text = "2026-11-20";
            UI.Find<TextBox>(_form, "txtTimeEnd").Text = "2026-11-01";
            using (var boxes = new MessageBoxes())
            {
                search();
                Assert.Equal(new[] { ": Start date must be before end date." }, boxes.Seen);
            }
            // The refused search filled no rows, not even a total row.
            Assert.Empty(searchRows());
        }

        [Fact]
        public void SearchAndReplace_PreviewCountsTheSheetsAndChangesNone_ConditionsNarrowIt()
        {
            show(new FormEditHistory(_app));
            string before = File.ReadAllText(Historian.MakeDataFilePath(_folder, new DateTime(2026, 11, 15)));
            UI.Find<TextBox>(_form, "txtFrom").Text = "Memphis";
            UI.Find<TextBox>(_form, "txtTo").Text = "Nashville";
            UI.Find<RadioButton>(_form, "radioDetails").Checked = true;

            UI.Find<Button>(_form, "btnPreview").PerformClick();
            // Both weeks have a details cell containing Memphis, so the preview counts two sheets.
            // The text read into before is compared at the end to show the preview and the refused
            // save left the file as it was.
            Assert.Contains("Found 2 timesheets which would be changed.", UI.Find<TextBox>(_form, "txtMultilineInfo").Text);

            UI.Find<CheckBox>(_form, "chkCat").Checked = true;
            UI.Find<RadioButton>(_form, "radioCatIs").Checked = true;
            UI.Find<TextBox>(_form, "txtCat").Text = "Globex";
            // With the category fixed to Globex, only the Memphis call in 2026-11-22 qualifies.
            UI.Find<Button>(_form, "btnPreview").PerformClick();
            string info = UI.Find<TextBox>(_form, "txtMultilineInfo").Text;
            Assert.Contains("First hit: 2026-11-22", info);
            Assert.Contains("Found 1 timesheets which would be changed.", info);

            UI.Find<RadioButton>(_form, "radioCatContains").Checked = true;
            UI.Find<TextBox>(_form, "txtCat").Text = "cm";
            // cm is a substring of Acme. Only week 2026-11-15 has Memphis details under Acme,
            // since the Acme row of 2026-11-22 says Lumberton, so one sheet is found.
            UI.Find<Button>(_form, "btnPreview").PerformClick();
            Assert.Contains("First hit: 2026-11-15", UI.Find<TextBox>(_form, "txtMultilineInfo").Text);
            Assert.Contains("Found 1 timesheets", UI.Find<TextBox>(_form, "txtMultilineInfo").Text);

            // the free version refuses to write
            UI.Find<CheckBox>(_form, "chkWarningUnderstood").Checked = true;
            using (var boxes = new MessageBoxes())
            {
                UI.Find<Button>(_form, "btnDoIt").PerformClick();
                Assert.Contains(boxes.Seen, m => m.Contains("You cannot save changes to historical timesheets with the free version."));
            }
            Assert.Equal(before, File.ReadAllText(Historian.MakeDataFilePath(_folder, new DateTime(2026, 11, 15))));
        }

        [Fact]
        public void Tweak_RewritesTheMatchingSheets_AndShiftStuffMovesATaskPrefixToTheDetails()
        {
            Data.WriteWeek(_folder, "2026-11-29", "Acme|PR-12 Build|site|- 1 - - - - -", "Globex|PR-13 Support||- 1 - - - - -");
            var hfp = Historian.GetFilePaths(_folder, DateTime.MinValue, DateTime.MaxValue);

            // Replaces Build with Construction in the task column of rows whose category is Acme.
            // All three weeks have such a row, so every file read is also a hit.
            var result = TimesheetTweaker.Tweak(new TweakArgs() { Hfp = hfp, From = "Build", To = "Construction", TweakTsk = true, CatIs = true, CatStr = "Acme" });

            Assert.Equal(3, result.FileReadCount);
            Assert.Equal(3, result.FileHitCount);
            // The paths come back in date order, so Paths[0] is 2026-11-15. Design contains no
            // Build and is left unchanged.
            Assert.Equal(new[] { "Construction", "Design", "Vacation" }, TaskManager.LoadTasks(hfp.Paths[0]).Select(t => t.Desc2));
            // Only the matched text is replaced, so the PR-12 prefix stays in front.
            Assert.Equal("PR-12 Construction", TaskManager.LoadTasks(hfp.Paths[2])[0].Desc2);

            // For Acme rows, a task that starts with a prefix shaped like the format is cut from
            // the task and put in front of the details. The Globex row keeps its prefix.
            TimesheetTweaker.ShiftStuff(TimesheetTweaker.ShiftOperation.FromTaskToDetails, hfp, "Acme", "AA-## ");

            var shifted = TaskManager.LoadTasks(hfp.Paths[2]);
            Assert.Equal("Construction", shifted[0].Desc2);
            Assert.Equal("PR-12 site", shifted[0].Desc3);
            Assert.Equal("PR-13 Support", shifted[1].Desc2);
        }

        [Fact]
        public void Options_OkStoresTheFolderStartSecondsAndExitWarning()
        {
            var f = show(new FormOptions(_app));
            // In Dashboard mode the folder box can be edited.
            Assert.True(UI.Find<TextBox>(f, "txtFolder").Enabled);
            string other = Data.NewFolder();
            UI.Find<RadioButton>(f, "radioDataCustom").Checked = true;
            UI.Find<TextBox>(f, "txtFolder").Text = other;
            UI.Find<RadioButton>(f, "radioStartSecondsRound").Checked = true;
            UI.Find<CheckBox>(f, "chkWarnExit").Checked = true;
            UI.Find<TextBox>(f, "txtWarnHours").Text = "7.25";

            UI.Find<Button>(f, "btnOk").PerformClick();

            Assert.Equal(other, _app.TheCurrentDataFolder);
            Assert.Equal(StartTimeSeconds.Round, _app.StartTimeSeconds);
            Assert.True(Settings.Default._WarnExitOn);
            // The typed 7.25 is stored as 7.2.
            Assert.Equal(7.2m, Settings.Default._WarnExitTime);

            // while recording the folder cannot be changed
            var recording = new FormOptions(new TimesheetSidekickApp(TimesheetSidekickApp.AppMode.Recording));
            Assert.False(UI.Find<TextBox>(recording, "txtFolder").Enabled);
            Assert.False(UI.Find<RadioButton>(recording, "radioDataCustom").Enabled);
            // This form was never shown, so it is disposed directly instead of going through
            // UI.Close.
            recording.Dispose();
        }

        [Fact]
        public void TeamAdministration_CountsEachMembersSheetsAndHours_AndTheItemsInUse()
        {
            // Each subfolder of the team folder is one member, holding that member's week files.
            string team = Data.NewFolder();
            Data.WriteWeek(Directory.CreateDirectory(Path.Combine(team, "ann")).FullName, "2026-11-15", "Acme|Build||- 3 - - - - -", "Globex|Support||- 1 - - - - -");
            Data.WriteWeek(Path.Combine(team, "ann"), "2026-11-29", "Acme|Build||- 2 - - - - -");
            Data.WriteWeek(Directory.CreateDirectory(Path.Combine(team, "bob")).FullName, "2026-11-22", "Acme|Design||- 4 - - - - -");
            // its own sample folder is not on this machine, and under Mono the grids tell of a
            // member with no name while their rows are being filled or closed
            _boxes = new MessageBoxes();
            FormTeamAdmin f = show(new FormTeamAdmin(_app));
            Assert.Contains(_boxes.Seen, m => m.Contains("Timesheet Team Samples"));
            UI.Find<TextBox>(f, "txtFolder").Text = team;

            // Reads the folder typed into txtFolder and fills the team and item grids.
            UI.Find<Button>(f, "btnRefreshTemp").PerformClick();

            // The rows are sorted so that the asserts do not depend on the grid's own order.
            Func<string, string[]> rows = name => UI.Find<DataGridView>(f, name).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).OrderBy(s => s).ToArray();
            // ann has two sheets with 3 + 1 + 2 = 6 hours, and bob has one sheet with 4. Acme is
            // used by both members in three sheets for 3 + 2 + 4 = 9 hours. Its row is cut to its
            // first ten characters, dropping the first-sheet cell, and backslashes become slashes
            // so the path compares on any platform.
            Assert.Equal(new[] { "ann|2|6", "bob|1|4" }, rows("gridTeam"));
            // items: members, sheets, hours, and the first sheet found
            Assert.Equal(new[] { "Acme|2|3|9", "Globex|1|1|1|ann/2026-11-15" }, rows("gridItemsInUse").Select(r => r.Replace('\\', '/')).Select(r => r.StartsWith("Acme") ? r.Substring(0, 10) : r));
            UI.Find<RadioButton>(f, "radioShowTasks").Checked = true;
            // Listing tasks instead gives Build, Support and Design.
            Assert.Equal(3, rows("gridItemsInUse").Length);

            // Selecting a cell in ann's row fills gridMember with ann's weeks.
            UI.Find<DataGridView>(f, "gridTeam").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "ann").Cells[1].Selected = true;
            var member = UI.Find<DataGridView>(f, "gridMember");
            // Week 2026-11-15 has 4 hours and an edit link. Week 2026-11-22, where ann has no
            // file, shows 0 with a create link.
            Assert.Equal("2026-11-15|4|edit", string.Join("|", member.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
            Assert.Equal("2026-11-22|0|create", string.Join("|", member.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value)));

            // the link opens the member's own sheet, not the data folder's sheet of that week
            UI.Call(member, "OnCellContentClick", new DataGridViewCellEventArgs(2, 0));
            FormViewer viewer = Application.OpenForms.OfType<FormViewer>().Single();
            Assert.Contains("Week of 2026-11-15", viewer.Text);
            var shown = UI.Rows(UI.Find<TaskPanel>(viewer, "_pan")).Values;
            // The viewer shows ann's two rows with 3.0 and 1.0 hours.
            Assert.Equal(new[] { "Acme|3.0", "Globex|1.0" }, shown.Select(r => r.Category + "|" + r.HoursFromText(0)).ToArray());
        }
    }
}
