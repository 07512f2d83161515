/*
 * Tests for TaskWeek, which places any moment in a Sunday-to-Saturday week, names that week's
 * files, carries tasks into a new week and works out report periods. Each test that touches files
 * gets its own temporary folder through Data.NewFolder and Data.AppUsing. Data.AppUsing saves
 * settings that point the program at that folder, so the week's file paths resolve inside it. The
 * period-helper test passes a null app, which shows that the date arithmetic it checks runs
 * without settings or files.
 */
using System;
using System.IO;
using Xunit;

namespace TimesheetSidekick.Tests
{
    public class TaskWeekTests
    {
        [Fact]
        public void AWeekMadeFromAWednesday_IsNamedAndStoredForItsSunday()
        {
            string folder = Data.NewFolder();
            var app = Data.AppUsing(folder, TimesheetSidekickApp.AppMode.Dashboard);

            // A Wednesday afternoon goes in. The week is expected to start on the Sunday three
            // days earlier, with the time of day dropped.
            var week = new TaskWeek(new DateTime(2026, 11, 25, 15, 30, 0), app);

            Assert.Equal(new DateTime(2026, 11, 22), week.FirstDayOfWeek);
            // Both file names come from the Sunday as yyyy-MM-dd, in the data folder that
            // Data.AppUsing set.
            Assert.Equal(Path.Combine(folder, "2026-11-22.txt"), week.MakeDataFilePath());
            Assert.Equal(Path.Combine(folder, "2026-11-22.htm"), week.MakeHtmlFilePath());
            Assert.Equal(new DateTime(2026, 11, 29), week.FirstDayOfNextWeek());
            Assert.Equal(new DateTime(2026, 11, 15), week.CreateForPreviousWeek().FirstDayOfWeek);
            Assert.Equal("November 2026", week.MakeMonthYearDescription());
            // The first of December falls on a Tuesday, so that week starts on Sunday the 29th of
            // November. The week spans two months, and the description names both.
            Assert.Equal("November - December 2026", new TaskWeek(new DateTime(2026, 12, 1), app).MakeMonthYearDescription());
            // This relies on the test not being run during that week in 2026, while the next
            // assertion builds a week from DateTime.Now.
            Assert.False(week.IsTheCurrentWeek());
            Assert.True(new TaskWeek(DateTime.Now, app).IsTheCurrentWeek());
        }

        [Fact]
        public void CreateFileIfItDoesNotExist_CarriesLastWeeksTasksWithHoursCleared()
        {
            string folder = Data.NewFolder();
            var app = Data.AppUsing(folder, TimesheetSidekickApp.AppMode.Dashboard);
            // The previous Sunday's file holds an explicit Acme row and a row with a blank
            // category. The hours on both rows should not reach the new week.
            Data.WriteWeek(folder, "2026-11-15", "Acme|Build|Memphis|- 4 4 - - - -", "|Design||- 2 - - - - -");
            var week = new TaskWeek(new DateTime(2026, 11, 24), app);

            // The 24th is a Tuesday, so the new file is for the week starting the 22nd. It is
            // built from the week of the 15th.
            week.CreateFileIfItDoesNotExist();

            var tasks = TaskManager.LoadTasks(week.MakeDataFilePath());
            Assert.Equal(2, tasks.Count);
            Assert.Equal("Acme", tasks[0].Desc1);
            Assert.Equal("Memphis", tasks[0].Desc3);
            Assert.Equal("Design", tasks[1].Desc2);
            // The second row has no category of its own, so it takes Acme from the row above. The
            // blank category survives the carry-over.
            Assert.Equal("Acme", tasks[1].ImpliedOrExplicitCategory);
            Assert.Equal(0, tasks[0].TotalHours + tasks[1].TotalHours);

            // an existing file is left as it is
            Data.WriteWeek(folder, "2026-11-22", "Kept|||1 - - - - - -");
            // A week file written directly after the first call must not be replaced by a second
            // call.
            week.CreateFileIfItDoesNotExist();
            Assert.Equal("Kept", TaskManager.LoadTasks(week.MakeDataFilePath())[0].Desc1);
        }

        [Fact]
        public void CreateFileIfItDoesNotExist_WithNoPreviousWeek_StartsANewTimesheet()
        {
            string folder = Data.NewFolder();
            var app = Data.AppUsing(folder, TimesheetSidekickApp.AppMode.Dashboard);
            var week = new TaskWeek(new DateTime(2026, 11, 24), app);

            week.CreateFileIfItDoesNotExist();

            var tasks = TaskManager.LoadTasks(week.MakeDataFilePath());
            // With no earlier week in the folder, a default sheet of ten tasks is written. Its
            // first row is the category "First Category".
            Assert.Equal(10, tasks.Count);
            Assert.Equal("First Category", tasks[0].Desc1);
        }

        [Fact]
        public void PeriodHelpers_FromEarlyJanuary_PutTheLastPeriodsInThePreviousYear()
        {
            // The 5th of January 2027 is a Tuesday, so this week starts on the 3rd. Last week,
            // last month, last quarter and last year all fall back into 2026.
            var week = new TaskWeek(new DateTime(2027, 1, 5, 10, 0, 0), null);

            Assert.Equal(new DateTime(2027, 1, 3), week.Get_ThisWeek_FirstDay());
            Assert.Equal(new DateTime(2027, 1, 1), week.Get_ThisMonth_FirstDay());
            Assert.Equal(new DateTime(2027, 1, 1), week.Get_ThisQuarter_FirstDay());
            Assert.Equal(new DateTime(2027, 1, 1), week.Get_ThisYear_FirstDay());
            Assert.Equal(new DateTime(2026, 12, 27), week.Get_LastWeek_FirstDay());
            // Last week runs from Sunday the 27th of December to Saturday the 2nd of January, so
            // it crosses the year boundary.
            Assert.Equal(new DateTime(2027, 1, 2), week.Get_LastWeek_LastDay());
            Assert.Equal(new DateTime(2026, 12, 1), week.Get_LastMonth_FirstDay());
            Assert.Equal(new DateTime(2026, 12, 31), week.Get_LastMonth_LastDay());
            Assert.Equal(new DateTime(2026, 10, 1), week.Get_LastQuarter_FirstDay());
            Assert.Equal(new DateTime(2026, 12, 31), week.Get_LastQuarter_LastDay());
            Assert.Equal(new DateTime(2026, 1, 1), week.Get_LastYear_FirstDay());
            Assert.Equal(new DateTime(2026, 12, 31), week.Get_LastYear_LastDay());
            // Despite "Now" in the name, counting starts from this TaskWeek's own Sunday, the 3rd.
            // Two weeks back gives the 20th of December.
            Assert.Equal(new DateTime(2027, 1, 3), week.Get_X_WeeksBeforeNow(0));
            Assert.Equal(new DateTime(2026, 12, 20), week.Get_X_WeeksBeforeNow(2));
            // The 20th of August lies in the third quarter, which starts on the 1st of July.
            Assert.Equal(new DateTime(2026, 7, 1), new TaskWeek(new DateTime(2026, 8, 20), null).Get_ThisQuarter_FirstDay());
        }
    }
}
