using System;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    /// <summary>
    /// Lets the user move today's start time earlier. The intervals already credited are kept, so
    /// the next timer tick credits the intervals between the new and the old start.
    /// </summary>
    public partial class FormChangeTime : Form
    {
        DateTime _startTime;
        int _intervalsSinceStart;

        public FormChangeTime(DateTime startTime, int intervalsSinceStart)
        {
            _startTime = startTime;
            _intervalsSinceStart = intervalsSinceStart;

            InitializeComponent();

            txtStartTime.Text = _startTime.ToLongTimeString();
        }

        public DateTime NewStartTime()
        {
            return _startTime;
        }

        public string FormattedNewStartTime()
        {
            return _startTime.ToLongTimeString();
        }

        public int NewValueForIntervalsSinceStart()
        {
            return _intervalsSinceStart;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DateTime entered;
            if (!DateTime.TryParse(txtStartTime.Text, out entered))
            {
                MessageBox.Show("Invalid time entered");
                return;
            }

            // Setting the clock forward would take back whole intervals already credited.
            int newintervals = (int)(DateTime.Now - entered).TotalSeconds / 360;
            if (newintervals < _intervalsSinceStart)
            {
                MessageBox.Show("You cannot set the time forward");
                return;
            }

            _startTime = entered;
            this.DialogResult = DialogResult.OK;
        }
    }
}
