/*
 * Searches past weekly timesheet files for one term, or for several terms entered one per line,
 * and lists the matching tasks in a read-only grid. The constructor restores the previous inputs
 * from the application settings, and FormClosed writes them back. A search first reshapes the grid
 * with beforeNewSearch, then gets the files to scan from Historian for the chosen date range. It
 * loads each file's tasks through TaskManager, filters them, and adds rows with "open" links and
 * hour totals. Clicking a link reads the week name from that row and passes it, with the current
 * terms and options, to the app's viewer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO;

namespace TimesheetSidekick
{
    public partial class FormSearch : Form
    {
        TimesheetSidekickApp _app;
        public FormSearch(TimesheetSidekickApp app)
        {
            _app = app;
            
            InitializeComponent();

            // Each option pair is toggled so the CheckedChanged handlers run once. The designer
            // sets Checked before it attaches those handlers, so without this the Enabled state of
            // the text boxes would not match the selected option.
            radioMulti.Checked = true;

            radioSingle.Checked = true;
            txtSearchTextSingle.Text = "Vacation";

            txtSearchTextMulti.Text = "Memphis" + Environment.NewLine + "Lumberton";

            txtTimeStart.Text = "2018";

            chkCaseSensitive.Checked = true;

            radioTimeLimit.Checked = true;
            radioTimeAll.Checked = true;

            var s = TimesheetSidekick.Properties.Settings.Default;

            // When the saved flag is true, radioSingle stays checked from the toggle above. Only
            // the false case needs an explicit switch.
            if (!s._SearchRadioSingle)
            {
                radioMulti.Checked = true;
            }

            txtSearchTextSingle.Text = s._SearchSingleTerm;
            txtSearchTextMulti.Text = s._SearchMultiTerms;

            if (s._SearchRadioLimit)
            {
                radioTimeLimit.Checked = true;
            }
            txtTimeStart.Text = s._SearchLimitStart;
            txtTimeEnd.Text = s._SearchLimitEnd;

            chkWithTimesRecorded.Checked = s._SearchCheckTime;
            chkCaseSensitive.Checked = s._SearchCheckCase;
        }

        /// <summary>
        /// Copies the current inputs into the shared settings object, so the next FormSearch
        /// constructor restores them.
        /// </summary>
        private void FormSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            var s = TimesheetSidekick.Properties.Settings.Default;


            s._SearchRadioSingle = radioSingle.Checked;
            s._SearchSingleTerm = txtSearchTextSingle.Text;
            s._SearchMultiTerms = txtSearchTextMulti.Text;

            s._SearchRadioLimit = radioTimeLimit.Checked;
            s._SearchLimitStart = txtTimeStart.Text;
            s._SearchLimitEnd = txtTimeEnd.Text;

            s._SearchCheckTime = chkWithTimesRecorded.Checked;
            s._SearchCheckCase = chkCaseSensitive.Checked;
        }

        /// <summary>
        /// The button is disabled while the search runs synchronously on the UI thread and is
        /// enabled again once the rows are added.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            bool single = radioSingle.Checked;

            btnSearch.Enabled = false;
            beforeNewSearch(single);

            if (single)
            {
                doSingleSearch();
            }
            else
            {
                doMultiSearch();
            }
            btnSearch.Enabled = true;
        }

        /// <summary>
        /// The body is empty, so every spit call in this class has no effect on the output.
        /// </summary>
        private void spit(string s)
        {
        }


        /// <summary>
        /// Tells the grid's two layouts apart by the header text of column 0, which is only "Search
        /// Term" after beforeNewSearch has inserted that column for a multi search.
        /// </summary>
        bool GridCurrentlyHasSearchTermColumn()
        {
            string c = "Search Term";
            string col = grid.Columns[0].HeaderText;
            return (col == c);
        }

        /// <summary>
        /// In multi mode column 0 holds the term and the week name moves to column 1. Single mode
        /// keeps the week name in column 0.
        /// </summary>
        int currentFilenameColumnNumber()
        {
            if (GridCurrentlyHasSearchTermColumn())
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Row arrays have six values in single mode and seven in multi mode. The extra "Search
        /// Term" column must therefore be present exactly when a multi search will run, or every
        /// value would land one column off.
        /// </summary>
        void beforeNewSearch(bool single)
        {
            grid.Rows.Clear();

            //manage column 0
            string c = "Search Term";

            string col = grid.Columns[0].HeaderText;

            if (single)
            {
                if (col == c)
                {
                    grid.Columns.RemoveAt(0);
                }
            }
            else
            { //multi
                if (col != c)
                { 
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.HeaderText = c;
                    grid.Columns.Insert(0, column);
                }
            }

            // Sorting is turned off because the rows depend on their order. The week name and link
            // appear only on a group's first row, and total rows follow their group, so sorting
            // would separate them.
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// dt is passed by reference, so it keeps the caller's default (MinValue or MaxValue)
        /// unless the parser changes it. On failure the parser's error text is shown and false is
        /// returned.
        /// </summary>
        bool TryParseOrLeaveAloneOptionMMandDDwithUi(string s, ref DateTime dt)
        {
            string err = null;
            bool success = DateTimeParser.TryParseOrLeaveAloneOptionalMMandDD(s, ref dt, ref err);
            if (!success)
            {
                MessageBox.Show(err);
            }
            return success;
        }

        /// <summary>
        /// Returns null to tell the caller to stop, after a message has already been shown. Without
        /// a time limit the range is MinValue to MaxValue, which covers every file Historian
        /// returns.
        /// </summary>
        HistoricalFilePaths getFilePathsForSearchOrDie()
        {
            try
            {
                DateTime start = DateTime.MinValue;
                DateTime end = DateTime.MaxValue;

                if (radioTimeLimit.Checked)
                {
                    bool success;
                    success = TryParseOrLeaveAloneOptionMMandDDwithUi(txtTimeStart.Text, ref start);
                    if (!success)
                    {
                        return null;
                    }
                    success = TryParseOrLeaveAloneOptionMMandDDwithUi(txtTimeEnd.Text, ref end);
                    if (!success)
                    {
                        return null;
                    }
                }

                spit("start: " + start.ToShortDateString());
                spit("end:   " + end.ToShortDateString());

                // CompareTo is positive when start is later than end. For example, a start of 2019
                // and an end of 2018 gives 1, which is rejected here. Equal dates give 0 and are
                // allowed.
                int comp = start.CompareTo(end);
                spit("comp: " + comp);
                if (comp > 0)
                {
                    MessageBox.Show("Start date must be before end date.");
                    return null;
                }

                var paths = Historian.GetFilePaths(_app, start, end);
                return paths;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error determining search limit."
                    + Environment.NewLine + Environment.NewLine
                    + ex.Message, "Search Limit", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        void doSingleSearch()
        {
            string term = txtSearchTextSingle.Text;

            if (string.IsNullOrEmpty(term))
            {
                MessageBox.Show("Enter a string to search for.");
                return;
            }

            bool onlyWithTimeRecorded = chkWithTimesRecorded.Checked;

            HistoricalFilePaths paths = getFilePathsForSearchOrDie();

            if (paths == null || paths.Paths == null)
            {
                return;
            }

            bool anyResults = false;

            decimal totalHours = 0;

            // The file name without its extension is shown as the week label and is later passed
            // back to the viewer when its link is clicked.
            foreach (string path in paths.Paths)
            {
                string weekOf = Path.GetFileNameWithoutExtension(path);
                spit("searching " + weekOf);

                List<Task> tasks = TaskManager.LoadReadonlyDateSpecificTasks(path, paths);
                List<Task> hits = TaskManager.TasksContainingText(tasks, term, onlyWithTimeRecorded, chkCaseSensitive.Checked);

                bool first = true;
                foreach (Task task in hits)
                {
                    string link = "open";
                    string wk = weekOf;

                    // Only a file's first hit row shows the week name and the "open" link. Later
                    // hits from the same file leave those cells blank.
                    if (!first)
                    {
                        wk = "";
                        link = "";
                    }
                    anyResults = true;

                    grid.Rows.Add(new object[] { wk, link, Utils.TimeString(task.TotalHours), task.ImpliedOrExplicitCategory, task.Desc2, task.Desc3 });
                    
                    totalHours += task.TotalHours;
                    first = false;
                }
            }

            if (anyResults)
            {
                string totHrsString = Utils.TimeString(totalHours);
                // If TimeString returns an empty string for the total, "0.0" is shown instead, so
                // the total row never looks blank when there were hits.
                if (totHrsString == "") { totHrsString = "0.0"; }
                // The total row fills only the first three cells, putting the sum in the Hours
                // column.
                grid.Rows.Add(new object[] { "", "", totHrsString });
            }
            else
            {
                grid.Rows.Add(new object[] { "", "", "", "", "(no matches found)" });
            }
            grid.AutoResizeColumns();
            spit("DONE");
        }

        /// <summary>
        /// The text boxes are read at call time, so a link click uses whatever terms are entered
        /// then. Lines are split on Environment.NewLine with empty entries dropped, so "a\r\n\r\nb"
        /// gives ["a","b"]. Lines made only of spaces are kept. Single mode returns a one-item list
        /// even if the text is empty.
        /// </summary>
        List<string> getSearchTerms()
        {
            if (radioSingle.Checked)
            {
                return new List<string>() { txtSearchTextSingle.Text };
            }
            else
            {
                string s = txtSearchTextMulti.Text;
                string[] ss = s.Split(new string[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);
                return ss.ToList();
            }
        }

        void doMultiSearch()
        {
            List<string> terms = getSearchTerms();

            if (terms.Count == 0)
            {
                MessageBox.Show("Enter one or more search terms.");
                return;
            }

            bool onlyWithTimeRecorded = chkWithTimesRecorded.Checked;

            HistoricalFilePaths paths = getFilePathsForSearchOrDie();

            if (paths == null || paths.Paths == null)
            {
                return;
            }

            bool anyResults = false;

            // Every term scans every file again, so a task that matches two terms appears under
            // both.
            foreach (string term in terms)
            {
                bool firstTerm = true;
                decimal totalHoursTerm = 0;
                spit("searching for " + term);

                foreach (string path in paths.Paths)
                {
                    string weekOf = Path.GetFileNameWithoutExtension(path);

                    List<Task> tasks = TaskManager.LoadReadonlyDateSpecificTasks(path, paths);
                    List<Task> hits = TaskManager.TasksContainingText(tasks, term, onlyWithTimeRecorded, chkCaseSensitive.Checked);

                    bool firstWeek = true;
                    foreach (Task task in hits)
                    {                        
                        string link = "open";
                        string wk = weekOf;
                        string t = term;

                        if (!firstWeek)
                        {
                            wk = "";
                            link = "";
                        }
                        // firstTerm is only reset per term, so the term text appears only on the
                        // first row of its whole group, across all weeks.
                        if (!firstTerm)
                        {
                            t = "";
                        }

                        grid.Rows.Add(new object[] { t, wk, link, Utils.TimeString(task.TotalHours), task.ImpliedOrExplicitCategory, task.Desc2, task.Desc3 });
                        firstWeek = false;
                        firstTerm = false;

                        totalHoursTerm += task.TotalHours;

                        anyResults = true;
                    }
                }
                // A term's total row is added only when its hours sum above zero. Terms whose hits
                // have no recorded hours therefore get no total row.
                if (totalHoursTerm > 0)
                {
                    grid.Rows.Add(new object[] { "", "", "", Utils.TimeString(totalHoursTerm) });
                }
            }

            if (!anyResults)
            {
                // The marker text sits in the seventh cell, the Details column, because of the
                // extra leading term column.
                grid.Rows.Add(new object[] { "", "", "", "", "", "(no matches found)" });
            }
            grid.AutoResizeColumns();
            spit("DONE");
        }

        /// <summary>
        /// Acts only on clicks in the link column and skips the header row, whose RowIndex is -1.
        /// </summary>
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (grid.Columns[e.ColumnIndex] is DataGridViewLinkColumn)
            {
                if (e.RowIndex >= 0)
                {
                    // The week name is read from column 0 or column 1, depending on whether the
                    // grid currently has the term column.
                    int nameRow = currentFilenameColumnNumber();
                    var b = grid[nameRow, e.RowIndex];
                    string filename = (string)b.Value;
                    spit(filename);
                    var terms = getSearchTerms();

                    _app.ShowViewerWithSearchHitsSelected(filename, terms, chkCaseSensitive.Checked, chkWithTimesRecorded.Checked);
                }
            }
        }

        /// <summary>
        /// Opens the week picker as a modal dialog. Only on OK is the chosen date written, in the
        /// form yyyy-MM-dd, for example 2018-03-05.
        /// </summary>
        void doTimePicker(TextBox txt, WeekPickerPurpose purpose)
        {
            FormPickWeek fpw = new FormPickWeek(purpose);
            var res = fpw.ShowDialog();
            if (res == DialogResult.OK)
            {
                DateTime newDate = fpw.ChosenDate();
                txt.Text = newDate.ToString("yyyy-MM-dd");
            }
        }

        private void btnTimePickStart_Click(object sender, EventArgs e)
        {
            doTimePicker(txtTimeStart, WeekPickerPurpose.LimitSearchStart);
        }

        private void btnTimePickEnd_Click(object sender, EventArgs e)
        {
            doTimePicker(txtTimeEnd, WeekPickerPurpose.LimitSearchEnd);
        }

        /// <summary>
        /// Both radio buttons share this handler, and it fires for the one being unchecked as well.
        /// Only the newly checked one is acted on, so each change is handled once.
        /// </summary>
        private void radioSingleMulti_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                bool isSingle = (rb == radioSingle);
                txtSearchTextSingle.Enabled = isSingle;
                txtSearchTextMulti.Enabled = !isSingle;
            }
        }

        /// <summary>
        /// Same pattern as the search-mode handler: the date boxes are enabled only while "Limit
        /// search" is the checked option.
        /// </summary>
        private void radioTime_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                bool isSearchLimit = (rb == radioTimeLimit);
                txtTimeStart.Enabled = isSearchLimit;
                txtTimeEnd.Enabled = isSearchLimit;
            }
        }

        private void btnDateHelp_Click(object sender, EventArgs e)
        {
            // Runs the literal "1" through the parsing wrapper and discards the result. The only
            // visible effect is any message the parser reports for that input.
            var dt = new DateTime();
            TryParseOrLeaveAloneOptionMMandDDwithUi("1", ref dt);
        }
    }
}
