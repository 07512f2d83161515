/*
 * Tests that open the week viewer and check which task rows it selects, along with the change-time
 * and question dialogs. Each test gets a new instance, so the constructor writes a fresh four-row
 * week into a new folder and points the app at it. Dispose closes any viewers left open. In the
 * viewer, rows are keyed from 1: Acme Build, Design under Acme, Globex Support, and Misc under
 * Globex. Dialog tests drive the real controls and answer message boxes through MessageBoxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TimesheetSidekick.Tests
{
    public class ViewerAndDialogTests : IDisposable
    {
        string _folder = Data.NewFolder();
        TimesheetSidekickApp _app;

        public ViewerAndDialogTests()
        {
            // Rows 2 and 4 leave the category blank, so they fall under Acme and Globex in turn.
            // Both Memphis texts sit in the details column of rows 1 and 3.
            Data.WriteWeek(_folder, "2026-11-22", "Acme|Build|Memphis site|- 4 - - - - -", "|Design||- 2 - - - - -",
                "Globex|Support|Memphis call|- - 1 - - - -", "|Misc||- - - - - - -");
            _app = Data.AppUsing(_folder, TimesheetSidekickApp.AppMode.Dashboard);
        }

        public void Dispose()
        {
            UI.CloseAll<FormViewer>();
        }

        TaskPanel openedPanel()
        {
            // Single fails the test if the call opened no viewer or more than one. The title check
            // confirms that the right week was loaded.
            FormViewer viewer = Application.OpenForms.OfType<FormViewer>().Single();
            Assert.Contains("Week of 2026-11-22", viewer.Text);
            return UI.Find<TaskPanel>(viewer, "_pan");
        }

        [Fact]
        public void ShowViewerWithCategorySelected_SelectsExactlyThatCategorysRows()
        {
            Assert.True(_app.ShowViewerWithCategorySelected_filename("2026-11-22", "Acme"));

            TaskPanel pan = openedPanel();
            Assert.Equal(4, UI.Rows(pan).Count);
            // Both Acme rows are selected, including Design, whose category is only implied.
            Assert.Equal(new[] { 1, 2 }, UI.SelectedRows(pan));
        }

        [Fact]
        public void ShowViewerWithSearchHitsSelected_SelectsTheRowsHoldingATerm()
        {
            Assert.True(_app.ShowViewerWithSearchHitsSelected("2026-11-22", new List<string> { "memphis" }, false, false));

            // The lowercase term still matches both "Memphis" details, in rows 1 and 3.
            Assert.Equal(new[] { 1, 3 }, UI.SelectedRows(openedPanel()));
        }

        [Fact]
        public void ShowViewer_SelectsTasksAndDetails_AndNothingForNoCategory()
        {
            Assert.True(_app.ShowViewerSelectTask("2026-11-22", "Acme", "Design"));
            Assert.Equal(new[] { 2 }, UI.SelectedRows(openedPanel()));
            // Each viewer is closed before the next call so that openedPanel finds only one.
            UI.CloseAll<FormViewer>();

            Assert.True(_app.ShowViewerSelectDetails("2026-11-22", "Globex", "Support", "Memphis call"));
            Assert.Equal(new[] { 3 }, UI.SelectedRows(openedPanel()));
            UI.CloseAll<FormViewer>();

            Assert.True(_app.ShowViewerWithCategorySelected_fullPath(System.IO.Path.Combine(_folder, "2026-11-22.txt"), null));
            // A null category loads the file by full path but selects nothing.
            Assert.Empty(UI.SelectedRows(openedPanel()));
        }

        [Fact]
        public void FormChangeTime_AcceptsAnEarlierStart_AndKeepsTheIntervalsCredited()
        {
            DateTime start = DateTime.Now.AddMinutes(-13);
            // The time goes through ToLongTimeString and back, keeping the expected value at the
            // precision the text box can carry. Otherwise the comparison with NewStartTime would
            // differ.
            DateTime earlier = DateTime.Parse(start.AddMinutes(-30).ToLongTimeString());
            var f = new FormChangeTime(start, 2);
            f.Show();

            UI.Find<TextBox>(f, "txtStartTime").Text = earlier.ToLongTimeString();
            UI.Find<Button>(f, "btnOk").PerformClick();

            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(earlier, f.NewStartTime());
            Assert.Equal(earlier.ToLongTimeString(), f.FormattedNewStartTime());
            // Moving the start back keeps the intervals count that was passed in, 2.
            Assert.Equal(2, f.NewValueForIntervalsSinceStart());
            f.Dispose();
        }

        [Fact]
        public void FormChangeTime_RefusesALaterStartAndText()
        {
            DateTime start = DateTime.Now.AddMinutes(-13);
            var f = new FormChangeTime(start, 2);
            f.Show();
            using (var boxes = new MessageBoxes())
            {
                // Seven minutes ago is later than the start of thirteen minutes ago, so the time
                // would move forward.
                UI.Find<TextBox>(f, "txtStartTime").Text = DateTime.Now.AddMinutes(-7).ToLongTimeString();
                UI.Find<Button>(f, "btnOk").PerformClick();
                UI.Find<TextBox>(f, "txtStartTime").Text = "soon";
                UI.Find<Button>(f, "btnOk").PerformClick();

                // The message boxes have empty captions, so each recorded entry begins with ": ".
                Assert.Equal(new[] { ": You cannot set the time forward", ": Invalid time entered" }, boxes.Seen);
            }
            Assert.Equal(DialogResult.None, f.DialogResult);
            // Both attempts are refused, so the form stays open and keeps the original start time.
            Assert.Equal(start, f.NewStartTime());
            f.Dispose();
        }

        [Fact]
        public void FormQuestionBox_AnswersYesNoCancel_WithTheDefaultOnEnter()
        {
            // Passing No as the default makes the "&Dashboard" button the accept button.
            var f = new FormQuestionBox("Mode", "Which?", "Record or look?", "&Record Time", "&Dashboard", "Cancel", DialogResult.No);
            var timer = new Timer() { Interval = 50 };
            // ShowDialog blocks this thread, but it pumps messages. This Windows Forms timer
            // therefore ticks inside the modal loop and presses the accept button, as Enter would.
            timer.Tick += (s, e) => { timer.Stop(); ((Button)f.AcceptButton).PerformClick(); };
            timer.Start();

            Assert.Equal(DialogResult.No, f.ShowDialog());
            Assert.Equal("&Dashboard", ((Button)f.AcceptButton).Text);
            Assert.Equal("Mode", f.Text);
            f.Dispose();
        }
    }
}
