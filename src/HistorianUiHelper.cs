/*
 * Turns the WinForms controls that pick a time span for a timesheet history search into begin and
 * end dates, and saves and restores their state. The constructor receives every control from the
 * hosting form. InitFromSettings fills the text boxes and checks one radio button from a short
 * code, and RadioSettingString reads that code back, so both must use the same code table.
 * GetFilePathsForSearchOrDie reads the checked button and computes the span with TaskWeek and
 * DateTimeParser. It reports problems in message boxes, writes captions into the two "currently
 * showing" boxes, and passes the span to Historian.GetFilePaths; on failure it returns null rather
 * than throwing.
 */
using System;
using System.Windows.Forms;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace TimesheetSidekick
{
    // The Historian class tries hard to be a non UI-specific implementation of the historian functionality,
    // which are specific to WinForms.  This class supports that attempt by encapsulating the Historian UI.

    public class HistorianUiHelper
    {
        /// <summary>
        /// Passed to TaskWeek and to Historian.GetFilePaths; this class does nothing else with it.
        /// </summary>
        private TimesheetSidekickApp _app;
        RadioButton radioTimeAll;
        RadioButton radioTimeThisWeek;
        RadioButton radioTimeThisMonth;
        RadioButton radioTimeThisQuarter;
        RadioButton radioTimeThisYear;
        RadioButton radioTimeLastWeek;
        RadioButton radioTimeLastMonth;
        RadioButton radioTimeLastQuarter;
        RadioButton radioTimeLastYear;
        RadioButton radioTimeRecentWeeks;
        TextBox txtTimeMostRecentWeeks;
        CheckBox chkIncludeThisWeek;
        RadioButton radioTimeMonthYear;
        TextBox txtTimeMonthYear;
        RadioButton radioTimeLimit;
        TextBox txtTimeStart;
        TextBox txtTimeEnd;
        TextBox txtCurrentlyShowing1;
        TextBox txtCurrentlyShowing2;

        /// <summary>
        /// Used to build the multi-line message box text and the two-line caption in
        /// txtCurrentlyShowing2.
        /// </summary>
        private string nl = Environment.NewLine;

        /// <summary>
        /// Stores references to the form's own controls, so every read and write below acts
        /// directly on what the user sees.
        /// </summary>
        public HistorianUiHelper(TimesheetSidekickApp app, RadioButton aradioTimeAll, RadioButton aradioTimeThisWeek, RadioButton aradioTimeThisMonth, RadioButton aradioTimeThisQuarter, RadioButton aradioTimeThisYear, RadioButton aradioTimeLastWeek, RadioButton aradioTimeLastMonth, RadioButton aradioTimeLastQuarter, RadioButton aradioTimeLastYear, RadioButton aradioTimeRecentWeeks, TextBox atxtTimeMostRecentWeeks, CheckBox achkIncludeThisWeek, RadioButton aradioTimeMonthYear, TextBox atxtTimeMonthYear, RadioButton aradioTimeLimit, TextBox atxtTimeStart, TextBox atxtTimeEnd, TextBox atxtCurrentlyShowing1, TextBox atxtCurrentlyShowing2)
        {
            _app = app;
            this.radioTimeAll = aradioTimeAll;
            this.radioTimeThisWeek = aradioTimeThisWeek;
            this.radioTimeThisMonth = aradioTimeThisMonth;
            this.radioTimeThisQuarter = aradioTimeThisQuarter;
            this.radioTimeThisYear = aradioTimeThisYear;
            this.radioTimeLastWeek = aradioTimeLastWeek;
            this.radioTimeLastMonth = aradioTimeLastMonth;
            this.radioTimeLastQuarter = aradioTimeLastQuarter;
            this.radioTimeLastYear = aradioTimeLastYear;
            this.radioTimeRecentWeeks = aradioTimeRecentWeeks;
            this.txtTimeMostRecentWeeks = atxtTimeMostRecentWeeks;
            this.chkIncludeThisWeek = achkIncludeThisWeek;
            this.radioTimeMonthYear = aradioTimeMonthYear;
            this.txtTimeMonthYear = atxtTimeMonthYear;
            this.radioTimeLimit = aradioTimeLimit;
            this.txtTimeStart = atxtTimeStart;
            this.txtTimeEnd = atxtTimeEnd;
            this.txtCurrentlyShowing1 = atxtCurrentlyShowing1;
            this.txtCurrentlyShowing2 = atxtCurrentlyShowing2;
        }

        /// <summary>
        /// Text boxes are filled before the radio button is checked. An unrecognised or null
        /// radioString reaches the default branch, which selects "all".
        /// </summary>
        public void InitFromSettings(string radioString, int weeks, bool includeThisWeek, string mqy, string rangeStart, string rangeEnd)
        {
            // Written as plain integer text, which NumberOfWeeks and the recent-weeks branch of
            // GetFilePathsForSearchOrDie parse back.
            txtTimeMostRecentWeeks.Text = weeks.ToString();
            chkIncludeThisWeek.Checked = includeThisWeek;
            txtTimeMonthYear.Text = mqy;
            txtTimeStart.Text = rangeStart;
            txtTimeEnd.Text = rangeEnd;

            switch (radioString)
            {
                case "all":
                    radioTimeAll.Checked = true;
                    break;
                case "tw":
                    radioTimeThisWeek.Checked = true;
                    break;
                case "tm":
                    radioTimeThisMonth.Checked = true;
                    break;
                case "tq":
                    radioTimeThisQuarter.Checked = true;
                    break;
                case "ty":
                    radioTimeThisYear.Checked = true;
                    break;
                case "lw":
                    radioTimeLastWeek.Checked = true;
                    break;
                case "lm":
                    radioTimeLastMonth.Checked = true;
                    break;
                case "lq":
                    radioTimeLastQuarter.Checked = true;
                    break;
                case "ly":
                    radioTimeLastYear.Checked = true;
                    break;
                case "mrw":
                    radioTimeRecentWeeks.Checked = true;
                    break;
                case "mqy":
                    radioTimeMonthYear.Checked = true;
                    break;
                case "rng":
                    radioTimeLimit.Checked = true;
                    break;
                default:
                    radioTimeAll.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Checks the buttons in a fixed order and returns the first checked one's code. The codes
        /// mirror InitFromSettings, so saving and reloading round-trips. If no button is checked it
        /// returns "error", which InitFromSettings would map back to "all".
        /// </summary>
        public string RadioSettingString()
        {
            if (radioTimeAll.Checked)
                return "all";
            if (radioTimeThisWeek.Checked)
                return "tw";
            if (radioTimeThisMonth.Checked)
                return "tm";
            if (radioTimeThisQuarter.Checked)
                return "tq";
            if (radioTimeThisYear.Checked)
                return "ty";
            if (radioTimeLastWeek.Checked)
                return "lw";
            if (radioTimeLastMonth.Checked)
                return "lm";
            if (radioTimeLastQuarter.Checked)
                return "lq";
            if (radioTimeLastYear.Checked)
                return "ly";
            if (radioTimeRecentWeeks.Checked)
                return "mrw";
            if (radioTimeMonthYear.Checked)
                return "mqy";
            if (radioTimeLimit.Checked)
                return "rng";

            return "error";
        }

        /// <summary>
        /// If the text does not parse, theDefault is returned.
        /// </summary>
        public int NumberOfWeeks(int theDefault)
        {
            int result;
            // TryParse sets result to 0 on failure, but the default then replaces it. For example,
            // "abc" with a default of 4 gives 4, while "-3" gives -3 because no range is checked.
            if (!int.TryParse(txtTimeMostRecentWeeks.Text, out result))
                result = theDefault;
            return result;
        }

        /// <summary>
        /// Returns the parser's success flag. On failure it displays the message text the parser
        /// handed back through its ref argument, so callers can simply return null.
        /// </summary>
        public bool TryParseOrLeaveAloneOptionMMandDDwithUi(string s, ref DateTime dt)
        {
            string messageBoxCrap = null;
            var success = DateTimeParser.TryParseOrLeaveAloneOptionalMMandDD(s, ref dt, ref messageBoxCrap);
            if (!success)
                MessageBox.Show(messageBoxCrap);
            return success;
        }

        /// <summary>
        /// Shown when the month/quarter/year text cannot be normalised; GetFilePathsForSearchOrDie
        /// then returns null.
        /// </summary>
        public void ShowMonthQuarterYearInstructionsMessageBox()
        {
            MessageBox.Show(
                    "Enter some reasonable indication of a year, quarter, or month." + nl +
                    "Use a dash or space to separate items." + nl +
                    nl +
                    "When the year is not given, the current year is assumed." + nl +
                    nl +
                    "Examples:" + nl +
                    "   2018" + nl +
                    "   2018-08" + nl +
                    "   2018-August" + nl +
                    "   2018 Au" + nl +
                    "   08" + nl +
                    "   Aug" + nl +
                    "   2018-Q3" + nl +
                    "   2018 Q3" + nl +
                    "   Q3 2018" + nl +
                    "   Q3" + nl
                    , "Month/Quarter/Year Entry"
                    );
        }

        /// <summary>
        /// Returns 0 or more Paths
        /// </summary>
        public HistoricalFilePaths GetFilePathsForSearchOrDie()
        {
            // Any exception from TaskWeek, the parser or Historian ends up in the catch below,
            // which shows an error box and returns null.
            try
            {
                DateTime now = DateTime.Now;
                // Every relative span below comes from this single moment, so all the week, month
                // and quarter boundaries agree with each other.
                TaskWeek week = new TaskWeek(now, _app);

                // MinValue and MaxValue mean open-ended. MyDateString shows them as an empty
                // string and "now". The "this week/month/quarter/year" options set only begin, so
                // their end stays MaxValue.
                DateTime begin = DateTime.MinValue;
                DateTime end = DateTime.MaxValue;
                string stamp = null;

                #region gather begin and end depending on which radio button is selected

                // Each block is a separate if, not else-if. If more than one button were checked,
                // the later block's begin, end and stamp would win.
                if (radioTimeAll.Checked)
                {
                    stamp = "All Timesheets";
                }
                if (radioTimeThisWeek.Checked)
                {
                    begin = week.Get_ThisWeek_FirstDay();
                    stamp = "This Week";
                }
                if (radioTimeThisMonth.Checked)
                {
                    begin = week.Get_ThisMonth_FirstDay();
                    stamp = "This Month";
                }
                if (radioTimeThisQuarter.Checked)
                {
                    begin = week.Get_ThisQuarter_FirstDay();
                    stamp = "This Quarter";
                }
                if (radioTimeThisYear.Checked)
                {
                    begin = week.Get_ThisYear_FirstDay();
                    stamp = "This Year";
                }
                if (radioTimeLastWeek.Checked)
                {
                    begin = week.Get_LastWeek_FirstDay();
                    end = week.Get_LastWeek_LastDay();
                    stamp = "Last Week";
                }
                if (radioTimeLastMonth.Checked)
                {
                    begin = week.Get_LastMonth_FirstDay();
                    end = week.Get_LastMonth_LastDay();
                    stamp = "Last Month";
                }
                if (radioTimeLastQuarter.Checked)
                {
                    begin = week.Get_LastQuarter_FirstDay();
                    end = week.Get_LastQuarter_LastDay();
                    stamp = "Last Quarter";
                }
                if (radioTimeLastYear.Checked)
                {
                    begin = week.Get_LastYear_FirstDay();
                    end = week.Get_LastYear_LastDay();
                    stamp = "Last Year";
                }
                if (radioTimeRecentWeeks.Checked)
                {
                    int count = 0;
                    // A non-numeric entry shows a prompt and returns null. Nothing here checks
                    // whether the number is zero or negative.
                    var success = int.TryParse(txtTimeMostRecentWeeks.Text, out count);
                    if (!success)
                    {
                        MessageBox.Show("Enter a number of weeks.");
                        return null;
                    }
                    var includeThisWeek = chkIncludeThisWeek.Checked;

                    // For example:
                    // Today is 3/15, a tuesday.
                    // The most recent 2 weeks starts on 3/2 (Monday)
                    // If we don't include this week, it ends on 3/8 (Sunday)
                    // If we include this week, it ends now (3/15).

                    var weeksToGo = count;
                    // The partial current week counts as one of the requested weeks. So count 2
                    // with the box checked asks for 1 week before now, and unchecked asks for 2.
                    if (includeThisWeek)
                        weeksToGo--;

                    begin = week.Get_X_WeeksBeforeNow(weeksToGo);
                    // With the current week included, end stays MaxValue and the caption reads
                    // "now".
                    if (!includeThisWeek)
                        end = week.Get_LastWeek_LastDay();

                    // For example, count 2 gives the caption "2 Most Recent Weeks".
                    stamp = count + " Most Recent Weeks";
                }
                if (radioTimeMonthYear.Checked)
                {
                    string mqy = txtTimeMonthYear.Text;

                    bool forYearCheck = false;
                    bool forQuarterCheck = false;

                    // Returns a "yyyy-MM" string, or null when the text is not understood. The ref
                    // flags report whether the input named a whole year or a quarter, which
                    // decides the end date below.
                    string yyyy_dash_mm = DateTimeParser.TryToNormalize_YQM_As_YYYY_dash_MM(mqy, ref forYearCheck, ref forQuarterCheck);
                    if (yyyy_dash_mm == null)
                    {
                        ShowMonthQuarterYearInstructionsMessageBox();
                        return null;
                    }

                    // Appending "-01" pins begin to the first day of that month.
                    string mmddComboIsOptional = yyyy_dash_mm + "-01";
                    var success = TryParseOrLeaveAloneOptionMMandDDwithUi(mmddComboIsOptional, ref begin);
                    if (!success)
                        return null; // displayed a suitable message

                    // End dates depend on the period and are its last day. For 2018-Q3, begin is
                    // 2018-07-01 and end is 2018-09-30; August ends on 2018-08-31, and a year on
                    // December 31st.
                    end = begin.AddMonths(1).AddDays(-1);
                    // The month-long end is the default. The quarter and year checks override it
                    // in that order, so if both flags were set the year-long end would win.
                    if (forQuarterCheck)
                        end = begin.AddMonths(3).AddDays(-1);
                    if (forYearCheck)
                        end = begin.AddYears(1).AddDays(-1);

                    // The caption is the user's raw text, not the normalised form.
                    stamp = mqy;
                }

                if (radioTimeLimit.Checked)
                {
                    // The start is parsed first. A bad start returns before the end box is read,
                    // so only one message appears.
                    var success = TryParseOrLeaveAloneOptionMMandDDwithUi(txtTimeStart.Text, ref begin);
                    if (!success)
                        return null; // displayed a suitable message

                    success = TryParseOrLeaveAloneOptionMMandDDwithUi(txtTimeEnd.Text, ref end);
                    if (!success)
                        return null; // displayed a suitable message

                    stamp = "Range";
                }

                // This applies to every option. Equal dates pass, because only comp > 0 is
                // rejected; for example, start 2018-05-01 with end 2018-04-30 is refused.
                var comp = begin.CompareTo(end);
                if (comp > 0)
                {
                    MessageBox.Show("Start date must be before end date.");
                    return null;
                }

                #endregion

                // The captions are updated before the search runs, so they show the span even if
                // Historian returns nothing.
                txtCurrentlyShowing1.Text = stamp;

                // The newline after begin is added only when begin is non-empty. Begin 2018-07-01
                // and end 2018-09-30 give "July 1, 2018", "to", "September 30, 2018" on three
                // lines; "all" gives "to" and "now" on two lines.
                stamp = MyDateString(begin);
                if (stamp.Length > 0)
                    stamp += nl;
                stamp = stamp + "to" + nl + MyDateString(end);

                txtCurrentlyShowing2.Text = stamp;

                return Historian.GetFilePaths(_app, begin, end);
            }
            catch (Exception e)
            {
                // The exception's message is appended after a blank line so the user sees the
                // cause.
                MessageBox.Show("Error determining search limit." + nl + nl + e.Message, "Search Limit", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Maps the two sentinel dates to "" and "now". Any other date becomes "Month D, YYYY" with
        /// English month names regardless of culture, no zero padding, and the time of day dropped.
        /// </summary>
        private string MyDateString(DateTime dt)
        {
            if (dt == DateTime.MinValue)
                return "";
            if (dt == DateTime.MaxValue)
                return "now";

            string month = "";
            if (dt.Month == 1)
                month = "January";
            if (dt.Month == 2)
                month = "February";
            if (dt.Month == 3)
                month = "March";
            if (dt.Month == 4)
                month = "April";
            if (dt.Month == 5)
                month = "May";
            if (dt.Month == 6)
                month = "June";
            if (dt.Month == 7)
                month = "July";
            if (dt.Month == 8)
                month = "August";
            if (dt.Month == 9)
                month = "September";
            if (dt.Month == 10)
                month = "October";
            if (dt.Month == 11)
                month = "November";
            if (dt.Month == 12)
                month = "December";

            // Cannot use single large string, because results differ between framework 3.51 and 4.0
            string x = month + " " + dt.Day + ", " + dt.Year;

            return x;
        }
    }
}
