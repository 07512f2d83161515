/*
 * Maps weekly timesheet files, each named for its Sunday start as yyyy-MM-dd.txt, onto date
 * ranges. GetFilePaths lists the existing files whose week overlaps a range. GetPotentialFilePaths
 * lists one path per week whether or not the file exists. Both return null on any exception, and
 * HistoricalFilePaths carries the found paths together with the requested range.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TimesheetSidekick
{
    public class HistoricalFilePaths
    {
        public List<string> Paths { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public static class Historian
    {
        public static DateTime? GetFirstDayOfTimesheet(string path)
        {
            string filenameWithoutExtension = Path.GetFileNameWithoutExtension(path);
            DateTime dt;
            // A name that does not parse, or that parses to a day other than Sunday, gives null.
            if (DateTime.TryParse(filenameWithoutExtension, out dt))
            {
                if (dt.DayOfWeek == DayOfWeek.Sunday)
                    return dt;
            }
            return null;
        }
           
        public static DateTime DateTimeForStartDayOfSheetFor(DateTime dt)
        {
            // Steps back one day at a time, so a Sunday is returned unchanged and the time of day
            // is kept.
            while (dt.DayOfWeek != DayOfWeek.Sunday)
            {
                dt = dt.AddDays(-1);
            }
            return dt;
        }



        public static HistoricalFilePaths GetFilePaths(TimesheetSidekickApp app, DateTime dtStart, DateTime dtEnd)
        {
            string folder =  app.TheCurrentDataFolder; 
            return GetFilePaths(folder, dtStart, dtEnd);
        }



        public static HistoricalFilePaths GetFilePaths(string folder, DateTime dtStart, DateTime dtEnd)
        {
            try
            {
                // Finds candidate names by wildcard; names that match but are not valid Sunday
                // dates are dropped by GetFirstDayOfTimesheet.
                string filePathFilter = "????-??-??";
                string[] fileArray = Directory.GetFiles(folder, filePathFilter + ".txt");
                // Sorted by name, so by date: not every file system lists them in that order.
                Array.Sort(fileArray);
                List<string> retFileArray = new List<string>();
                foreach (string file in fileArray)
                {
                    DateTime? dtFirst = GetFirstDayOfTimesheet(file);
                    if (dtFirst != null)
                    {
                        DateTime dtLast = ((DateTime)dtFirst).AddDays(6);
                        int ix = dtLast.CompareTo(dtStart);
                        int ix2 = ((DateTime)dtFirst).CompareTo(dtEnd);
                        // Keeps a week when its last day (first + 6) is on or after dtStart and
                        // its Sunday is on or before dtEnd, so a range starting on the week's
                        // Saturday still includes that week.
                        if ((ix > -1) && (ix2 < 1))
                        {
                            retFileArray.Add(file);
                        }
                    }
                }
                return new HistoricalFilePaths()
                {
                    Paths = retFileArray,
                    Start = dtStart,
                    End = dtEnd,
                };

            }
            catch
            {
                // Any failure, such as a missing folder, gives null rather than an empty list, so
                // callers must check for it.
                return null;
            }
        }



        /// <summary>
        /// Lists one path per week whether or not the file exists. A MinValue start takes the first
        /// Sunday-named file by name, or else the current week's Sunday. A
        /// MaxValue end means now.
        /// </summary>
        public static List<string> GetPotentialFilePaths(string folder, DateTime dtStart, DateTime dtEnd)
        {
            try
            {
                // The earliest Sunday file by sorted name becomes the start.
                if (dtStart == DateTime.MinValue)
                {
                    string filePathFilter = "????-??-??";
                    string[] fileArray = Directory.GetFiles(folder, filePathFilter + ".txt");
                    Array.Sort(fileArray);
                    foreach (string file in fileArray)
                    {
                        DateTime? dt = GetFirstDayOfTimesheet(file);
                        if (dt != null)
                        {
                            dtStart = ((DateTime)dt);
                            break;
                        }
                    }
                }

                if (dtEnd == DateTime.MaxValue)
                {
                    dtEnd = DateTime.Now;
                }

                List<string> paths = new List<string>();

                if (dtStart == DateTime.MinValue)
                    dtStart = Historian.DateTimeForStartDayOfSheetFor(DateTime.Today);
                // Each step adds 7 days, and a week that begins exactly at dtEnd is left out: with
                // an end 10 days after a Sunday start, it gives two paths.
                while (dtStart < dtEnd)
                {
                    paths.Add(MakeDataFilePath(folder, dtStart));
                    dtStart = dtStart.AddDays(7);
                }
                return paths;
            }
            catch
            {
                return null;
            }
        }


        public static string MakeDataFilePath(string folder, DateTime dt)
        {
            // This name format matches the wildcard used when listing files.
            string filename = dt.ToString("yyyy-MM-dd") + ".txt";
            return Path.Combine(folder, filename);
        }

    }
}
