/*
 * Tests the dashboard against two week files written to a fresh folder, for the weeks of November
 * 15 and November 29, 2026. Each row gives category, task, details and seven day entries from
 * Sunday, with a dash for none. Each test opens a FormDashboard, sets a period through its radio
 * buttons and text boxes, presses Refresh, then reads the grid's cells, the pie's points, the
 * caption boxes or the saved settings. The last test fills a bare grid and chart straight through
 * GridAndPieFiller. Dispose closes the dashboard and any viewer a test opened.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TimesheetSidekick.Properties;
using Xunit;

namespace TimesheetSidekick.Tests
{
    public class DashboardTests : IDisposable
    {
        string _folder = Data.NewFolder();
        TimesheetSidekickApp _app;
        FormDashboard _dash;

        public DashboardTests()
        {
            // The row with no category counts under Acme, as the drill-down test finds Design
            // among Acme's tasks, so the first week gives Acme 8 + 7 = 15 hours and Internal 16.
            Data.WriteWeek(_folder, "2026-11-15", "Acme|Build|Memphis|- 4 4 - - - -", "|Design||- 2 2 3 - - -", "Internal|Vacation||- - - - 8 8 -");
            Data.WriteWeek(_folder, "2026-11-29", "Acme|Build|Lumberton|- 3 3 - - - -", "Globex|Support||- - - 1 1 1 -");
            _app = Data.AppUsing(_folder, TimesheetSidekickApp.AppMode.Dashboard);
        }

        public void Dispose()
        {
            UI.CloseAll<FormViewer>();
            if (_dash != null)
            {
                UI.Close(_dash);
            }
        }

        void open()
        {
            _dash = new FormDashboard(_app);
            _dash.Show();
        }

        void period(string radio, string textBox = null, string text = null)
        {
            UI.Find<RadioButton>(_dash, radio).Checked = true;
            if (textBox != null)
            {
                UI.Find<TextBox>(_dash, textBox).Text = text;
            }
            UI.Find<Button>(_dash, "btnRefresh").PerformClick();
        }

        /// <summary>
        /// item, hours and week count of each row, the total row last
        /// </summary>
        string[] gridRows()
        {
            var grid = UI.Find<DataGridView>(_dash, "grid");
            // Cells 0, 1 and 3 are the name, hours and week count; the total row has an empty name
            // and week count, so it reads " 40 ".
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[3].Value).ToArray();
        }

        void doubleClick(int row)
        {
            UI.Call(UI.Find<DataGridView>(_dash, "grid"), "OnCellDoubleClick", new DataGridViewCellEventArgs(0, row));
        }

        [Fact]
        public void AllTimesheets_ShowsEachCategorysHoursSharesAndWeeks_InGridAndPie()
        {
            open();

            // Acme is 15 + 6 = 21 hours over 2 weeks, Internal 16 in the first week only, Globex 3
            // in the second only, 40 in all.
            Assert.Equal(new[] { "Acme 21 2", "Internal 16 1", "Globex 3 1", " 40 " }, gridRows());
            var grid = UI.Find<DataGridView>(_dash, "grid");
            // Column 2 holds the share: 21 of 40 hours is 52.5%, stored as 52; columns 4 and 5
            // hold the oldest and newest week.
            Assert.Equal(52, grid[2, 0].Value);
            Assert.Equal("2026-11-15", grid[4, 0].Value);
            Assert.Equal("2026-11-29", grid[5, 0].Value);
            Assert.True(GridAndPieFiller.GridPropertiesSanityCheck(grid));
            Chart pie = UI.Find<Chart>(_dash, "pie");
            Assert.Equal(new[] { "Acme", "Internal", "Globex" }, pie.Series["Series1"].Points.Select(p => (string)p.Tag));
            Assert.Equal(new[] { 21.0, 16.0, 3.0 }, pie.Series["Series1"].Points.Select(p => p.YValues[0]));
            Assert.Equal("All Timesheets", UI.Find<TextBox>(_dash, "txtCurrentlyShowing1").Text);
        }

        [Fact]
        public void AMonthEntry_CountsOnlyThatMonthsDays_AndThePeriodIsKeptForNextTime()
        {
            open();
            // An entry that is not a number is left in the weeks box, and after closing the saved
            // week count is expected to be 4, not this text.
            UI.Find<TextBox>(_dash, "txtTimeMostRecentWeeks").Text = "not a number";

            period("radioTimeMonthYear", "txtTimeMQY", "2026-11");

            // the week of November 29th counts only Monday the 30th
            Assert.Equal(new[] { "Acme 18 2", "Internal 16 1", " 34 " }, gridRows());
            Assert.Equal("November 1, 2026" + Environment.NewLine + "to" + Environment.NewLine + "November 30, 2026",
                UI.Find<TextBox>(_dash, "txtCurrentlyShowing2").Text);

            // Closing the form stores the period choice in Settings.Default, which the reopened
            // form reads back into its radio button and text box.
            UI.Close(_dash);
            Assert.Equal("mqy", Settings.Default._DashTimeRadio);
            Assert.Equal(4, Settings.Default._DashTimeWeeks);
            open();
            Assert.True(UI.Find<RadioButton>(_dash, "radioTimeMonthYear").Checked);
            Assert.Equal("2026-11", UI.Find<TextBox>(_dash, "txtTimeMQY").Text);
        }

        [Fact]
        public void ARangeThatCutsAWeek_LeavesOutTheHoursOutsideIt()
        {
            open();

            period("radioTimeLimit", "txtTimeStart", "2026-11-18");

            // The 18th is a Wednesday, so Acme loses Build's Monday and Tuesday and Design's first
            // two days, keeping Design's 3 plus the second week's 6 = 9; Internal's Thursday and
            // Friday stay, for 28 in all.
            Assert.Equal(new[] { "Acme 9 2", "Internal 16 1", "Globex 3 1", " 28 " }, gridRows());
            Assert.Equal("Range", UI.Find<TextBox>(_dash, "txtCurrentlyShowing1").Text);
        }

        [Fact]
        public void AStartAfterTheEnd_IsRefusedAndChangesNothing()
        {
            open();
            using (var boxes = new MessageBoxes())
            {
                // An end of November 1 puts the start of November 18 after it; one message box is
                // expected and the grid keeps the all-timesheets total of 40.
                UI.Find<TextBox>(_dash, "txtTimeEnd").Text = "2026-11-01";
                period("radioTimeLimit", "txtTimeStart", "2026-11-18");

                Assert.Equal(new[] { ": Start date must be before end date." }, boxes.Seen);
            }
            Assert.Equal(" 40 ", gridRows().Last());
        }

        [Fact]
        public void Choosing_GoesFromACategoryToItsTasksAndToATasksDetails_AndBack()
        {
            open();

            doubleClick(0);
            Assert.Equal("Tasks of Acme", UI.Find<Label>(_dash, "labLevel").Text);
            // Build is 8 + 6 = 14 over both weeks, and Design is 7 in the first week only.
            Assert.Equal(new[] { "Build 14 2", "Design 7 1", " 21 " }, gridRows());

            doubleClick(0);
            Assert.Equal("Details of Acme - Build", UI.Find<Label>(_dash, "labLevel").Text);
            Assert.Equal(new[] { "Memphis 8 1", "Lumberton 6 1", " 14 " }, gridRows());

            UI.Find<Button>(_dash, "btnBack").PerformClick();
            Assert.Equal("Tasks of Acme", UI.Find<Label>(_dash, "labLevel").Text);
            UI.Find<Button>(_dash, "btnBack").PerformClick();
            Assert.Equal("Categories", UI.Find<Label>(_dash, "labLevel").Text);

            // Order
            UI.Find<RadioButton>(_dash, "radioOrderAlphabetical").Checked = true;
            // Checking the order radio alone re-sorts the grid, with no Refresh, and alphabetical
            // order puts Globex before Internal.
            Assert.Equal(new[] { "Acme 21 2", "Globex 3 1", "Internal 16 1", " 40 " }, gridRows());
        }

        [Fact]
        public void TheOldestLink_OpensThatWeekWithTheItemsRowsSelected()
        {
            open();
            doubleClick(0);

            // Column 4 of row 1 is Design's oldest-week link, 2026-11-15, so that week opens in a
            // FormViewer with the matching panel rows selected.
            UI.Call(UI.Find<DataGridView>(_dash, "grid"), "OnCellContentClick", new DataGridViewCellEventArgs(4, 1));

            FormViewer viewer = Application.OpenForms.OfType<FormViewer>().Single();
            Assert.Contains("2026-11-15", viewer.Text);
            Assert.Equal(new[] { 2 }, UI.SelectedRows(UI.Find<TaskPanel>(viewer, "_pan")));
        }

        [Fact]
        public void PieSlices_CarryTheirKeys_AndSmallSharesFoldIntoOther()
        {
            string folder = Data.NewFolder();
            // Of 100 hours, all on Sunday, Big has 50, Second 45, each tiny one 1 and Three pc -
            // sub 3.
            Data.WriteWeek(folder, "2026-11-15", "Big|||50 - - - - - -", "Second|||45 - - - - - -", "Tiny one|||1 - - - - - -",
                "Tiny two|||1 - - - - - -", "Three pc - sub|||3 - - - - - -");
            var grid = new DataGridView() { AllowUserToAddRows = false };
            grid.Columns.AddRange(Enumerable.Range(0, 6).Select(i => new DataGridViewTextBoxColumn()).ToArray());
            var pie = new Chart();
            pie.Series.Add(new Series() { Name = "Series1" });
            var hfp = Historian.GetFilePaths(folder, DateTime.MinValue, DateTime.MaxValue);

            GridAndPieFiller.DoCategories(hfp, grid, pie, GridOrder.ByAppearance, true, false, 3);

            var points = pie.Series[0].Points;
            // The labels are short forms, taken from after the dash for Three pc - sub, while each
            // Tag keeps the full category; the two 1% categories fold into an Other slice of 1 + 1
            // = 2 hours with no Tag, and the 3% one keeps its own slice.
            Assert.Equal(new[] { "Big", "Sec", "sub", "Other" }, points.Select(p => p.AxisLabel));
            Assert.Equal(new object[] { "Big", "Second", "Three pc - sub", null }, points.Select(p => p.Tag));
            Assert.Equal(2.0, points[3].YValues[0]);
            // The grid is not folded: it holds five category rows plus the total row.
            Assert.Equal(6, grid.Rows.Count);
        }
    }
}
