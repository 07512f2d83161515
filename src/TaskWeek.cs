using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace TimesheetSidekick
{
    /// <summary>
    /// The Sunday-to-Saturday week that holds a given day, stored as yyyy-MM-dd.txt named for its
    /// Sunday in the given folder, or in the app's current data folder when none is given. The
    /// period helpers count from the day the week was made from, and return dates at midnight.
    /// </summary>
    public class TaskWeek
    {
        TimesheetSidekickApp _app;
        DateTime _day;
        string _folder;

        public TaskWeek(DateTime anyDayInTheWeek, TimesheetSidekickApp app, string folder = null)
        {
            _day = anyDayInTheWeek.Date;
            _app = app;
            _folder = folder;
        }

        public DateTime FirstDayOfWeek
        {
            get { return Historian.DateTimeForStartDayOfSheetFor(_day); }
        }

        public string MakeDataFilePath()
        {
            return Historian.MakeDataFilePath(_folder ?? _app.TheCurrentDataFolder, FirstDayOfWeek);
        }

        public string MakeHtmlFilePath()
        {
            return Path.ChangeExtension(MakeDataFilePath(), ".htm");
        }

        public bool DataFileExists()
        {
            return File.Exists(MakeDataFilePath());
        }

        public bool IsTheCurrentWeek()
        {
            return FirstDayOfWeek == Historian.DateTimeForStartDayOfSheetFor(DateTime.Now.Date);
        }

        public DateTime FirstDayOfNextWeek()
        {
            return FirstDayOfWeek.AddDays(7);
        }

        public TaskWeek CreateForPreviousWeek()
        {
            return new TaskWeek(FirstDayOfWeek.AddDays(-7), _app, _folder);
        }

        /// <summary>
        /// "December 2026", or both months where the week spans two, e.g. "November - December
        /// 2026" or "December 2026 - January 2027".
        /// </summary>
        public string MakeMonthYearDescription()
        {
            DateTime first = FirstDayOfWeek;
            DateTime last = first.AddDays(6);
            if (first.Month == last.Month)
            {
                return last.ToString("MMMM yyyy", CultureInfo.InvariantCulture);
            }
            if (first.Year == last.Year)
            {
                return first.ToString("MMMM", CultureInfo.InvariantCulture) + " - " + last.ToString("MMMM yyyy", CultureInfo.InvariantCulture);
            }
            return first.ToString("MMMM yyyy", CultureInfo.InvariantCulture) + " - " + last.ToString("MMMM yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// e.g. "the Week of Sunday, December 6, 2026 to Saturday, December 12, 2026"
        /// </summary>
        public string MakeFullTitleDescription()
        {
            string format = "dddd, MMMM d, yyyy";
            return "the Week of " + FirstDayOfWeek.ToString(format, CultureInfo.InvariantCulture) +
                " to " + FirstDayOfWeek.AddDays(6).ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A new week starts with the previous week's tasks, hours cleared, or with the new
        /// timesheet's empty tasks when the previous week has no file. An existing file is left as
        /// it is.
        /// </summary>
        public void CreateFileIfItDoesNotExist()
        {
            TaskWeek previous = CreateForPreviousWeek();
            if (previous.DataFileExists())
            {
                CreateFileIfItDoesNotExist(previous);
            }
            else
            {
                createFileIfItDoesNotExist(TaskManager.MakeNewTimesheetWithEmptyTasks());
            }
        }

        public void CreateFileIfItDoesNotExist(TaskWeek tasksToBeginWith)
        {
            List<Task> tasks = TaskManager.LoadTasks(tasksToBeginWith.MakeDataFilePath());
            TaskManager.ClearTimes(tasks);
            createFileIfItDoesNotExist(tasks);
        }

        private void createFileIfItDoesNotExist(List<Task> tasks)
        {
            if (!DataFileExists())
            {
                TaskManager.SaveTasks(MakeDataFilePath(), tasks);
            }
        }

        #region periods...
        public DateTime Get_ThisWeek_FirstDay()
        {
            return FirstDayOfWeek;
        }

        public DateTime Get_ThisMonth_FirstDay()
        {
            return new DateTime(_day.Year, _day.Month, 1);
        }

        public DateTime Get_ThisQuarter_FirstDay()
        {
            return new DateTime(_day.Year, (_day.Month - 1) / 3 * 3 + 1, 1);
        }

        public DateTime Get_ThisYear_FirstDay()
        {
            return new DateTime(_day.Year, 1, 1);
        }

        public DateTime Get_LastWeek_FirstDay()
        {
            return FirstDayOfWeek.AddDays(-7);
        }

        public DateTime Get_LastWeek_LastDay()
        {
            return FirstDayOfWeek.AddDays(-1);
        }

        public DateTime Get_LastMonth_FirstDay()
        {
            return Get_ThisMonth_FirstDay().AddMonths(-1);
        }

        public DateTime Get_LastMonth_LastDay()
        {
            return Get_ThisMonth_FirstDay().AddDays(-1);
        }

        public DateTime Get_LastQuarter_FirstDay()
        {
            return Get_ThisQuarter_FirstDay().AddMonths(-3);
        }

        public DateTime Get_LastQuarter_LastDay()
        {
            return Get_ThisQuarter_FirstDay().AddDays(-1);
        }

        public DateTime Get_LastYear_FirstDay()
        {
            return Get_ThisYear_FirstDay().AddYears(-1);
        }

        public DateTime Get_LastYear_LastDay()
        {
            return Get_ThisYear_FirstDay().AddDays(-1);
        }

        /// <summary>
        /// The Sunday that many weeks before this week's Sunday; 0 gives this week's Sunday.
        /// </summary>
        public DateTime Get_X_WeeksBeforeNow(int weeks)
        {
            return FirstDayOfWeek.AddDays(-7 * weeks);
        }
        #endregion periods...
    }
}
