/*
 * Loads and saves a week's tasks as tab-separated lines with spreadsheet sum formulas, and
 * provides helpers over task lists. LoadTasks drops the header and totals lines that SaveTasks
 * adds. It passes each line's category on to the next Task, so rows without one inherit it.
 * LoadReadonlyDateSpecificTasks builds on LoadTasks and zeroes days outside a date range. The
 * remaining methods create a starter sheet, compare, search and clear task lists.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TimesheetSidekick
{
	public static class TaskManager
	{
		public static List<Task> LoadTasks(string filePath)
		{
			// Each Task receives the previous task's category and reports its own implied or
			// explicit one for the next line. A missing file yields an empty list.
			string implicitCategory = "";
			List<Task> tasks = new List<Task>();
			List<string> lines = slurpUpFileIntoLines(filePath);
			foreach (var line in lines)
			{
				// The header and footer lines written by SaveTasks are skipped here: the header
				// starts with three empty cells and TOTALS, the footer with TOTALS and three tabs.
				if (line.StartsWith("\t\t\tTOTALS") == false && line.StartsWith("TOTALS\t\t\t") == false)
				{
					Task t = new Task(line, implicitCategory);
					implicitCategory = t.ImpliedOrExplicitCategory;
					tasks.Add(t);
				}
			}
			return tasks;
		}

		public static List<Task> LoadReadonlyDateSpecificTasks(string filePath, HistoricalFilePaths hfp)
		{
			List<Task> tasks = LoadTasks(filePath);
			// When the week's first day can't be found, null is returned even though the tasks
			// were already loaded.
			DateTime? firstDayOfTimesheetM = Historian.GetFirstDayOfTimesheet(filePath);

			if (firstDayOfTimesheetM == null)
			{
				return null;
			}

			DateTime firstDayOfTimesheet = firstDayOfTimesheetM.Value;
			DateTime lastDayOfTimesheet = firstDayOfTimesheet.AddDays(6);

			// Compare dates: firstDayOfTimesheet, lastDayOfTimesheet and hfp.Start, hfp.End.

			bool discountSomeTimeFromThisTimesheet = false; // IE, all days are not included.

			// Whole DateTime values are compared, including time of day. For a week starting on
			// the 1st and hfp.Start on the 3rd, compareFirst is negative, so some days are
			// cleared.
			int compareFirst = firstDayOfTimesheet.CompareTo(hfp.Start);
			int compareLast = lastDayOfTimesheet.CompareTo(hfp.End);

			if (compareFirst < 0)
			{
				discountSomeTimeFromThisTimesheet = true;
			}

			if (compareLast > 0)
			{
				discountSomeTimeFromThisTimesheet = true;
			}

			// Zero out some hours.
			if (discountSomeTimeFromThisTimesheet)
			{
				// A day is flagged when it falls before hfp.Start or after hfp.End. For a week of
				// the 1st–7th and a range of the 3rd–10th, indices 0 and 1 are cleared for every
				// task.
				for (int reportDayIndex = 0; reportDayIndex < 7; reportDayIndex++)
				{
					bool reportThisDayOfWeek = false;
					DateTime reportDay = firstDayOfTimesheet.AddDays(reportDayIndex);
					int lastCompareReportDay = reportDay.CompareTo(hfp.Start);
					if (lastCompareReportDay < 0)
					{
						reportThisDayOfWeek = true;
					}

					lastCompareReportDay = reportDay.CompareTo(hfp.End);

					if (lastCompareReportDay > 0)
					{
						reportThisDayOfWeek = true;
					}

					if (reportThisDayOfWeek)
					{
						foreach (var t in tasks)
						{
							t.DayHours[reportDayIndex] = 0;
						}
					}
				}
			}

			return tasks;
		}

		public static List<Task> MakeNewTimesheetWithEmptyTasks()
		{
			List<Task> tasks = new List<Task>();
			string defaultText = "First Category";
			// A new sheet has ten rows: one task built with "First Category" for both arguments,
			// then nine blank ones.
			tasks.Add(new Task(defaultText, defaultText));
			for (int i = 0; i < 9; i++)
			{
				tasks.Add(new Task());
			}
			return tasks;
		}

		/// <summary>
		/// Compares position by position, so the same tasks in a different order count as
		/// different; two empty lists are equal.
		/// </summary>
		public static bool AreTasksDifferent(List<Task> list1, List<Task> list2) // These 2 must be sorted the same.
		{
			if (list1.Count != list2.Count)
			{
				return true;
			}

			int i = 0;
			foreach (Task t in list1)
			{
				Task u = list2[i];
				if (t.IsDifferent(u))
				{
					return true;
				}
				i++;
			}
			return false;
		}

		public static List<Task> TasksContainingText(List<Task> tasks, string text, bool withTimeRecorded, bool caseSensitive)
		{
			var mint = new List<Task>();
			foreach (Task t in tasks)
			{
				if (t.ContainsText(text, caseSensitive))
				{
					// With withTimeRecorded set, matching tasks whose total is zero are left out.
					if (withTimeRecorded && t.TotalHours == 0)
					{
						// Skip all tasks with time = 0
					}
					else
					{
						mint.Add(t);
					}
				}
			}
			return mint;
		}

		public static void SaveTasks(string filePath, List<Task> tasks)
		{
			List<string> lines = new List<string>();

			lines.Add("" + '\t' + '\t' + '\t' + "TOTALS" + '\t' + "Sunday" + '\t' + "Monday" + '\t' + "Tuesday" + '\t' + "Wednesday" + '\t' + "Thursday" + '\t' + "Friday" + '\t' + "Saturday");
			// Row 1 is the header, so the first task is row 2 and its formula is @sum(e2:k2),
			// which sums columns E–K, the seven days.
			int excelLine = 2;
			foreach (Task t in tasks)
			{
				string line = "" + t.Desc1 + '\t' + t.Desc2 + '\t' + t.Desc3 + '\t';
				line += '@' + "sum(e" + excelLine + ":k" + excelLine + ")" + '\t';
				for (int i = 0; i < 7; i++)
				{
					// The "#.#" format writes 0 as an empty cell, 8 as "8" and 7.5 as "7.5"; every
					// task line ends with a trailing tab.
					line += t.DayHours[i].ToString("#.#") + '\t';
				}
				lines.Add(line);
				excelLine++;
			}
			{
				// The line count equals the last task's row number, since the header is row 1.
				// With ten tasks there are 11 lines, giving @sum(d2:d11) for the total column.
				int latestExcelLine = lines.Count;
				lines.Add("TOTALS" + '\t' + '\t' + '\t' + '@' + "sum(d2:d" + latestExcelLine + ")" + '\t' +
					'@' + "sum(e2:e" + latestExcelLine + ")" + '\t' +
					'@' + "sum(f2:f" + latestExcelLine + ")" + '\t' +
					'@' + "sum(g2:g" + latestExcelLine + ")" + '\t' +
					'@' + "sum(h2:h" + latestExcelLine + ")" + '\t' +
					'@' + "sum(i2:i" + latestExcelLine + ")" + '\t' +
					'@' + "sum(j2:j" + latestExcelLine + ")" + '\t' +
					'@' + "sum(k2:k" + latestExcelLine + ")");
				writeLinesToFile(filePath, lines);
			}
		}

		public static void ClearTimes(List<Task> tasks)
		{
			foreach (Task t in tasks)
			{
				for (int i = 0; i < 7; i++)
				{
					t.DayHours[i] = 0;
				}
			}
		}

		/// <summary>
		/// A missing file returns an empty list. The read share lets the file be read while another
		/// process has it open for writing.
		/// </summary>
		static List<string> slurpUpFileIntoLines(string filepath) // No error detection.
		{
			List<string> mint = new List<string>();
			if (File.Exists(filepath))
			{
				using (Stream stream = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					using (StreamReader sr = new StreamReader(stream))
					{
						while (sr.EndOfStream == false)
						{
							string line = sr.ReadLine();
							mint.Add(line);
						}
						sr.Close();
					}
				}
			}
			return mint;
		}

		/// <summary>
		/// Replaces any existing file; exceptions propagate to the caller.
		/// </summary>
		static void writeLinesToFile(string filepath, List<string> lines) // If problems, just blow up.
		{
			// The file is overwritten.
			using (StreamWriter sw = new StreamWriter(filepath))
			{
				foreach (var line in lines)
				{
					sw.WriteLine(line);
				}
				sw.Close();
			}
		}
	}
}
