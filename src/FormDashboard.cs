using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TimesheetSidekick.Properties;

namespace TimesheetSidekick
{
    /// <summary>
    /// Hours per category for the chosen period, as a grid and a pie. Choosing a category shows
    /// its tasks, and choosing a task shows its details; Back goes up one level.
    /// </summary>
    public partial class FormDashboard : Form
    {
        TimesheetSidekickApp _app;
        HistorianUiHelper _historian;
        HistoricalFilePaths _hfp;
        // null at the category level; _task is null unless the details are shown
        string _category;
        string _task;

        public FormDashboard(TimesheetSidekickApp app)
        {
            _app = app;

            InitializeComponent();

            Text = _app.AppCaption + " - Dashboard";
            _historian = new HistorianUiHelper(_app, radioTimeAll, radioTimeThisWeek, radioTimeThisMonth, radioTimeThisQuarter, radioTimeThisYear,
                radioTimeLastWeek, radioTimeLastMonth, radioTimeLastQuarter, radioTimeLastYear, radioTimeRecentWeeks, txtTimeMostRecentWeeks,
                chkTimeIncludeThisWeek, radioTimeMonthYear, txtTimeMQY, radioTimeLimit, txtTimeStart, txtTimeEnd, txtCurrentlyShowing1, txtCurrentlyShowing2);

            Settings s = Settings.Default;
            _historian.InitFromSettings(s._DashTimeRadio, s._DashTimeWeeks, s._DashTimeIncludeThisWeek, s._DashTimeMQY, s._DashTimeStart, s._DashTimeEnd);
        }

        private void FormDashboard_Load(object sender, EventArgs e)
        {
            refresh();
        }

        private void FormDashboard_FormClosed(object sender, FormClosedEventArgs e)
        {
            Settings s = Settings.Default;
            s._DashTimeRadio = _historian.RadioSettingString();
            s._DashTimeWeeks = _historian.NumberOfWeeks(s._DashTimeWeeks);
            s._DashTimeIncludeThisWeek = chkTimeIncludeThisWeek.Checked;
            s._DashTimeMQY = txtTimeMQY.Text;
            s._DashTimeStart = txtTimeStart.Text;
            s._DashTimeEnd = txtTimeEnd.Text;
        }

        private void refresh()
        {
            HistoricalFilePaths hfp = _historian.GetFilePathsForSearchOrDie();
            if (hfp == null)
            {
                return; // the helper has said why
            }
            _hfp = hfp;
            fill();
        }

        private void fill()
        {
            GridOrder order = GridOrder.ByAppearance;
            if (radioOrderPercentage.Checked)
            {
                order = GridOrder.ByPercentage;
            }
            if (radioOrderAlphabetical.Checked)
            {
                order = GridOrder.Alphabetical;
            }
            // An empty or unreadable length means no truncation.
            int? truncate = null;
            int length;
            if (int.TryParse(txtTruncate.Text, out length))
            {
                truncate = length;
            }
            bool remove1 = chkRemoveSegment1.Checked;
            bool remove2 = chkRemoveSegment2.Checked;

            if (_category == null)
            {
                GridAndPieFiller.DoCategories(_hfp, grid, pie, order, remove1, remove2, truncate);
                colItem.HeaderText = "Category";
                labLevel.Text = "Categories";
            }
            else if (_task == null)
            {
                GridAndPieFiller.DoTasks(_hfp, _category, grid, pie, order, remove1, remove2, truncate);
                colItem.HeaderText = "Task";
                labLevel.Text = "Tasks of " + _category;
            }
            else
            {
                GridAndPieFiller.DoDetails(_hfp, _category, _task, grid, pie, order, remove1, remove2, truncate);
                colItem.HeaderText = "Details";
                labLevel.Text = "Details of " + _category + " - " + _task;
            }
            btnBack.Enabled = (_category != null);
        }

        /// <summary>
        /// Categories go down to their tasks and tasks to their details; details are the bottom.
        /// </summary>
        private void drillDown(string item)
        {
            if (_category == null)
            {
                _category = item;
            }
            else if (_task == null)
            {
                _task = item;
            }
            else
            {
                return;
            }
            fill();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (_task != null)
            {
                _task = null;
            }
            else
            {
                _category = null;
            }
            fill();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            refresh();
        }

        /// <summary>
        /// The last row holds the total and has no week count.
        /// </summary>
        private bool isItemRow(int rowIndex)
        {
            return rowIndex >= 0 && grid[colWeeks.Index, rowIndex].Value != null;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (isItemRow(e.RowIndex))
            {
                drillDown((string)grid[colItem.Index, e.RowIndex].Value);
            }
        }

        private void pie_MouseClick(object sender, MouseEventArgs e)
        {
            HitTestResult hit = pie.HitTest(e.X, e.Y);
            if (hit.ChartElementType == ChartElementType.DataPoint)
            {
                // The "Other" slice has no key.
                string key = pie.Series["Series1"].Points[hit.PointIndex].Tag as string;
                if (key != null)
                {
                    drillDown(key);
                }
            }
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (isItemRow(e.RowIndex) && grid.Columns[e.ColumnIndex] is DataGridViewLinkColumn)
            {
                string week = (string)grid[e.ColumnIndex, e.RowIndex].Value;
                string item = (string)grid[colItem.Index, e.RowIndex].Value;
                if (_category == null)
                {
                    _app.ShowViewerWithCategorySelected_filename(week, item);
                }
                else if (_task == null)
                {
                    _app.ShowViewerSelectTask(week, _category, item);
                }
                else
                {
                    _app.ShowViewerSelectDetails(week, _category, _task, item);
                }
            }
        }

        private void radioOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                fill();
            }
        }

        private void pieLabelOption_Changed(object sender, EventArgs e)
        {
            fill();
        }

        void doTimePicker(TextBox txt, WeekPickerPurpose purpose)
        {
            FormPickWeek fpw = new FormPickWeek(purpose);
            if (fpw.ShowDialog() == DialogResult.OK)
            {
                txt.Text = fpw.ChosenDate().ToString("yyyy-MM-dd");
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

        private void cmdHelpMQY_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _historian.ShowMonthQuarterYearInstructionsMessageBox();
        }

        private void cmdHelpDate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An entry that is not a date brings up the list of accepted forms.
            DateTime dt = new DateTime();
            _historian.TryParseOrLeaveAloneOptionMMandDDwithUi("?", ref dt);
        }

        private void menu_tools_search_Click(object sender, EventArgs e)
        {
            FormSearch f = new FormSearch(_app);
            f.Show();
        }

        private void menu_tools_bulk_edit_Click(object sender, EventArgs e)
        {
            FormEditHistory f = new FormEditHistory(_app);
            f.Show();
        }

        private void menu_tools_options_Click(object sender, EventArgs e)
        {
            FormOptions f = new FormOptions(_app);
            f.ShowDialog();
        }
    }
}
