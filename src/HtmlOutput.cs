/*
 * Builds an HTML page for one week's timesheet, writes it to the path the week supplies, and can
 * later open that file in its default viewer. The constructor stores the app, week and task list
 * and writes the page at once. write emits a day-number header row, a grey totals row and then one
 * coloured row per task. Each row goes through writeWeekRow as a list of (cell kind, text) pairs.
 * Any exception while writing is shown in a message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace TimesheetSidekick
{
	public class HtmlOutput
	{
		private TimesheetSidekickApp _app;
		private TaskWeek _taskWeek;
		private List<Task> _tasks;

		public HtmlOutput(TimesheetSidekickApp app, TaskWeek taskWeek, List<Task> tasks)
		{
			_app = app;
			_taskWeek = taskWeek;
			_tasks = tasks;
			// The page is written during construction, so by the time Show is called the file
			// exists or an error has already been shown.
			write();
		}

		void handle(Exception ex)
		{
			MessageBox.Show(ex.Message, "Print to HTML");
		}

		void spit(string s)
		{
		}

		public void Show()
		{
			string htmlFilePath = _taskWeek.MakeHtmlFilePath();
			System.Diagnostics.Process.Start(htmlFilePath); // The file extension determines which application will be started.
		}

		void addCell(List<Tuple<CellType, string>> list, CellType ct, string s)
		{
			list.Add(new Tuple<CellType, string>(ct, s));
		}

		void write()
		{
			StreamWriter w = null;
			try
			{
				string htmlFilePath = _taskWeek.MakeHtmlFilePath();
				// The catch closes the writer if anything after this point throws.
				w = new StreamWriter(htmlFilePath);

				writeHtmlStart(w);

				w.WriteLine("<h2>Timesheet for " + _taskWeek.MakeFullTitleDescription() + "</h2>");
				w.WriteLine("<table>");
				var cells = new List<Tuple<CellType, string>>();
				// Four blank cells sit above the three description columns and the total column,
				// so the header has 4 + 7 = 11 cells, matching the 3 + 1 + 7 cells of every task
				// row.
				addCell(cells, CellType.Text, "");
				addCell(cells, CellType.Text, "");
				addCell(cells, CellType.Text, "");
				addCell(cells, CellType.Text, "");
				DateTime firstDayOfWeek = _taskWeek.FirstDayOfWeek;
				// Each header shows day-of-month over a fixed label; AddDays rolls over month
				// ends, so a week starting on the 30th of a 31-day month reads 30, 31, 1, 2, 3, 4,
				// 5.
				addCell(cells, CellType.Centered, firstDayOfWeek.AddDays(0).Day.ToString() + "<br>Sun");
				addCell(cells, CellType.Centered, firstDayOfWeek.AddDays(1).Day.ToString() + "<br>Mon");
				addCell(cells, CellType.Centered, firstDayOfWeek.AddDays(2).Day.ToString() + "<br>Tues");
				addCell(cells, CellType.Centered, firstDayOfWeek.AddDays(3).Day.ToString() + "<br>Wed");
				addCell(cells, CellType.Centered, firstDayOfWeek.AddDays(4).Day.ToString() + "<br>Thurs");
				addCell(cells, CellType.Centered, firstDayOfWeek.AddDays(5).Day.ToString() + "<br>Fri");
				addCell(cells, CellType.Centered, firstDayOfWeek.AddDays(6).Day.ToString() + "<br>Sat");
				writeWeekRow(w, cells, "");

				// The totals row has three blanks, then the grand total under the total column,
				// then the seven per-day sums.
				cells = new List<Tuple<CellType, string>>();
				addCell(cells, CellType.Text, "");
				addCell(cells, CellType.Text, "");
				addCell(cells, CellType.Text, "");

				decimal totalHours = 0;
				decimal dayHours0 = 0;
				decimal dayHours1 = 0;
				decimal dayHours2 = 0;
				decimal dayHours3 = 0;
				decimal dayHours4 = 0;
				decimal dayHours5 = 0;
				decimal dayHours6 = 0;

				foreach (Task cur in _tasks)
				{
					totalHours += cur.TotalHours;
					dayHours0 += cur.DayHours[0];
					dayHours1 += cur.DayHours[1];
					dayHours2 += cur.DayHours[2];
					dayHours3 += cur.DayHours[3];
					dayHours4 += cur.DayHours[4];
					dayHours5 += cur.DayHours[5];
					dayHours6 += cur.DayHours[6];
				}

				addCell(cells, CellType.GreyNumber, Utils.TimeString(totalHours));
				addCell(cells, CellType.GreyNumber, Utils.TimeString(dayHours0));
				addCell(cells, CellType.GreyNumber, Utils.TimeString(dayHours1));
				addCell(cells, CellType.GreyNumber, Utils.TimeString(dayHours2));
				addCell(cells, CellType.GreyNumber, Utils.TimeString(dayHours3));
				addCell(cells, CellType.GreyNumber, Utils.TimeString(dayHours4));
				addCell(cells, CellType.GreyNumber, Utils.TimeString(dayHours5));
				addCell(cells, CellType.GreyNumber, Utils.TimeString(dayHours6));
				writeWeekRow(w, cells, "");

				ColorManager cm = _app.MakeColorManager();

				// Starting at -1 makes the first non-empty Desc1 yield colour index 0. Rows whose
				// Desc1 is empty or repeats the previous one keep the same index, so a category
				// and its following rows share one colour.
				int taskCount = -1;
				string prevDesc = null;
				foreach (Task task in _tasks)
				{
					if (task.Desc1 != prevDesc && task.Desc1 != "")
					{
						prevDesc = task.Desc1;
						taskCount++;
					}

					Color c = cm.GetColor(taskCount);
					// Formats the colour as an HTML hex triplet, e.g. R=204, G=255, B=204 gives
					// "#CCFFCC".
					string hexBgColor = string.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);

					cells = new List<Tuple<CellType, string>>();
					// The user's text is encoded, so markup in it shows as typed.
					addCell(cells, CellType.Text, WebUtility.HtmlEncode(task.Desc1));
					addCell(cells, CellType.Text, WebUtility.HtmlEncode(task.Desc2));
					addCell(cells, CellType.Text, WebUtility.HtmlEncode(task.Desc3));
					addCell(cells, CellType.GreyNumber, Utils.TimeString(task.TotalHours));
					addCell(cells, CellType.Number, Utils.TimeString(task.DayHours[0]));
					addCell(cells, CellType.Number, Utils.TimeString(task.DayHours[1]));
					addCell(cells, CellType.Number, Utils.TimeString(task.DayHours[2]));
					addCell(cells, CellType.Number, Utils.TimeString(task.DayHours[3]));
					addCell(cells, CellType.Number, Utils.TimeString(task.DayHours[4]));
					addCell(cells, CellType.Number, Utils.TimeString(task.DayHours[5]));
					addCell(cells, CellType.Number, Utils.TimeString(task.DayHours[6]));
					// The total column stays grey while the description and day cells take the
					// category colour.
					writeWeekRow(w, cells, hexBgColor);
				}

				w.WriteLine("</table>");
				w.WriteLine("<h4>Created by <a href=\"http://timesheet-helper.example\">Timesheet Sidekick</a></h4>");
				writeHtmlEnd(w);
				w.Close();
			}
			catch (Exception ex)
			{
				// w is still null if building the path or opening the writer threw, so only an
				// opened writer is closed; a partly written file stays on disk.
				if (w != null)
				{
					w.Close();
				}
				handle(ex);
			}
		}

		enum CellType
		{
			Centered,
			GreyNumber,
			Number,
			Text,
		}

		/// <summary>
		/// Builds one table row, adding attributes by cell kind: Centered gets a fixed width,
		/// GreyNumber a grey background, and Number and Text the row's bgColor. The header and
		/// totals rows pass an empty bgColor. Text is written without encoding, so callers must
		/// encode user text. An empty or null value becomes a non-breaking space so the cell still
		/// renders with its border.
		/// </summary>
		void writeWeekRow(TextWriter w, List<Tuple<CellType, string>> cells, string bgColor)
		{
			w.WriteLine("<tr>");
			int count = cells.Count;
			foreach (var tuple in cells)
			{
				string cell = "<td";

				if (tuple.Item1 == CellType.Centered)
				{
					cell += " align='center'";
					cell += " width='30'";
				}

				if (tuple.Item1 == CellType.GreyNumber)
				{
					cell += " align='right'";
					cell += " bgcolor='#dddddd'";
				}

				if (tuple.Item1 == CellType.Number)
				{
					cell += " align='right'";
					cell += " bgcolor='" + bgColor + "'";
				}

				if (tuple.Item1 == CellType.Text)
				{
					cell += " bgcolor='" + bgColor + "'";
				}

				string s = tuple.Item2;
				if (string.IsNullOrEmpty(s))
				{
					s = "&nbsp;";
				}

				cell += ">" + s + "</td>";
				w.WriteLine(cell);
			}
			w.WriteLine("</tr>");
		}

		/// <summary>
		/// Opens html, head and body and writes the shared styles; it must be paired with
		/// writeHtmlEnd. The print rule asks WebKit browsers to keep background colours when
		/// printing.
		/// </summary>
		void writeHtmlStart(TextWriter w)
		{
			w.WriteLine("<html>");
			w.WriteLine("<head>");
			w.WriteLine("<style>");
			w.WriteLine("body, td { font-family: 'Arial'; font-size: 12px; }");
			w.WriteLine("");
			w.WriteLine("table { border-collapse: collapse; }");
			w.WriteLine("table, th, td { border: 1px solid black; }");
			w.WriteLine("th, td { padding: 4px; }");
			w.WriteLine("");
			w.WriteLine("@media print { body { -webkit-print-color-adjust: exact; } }");
			w.WriteLine("");
			w.WriteLine("");
			w.WriteLine(".higreen   { background-color: #ccffcc; font-weight: bold; }");
			w.WriteLine(".hipurple  { background-color: #ccccff; font-weight: bold; }");
			w.WriteLine(".hipink    { background-color: #ff99ff; font-weight: bold; }");
			w.WriteLine(".hiorange  { background-color: #ffcc66; font-weight: bold; }");
			w.WriteLine(".higrey    { background-color: #cccccc; }");
			w.WriteLine(".redtext   { color: red;  font-weight: bold; }");
			w.WriteLine(".bluetext  { color: blue; font-weight: bold; }");
			w.WriteLine("</style>");
			w.WriteLine("</head>");
			w.WriteLine("<body>");
		}

		void writeHtmlEnd(TextWriter w)
		{
			w.WriteLine("</body>");
			w.WriteLine("</html>");
		}
	}
}
