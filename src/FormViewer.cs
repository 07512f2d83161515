using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    /// <summary>
    /// Shows one past week in a TaskPanel. The rows to select are given before Show and selected
    /// once the panel has loaded. The free version does not save changes to a past week.
    /// </summary>
    public partial class FormViewer : Form, IPanelHost
    {
        TimesheetSidekickApp _app;
        TaskWeek _taskWeek;
        Action _selectRows;

        /// <summary>
        /// An empty size keeps the form's own size, as the saved window size is 0, 0 until the
        /// main form has saved one.
        /// </summary>
        public FormViewer(TimesheetSidekickApp app, TaskWeek taskWeek, Size size, Point location)
        {
            _app = app;
            _taskWeek = taskWeek;

            InitializeComponent();

            if (size != Size.Empty)
            {
                Size = size;
            }
            Location = location;
            Text = _app.AppCaption + " - Week of " + _taskWeek.FirstDayOfWeek.ToString("yyyy-MM-dd");
        }

        public void InitSelectCategory(string category)
        {
            _selectRows = () => _pan.HandleSelectCategory(category);
        }

        public void InitSelectTask(string category, string task)
        {
            _selectRows = () => _pan.HandleSelectTask(category, task);
        }

        public void InitSelectDetails(string category, string task, string details)
        {
            _selectRows = () => _pan.HandleSelectDetails(category, task, details);
        }

        public void InitSelectSearchTerms(List<string> searchTerms, bool caseSensitive, bool withTimeRecorded)
        {
            _selectRows = () => _pan.HandleSelectRowsWithSearchTerms(searchTerms, caseSensitive, withTimeRecorded);
        }

        private void FormViewer_Load(object sender, EventArgs e)
        {
            _pan.Init(_app, this, this, _taskWeek, PanelType.CompletedWeek, -1);
            if (_selectRows != null)
            {
                _selectRows();
            }
        }

        private void FormViewer_Shown(object sender, EventArgs e)
        {
            _pan.TakeFocusFromForm();
        }

        private void FormViewer_KeyDown(object sender, KeyEventArgs e)
        {
            // As in FormMain: keys reach the panel only while it is the active control.
            if (this.ActiveControl == _pan)
            {
                bool handled = _pan.HandleFormKeyDown(e);
                e.Handled = handled;
                e.SuppressKeyPress = handled;
            }
        }

        /// <summary>
        /// As in FormMain: nothing is tracked, since a past week is not saved.
        /// </summary>
        public void EvaluateDirty(string why)
        {
        }
    }
}
