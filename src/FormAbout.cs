/*
 * Shows the About dialog, filling its labels from the app with the free or full edition, the
 * version and the build date. Clicking the link opens the product site through Process.Start.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace TimesheetSidekick
{
    public partial class FormAbout : Form
    {
        public FormAbout(TimesheetSidekickApp app)
        {
            InitializeComponent();
            if (app.IsPaidVersion)
                lblFreeOrPaid.Text = "Full Version";
            else
                lblFreeOrPaid.Text = "Free Version";
            lblVersionNumber.Text = app.Version;
            lblBuildDate.Text = app.BuildDate;
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.product-site.example");
        }
    }
}
