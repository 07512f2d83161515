/*
 * Checks the week file format and the Historian and TaskManager readers on temporary folders.
 * Data.WriteWeek writes a file named by its Sunday from rows of category, task, details and seven
 * day values. The tests then read the raw lines, load the tasks back, or ask for the week files
 * that overlap a date range.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace TimesheetSidekick.Tests
{
    public class StorageTests
    {
        [Fact]
        public void SaveAndLoad_RoundTripTasksAndInheritCategories()
        {
            string folder = Data.NewFolder();
            string path = Data.WriteWeek(folder, "2026-11-15", "Acme|Build|Memphis|- 4 1.25 - - - -", "|Design||- - - 3 - - -", "Globex|Support||- - - - - - 2");

            string[] lines = File.ReadAllLines(path);
            Assert.Equal("\t\t\tTOTALS\tSunday\tMonday\tTuesday\tWednesday\tThursday\tFriday\tSaturday", lines[0]);
            // A dash leaves the day cell empty and 1.25 is stored as 1.2. The row total is a
            // spreadsheet formula over columns e to k of its own row, where row 2 is the first
            // task.
            Assert.Equal("Acme\tBuild\tMemphis\t@sum(e2:k2)\t\t4\t1.2\t\t\t\t\t", lines[1]);
            // Three tasks fill rows 2 to 4, so the totals line is index 4 and sums d2:d4 and each
            // day column.
            Assert.StartsWith("TOTALS\t\t\t@sum(d2:d4)\t@sum(e2:e4)", lines[4]);

            List<Task> tasks = TaskManager.LoadTasks(path);
            Assert.Equal(3, tasks.Count);
            // 4 + 1.2 = 5.2.
            Assert.Equal(5.2m, tasks[0].TotalHours);
            Assert.Equal("", tasks[1].Desc1);
            // An empty category is inherited from the row above.
            Assert.Equal("Acme", tasks[1].ImpliedOrExplicitCategory);
            Assert.Equal("Globex", tasks[2].ImpliedOrExplicitCategory);
            Assert.Equal(2m, tasks[2].DayHours[6]);
        }

        [Fact]
        public void LoadReadonlyDateSpecificTasks_ZeroesTheDaysOutsideTheRange()
        {
            string folder = Data.NewFolder();
            string path = Data.WriteWeek(folder, "2026-11-29", "Acme|Build||1 2 3 4 5 6 7");
            // The range runs from Monday 2026-11-30 to Wednesday 2026-12-02.
            var hfp = Historian.GetFilePaths(folder, new DateTime(2026, 11, 30), new DateTime(2026, 12, 2));

            var tasks = TaskManager.LoadReadonlyDateSpecificTasks(path, hfp);

            // Sunday and Thursday through Saturday are zeroed, keeping 2, 3 and 4.
            Assert.Equal(new decimal[] { 0, 2, 3, 4, 0, 0, 0 }, tasks[0].DayHours);
            // A file not named as a week gives null.
            Assert.Null(TaskManager.LoadReadonlyDateSpecificTasks(Path.Combine(folder, "notes.txt"), hfp));
        }

        [Fact]
        public void GetFilePaths_ListsSundayNamedWeeksThatOverlapTheRange_InDateOrder()
        {
            string folder = Data.NewFolder();
            Data.WriteWeek(folder, "2026-11-29", "A|||1 - - - - - -");
            Data.WriteWeek(folder, "2026-11-15", "A|||1 - - - - - -");
            Data.WriteWeek(folder, "2026-11-22", "A|||1 - - - - - -");
            // 2026-11-24 is a Tuesday, so this file is not taken as a week.
            File.WriteAllText(Path.Combine(folder, "2026-11-24.txt"), "not a Sunday");

            var all = Historian.GetFilePaths(folder, DateTime.MinValue, DateTime.MaxValue);
            Assert.Equal(new[] { "2026-11-15", "2026-11-22", "2026-11-29" }, all.Paths.Select(Path.GetFileNameWithoutExtension));

            // a week counts when any of its days is in the range, both ends included
            var some = Historian.GetFilePaths(folder, new DateTime(2026, 11, 21), new DateTime(2026, 11, 22));
            // 2026-11-21 is the Saturday of week 2026-11-15, so that week counts.
            Assert.Equal(new[] { "2026-11-15", "2026-11-22" }, some.Paths.Select(Path.GetFileNameWithoutExtension));

            // A missing folder gives null.
            Assert.Null(Historian.GetFilePaths(Path.Combine(folder, "missing"), DateTime.MinValue, DateTime.MaxValue));
        }

        [Fact]
        public void GetPotentialFilePaths_ListsEveryWeekFromTheFirstFile()
        {
            string folder = Data.NewFolder();
            Data.WriteWeek(folder, "2026-11-22", "A|||1 - - - - - -");
            Data.WriteWeek(folder, "2026-11-08", "A|||1 - - - - - -");

            var paths = Historian.GetPotentialFilePaths(folder, DateTime.MinValue, new DateTime(2026, 11, 29));

            // 2026-11-15 has no file but is still listed, filling the gap after the first file.
            Assert.Equal(new[] { "2026-11-08", "2026-11-15", "2026-11-22" }, paths.Select(Path.GetFileNameWithoutExtension));
        }
    }
}
