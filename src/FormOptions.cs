/*
 * Shows and edits the program's options in a dialog. The constructor copies the timesheet folder
 * choice and start-time seconds mode from the TimesheetSidekickApp, and the exit warning from
 * Properties.Settings.Default, into the controls. The OK handler writes them back to the same
 * places. The two explore links share one helper that offers to create a missing folder before
 * opening it. In Recording mode the folder controls are locked, and the note link tells the user
 * how to relaunch in Dashboard mode.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Diagnostics;

namespace TimesheetSidekick
{
    public partial class FormOptions : Form
    {
        /// <summary>
        /// Supplies the initial values and receives the edited ones when OK is pressed.
        /// </summary>
        private TimesheetSidekickApp _app;
        private string nl = System.Environment.NewLine;

        public FormOptions(TimesheetSidekickApp app)
        {
            _app = app;
            InitializeComponent();

            // The designer checks the default radio, so only the custom case needs setting here.
            if (!_app.UseDefaultDocumentsFolder)
            {
                radioDataCustom.Checked = true;
            }
            // Filled even when the default folder is in use, so saving writes the same custom path
            // back unchanged.
            txtFolder.Text = _app.CustomDataFolder;

            // Recording mode locks the folder choice; the red link draws the eye to the note
            // explaining how to unlock it.
            if (_app.TheAppMode == TimesheetSidekickApp.AppMode.Recording)
            {
                radioDataCustom.Enabled = false;
                radioDataDefault.Enabled = false;
                txtFolder.Enabled = false;
                cmdDashboardOnly.LinkColor = Color.Red;
            }
            else
            {
                cmdDashboardOnly.LinkColor = Color.Silver;
            }

            // The start-new-day choice is always disabled, so the designer's shut-down default is
            // the only selection available.
            radioMidnightStartNewDay.Enabled = false;

            var prop = Properties.Settings.Default;
            
            // The designer pre-checks Include, so a value matching none of the three cases leaves
            // Include selected.
            switch (_app.StartTimeSeconds)
            {
                case StartTimeSeconds.Include:
                    radioStartSecondsInclude.Checked = true;
                    break;
            }
            if (_app.StartTimeSeconds == StartTimeSeconds.Round)
            {
                radioStartSecondsRound.Checked = true;
            }
            if (_app.StartTimeSeconds == StartTimeSeconds.Truncate)
            {
                radioStartSecondsTruncate.Checked = true;
            }

            chkWarnExit.Checked = prop._WarnExitOn;
            txtWarnHours.Text = prop._WarnExitTime.ToString();
        }

        void spit(string s)
        {
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // These app values are assigned before the hours are validated, so they stay applied
            // even when validation below keeps the dialog open.
            _app.CustomDataFolder = txtFolder.Text;
            _app.UseDefaultDocumentsFolder = radioDataDefault.Checked;

            // Include is the fallback; the radios are exclusive, so at most one of the following
            // checks matches.
            StartTimeSeconds sec = StartTimeSeconds.Include;

            if (radioStartSecondsRound.Checked)
            {
                sec = StartTimeSeconds.Round;
            }
            if (radioStartSecondsTruncate.Checked)
            {
                sec = StartTimeSeconds.Truncate;
            }
            _app.StartTimeSeconds = sec;

            var prop = Properties.Settings.Default;
            prop._WarnExitOn = chkWarnExit.Checked;
            decimal dec = 0;

            if (!Utils.DecimalTryParseAndRound(txtWarnHours.Text, out dec))
            {
                // btnOk carries DialogResult.OK, so resetting it to None stops the form closing
                // and lets the user correct the hours.
                this.DialogResult = DialogResult.None;
                txtWarnHours.Focus();
                MessageBox.Show("Invalid time entered", this.Text);
                return;
            }
            prop._WarnExitTime = dec;

            this.Close();
        }

        /// <summary>
        /// Returns false if the user declines creation, creation fails, or the shell cannot open
        /// the path. An empty path counts as missing, and CreateDirectory then throws, which shows
        /// the error box.
        /// </summary>
        private bool createFolderIfNeededAndOpenIt(string folder)
        {
            if (!Directory.Exists(folder))
            {
                string s = "Folder does not exist." + System.Environment.NewLine + System.Environment.NewLine
                    + "Would you like it to be created now?";

                DialogResult result = MessageBox.Show(s, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1);
                if (result == DialogResult.No)
                {
                    return false;
                }
                else
                {
                    try
                    {
                        Directory.CreateDirectory(folder);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Cannot create folder." + System.Environment.NewLine + System.Environment.NewLine + ex.Message);
                        return false;
                    }
                }
            }

            try
            {
                // Passes the directory path to the shell, which opens it in a file browser window.
                Process.Start(folder);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot open folder."
                    + System.Environment.NewLine + System.Environment.NewLine + ex.Message);
                return false;
            }


            return true;
        }

        private void btnOpenDefaultFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            createFolderIfNeededAndOpenIt(_app.MyDocumentsFolder);
        }

        private void btnOpenCustomFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the text box's current, unsaved text, so a folder typed but not yet confirmed
            // can be explored.
            createFolderIfNeededAndOpenIt(txtFolder.Text);
        }

        private void cmdDashboardOnly_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string s = "The 'Timesheet Folder' setting can only be changed when the application is running in 'Dashboard' mode." + nl + nl;
            // The advice depends on the mode, since only Recording mode actually locks the
            // setting.
            if (_app.TheAppMode == TimesheetSidekickApp.AppMode.Recording)
            {
                s += "To run the application in 'Dashbaord' mode, exit, and then re-launch using the 'Timesheet Sidekick Dashboard' shortcut.  If you do not have such a shortcut, create a shortcut with the following command-line argument:"
                + nl + nl + "/dashboard";
            }
            else
            {
                s += "As you are running in 'Dashboard' mode, you may go ahead and change this setting if desired.";
            }
            MessageBox.Show(s, "Changing Timesheet Folder");
        }
    }
}
