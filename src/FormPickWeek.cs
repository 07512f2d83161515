using System;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    /// <summary>
    /// Asks for a day with a calendar. The caption follows what the day is for.
    /// </summary>
    public partial class FormPickWeek : Form
    {
        public FormPickWeek(WeekPickerPurpose purpose)
        {
            InitializeComponent();

            if (purpose == WeekPickerPurpose.Open)
            {
                Text = "Open Week";
            }
            else if (purpose == WeekPickerPurpose.Create)
            {
                Text = "Create Week";
            }
            else if (purpose == WeekPickerPurpose.LimitSearchStart)
            {
                Text = "Range Start";
            }
            else
            {
                Text = "Range End";
            }
        }

        public DateTime ChosenDate()
        {
            return calendar.SelectionStart.Date;
        }
    }
}
