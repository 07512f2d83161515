/*
 * Collects a search string, replacement text, the field to change, an optional date range and
 * optional "is"/"contains" conditions on each field, then packs them into a TweakArgs for
 * TimesheetTweaker.Tweak. Preview and apply both clear the output box, disable the open buttons
 * and run go, which first resolves timesheet paths through Historian.GetFilePaths and stops on any
 * input error. Results are appended to the output box, and the first and last hit paths are kept
 * for the open buttons to pass to the app's viewer. Applying also requires the warning checkbox to
 * be ticked and a non-free version.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public partial class FormEditHistory : Form
    {
        TimesheetSidekickApp _app;
        /// <summary>
        /// Set after the category warning has been shown on selecting Categories, so later
        /// selections don't repeat it; the warning link shows it every time regardless.
        /// </summary>
        bool _warnedAboutCategory=false;

        /// <summary>
        /// Paths of the first and last matching timesheets from the most recent run, null until a
        /// run has set them; btnOpenFirst and btnOpenLast open these.
        /// </summary>
        string _firstHitPath = null;
        string _lastHitPath = null;

        string nl = System.Environment.NewLine;
        string nl2 = System.Environment.NewLine + System.Environment.NewLine;

        public FormEditHistory(TimesheetSidekickApp app)
        {
            _app = app;
            InitializeComponent();
            // The open buttons stay disabled until a run reports a hit file.
            btnOpenFirst.Enabled=false;
            btnOpenLast.Enabled=false;

            // The designer leaves these checked, so unchecking fires their CheckedChanged
            // handlers, which disable each row's radios and text box; the form opens with no
            // conditions active.
            chkCat.Checked = false;
            chkTsk.Checked = false;
            chkDet.Checked = false;
        }

        /// <summary>
        /// Passes the parser's message to a MessageBox on failure and returns false; dt arrives
        /// holding the caller's default and is returned by ref.
        /// </summary>
        bool TryParseOrLeaveAloneOptionMMandDDwithUi(string s, ref DateTime dt)
        {
            string msg=null;
            bool ok = DateTimeParser.TryParseOrLeaveAloneOptionalMMandDD(s, ref dt, ref msg);
            if (!ok)
            { MessageBox.Show(msg); return false; }
            return true;
        }

        /// <summary>
        /// Returns null after telling the user about any problem, and go treats null as a cancel;
        /// with "Search all timesheets" the range is DateTime.MinValue to DateTime.MaxValue.
        /// </summary>
        HistoricalFilePaths getFilePathsForSearchOrDie()
        {
            try
            {
                DateTime beg = DateTime.MinValue;
                DateTime end= DateTime.MaxValue;
                bool ok;
                if (radioTimeLimit.Checked)
                {
                    // A failed parse stops here, so the end date is not checked once the start
                    // date is bad.
                    ok = TryParseOrLeaveAloneOptionMMandDDwithUi(txtTimeStart.Text, ref beg);
                    if (!ok) return null;
                    ok = TryParseOrLeaveAloneOptionMMandDDwithUi(txtTimeEnd.Text, ref end);
                    if (!ok) return null;
                }

                // Only a start later than the end is rejected; equal start and end dates pass.
                int cmp = beg.CompareTo(end);
                if (cmp > 0)
                {
                    MessageBox.Show("Start date must be before end date.");
                    return null;
                }
                    
                return Historian.GetFilePaths(_app, beg, end);
            }
            catch (Exception err) 
            {
                // Reached by any exception from parsing or from Historian.GetFilePaths, reporting
                // its message as a search-limit error.
                MessageBox.Show("Error determining search limit." + nl + nl + err.Message,
                    "Search Limit", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
        
        }

        /// <summary>
        /// Shown from the warning link and from the first selection of the Categories radio.
        /// </summary>
        void WarnAboutCategories()
        {
            string buf = "Automatic search-and-replace of a Category has the potential to produce un-intended results." + nl2;
            buf += "If you are simply wanting to re-name a category it should work fine.  But consider the following scenario:" + nl2;
            buf += "Category 1 \tTask A" + nl;
            buf += "\t \tTask B" +nl;
            buf += "\t \tTask C" + nl;
            buf +="Category 2 \tTask D" + nl;
            buf += "\t \tTask E" + nl;
            buf += "\t \tTask F" + nl2;
            buf += "Changing \"Category 2\" to \"Category X\" where [Task] is \"Task E\" ";
            buf += "will also change the Category for Task F, because it will produce these results:" + nl2;
            buf += "Category 1 \tTask A" + nl;
            buf += "\t \tTask B" +nl;
            buf += "\t \tTask C" + nl;
            buf +="Category 2 \tTask D" + nl;
            buf += "Category X \tTask E" + nl;
            buf += "\t \tTask F";
            MessageBox.Show(buf, "Changing Categories", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        void WarnAboutOpenTimesheets()
        {
            string buf = "Automatic search-and-replace when timesheets are open has the potential to produce un-intended results." + nl2;
            buf += "When the command is executed, timesheets will be changed on your disk.  However, those changes will not ";
            buf += "be reflected in any timesheets you currently have open.  In paricular, the active timesheet for this week ";
            buf += "will be changed on disk, but since those changes are not applied to your in-memory timesheet, those changes ";
            buf += "will be over-written the next time your active timesheet is saved.  (This is normally every 6 minutes, and ";
            buf += "when you exit.)" + nl2;
            buf += "For best results, perform search-and-replace:" + nl;
            buf += "    - when running the program in Dashboard mode" + nl;
            buf += "    - with no timesheets open." + nl;

            MessageBox.Show(buf, "Warning About Open Timesheets", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shared by preview (previewOnly true) and apply; it reads every control into TweakArgs,
        /// checks the text, runs the tweak and reports the outcome.
        /// </summary>
        void go(bool previewOnly)
        {
            var args=new TweakArgs();

            args.PreviewOnly = previewOnly;
            args.Hfp = getFilePathsForSearchOrDie();
            // A null Paths also ends the run, with no message of its own.
            if ((args.Hfp==null)||(args.Hfp.Paths==null))
                return;

            //electric long arg list ;-)
            args.From = txtFrom.Text;
            args.To = txtTo.Text;
            args.TweakCat = radioCategories.Checked;
            args.TweakTsk = radioTasks.Checked;
            args.TweakDet = radioDetails.Checked;
            // A condition takes effect only when its checkbox is ticked; with chkCat unticked,
            // CatIs and CatHas are both false whichever radio is selected.
            args.CatIs = chkCat.Checked && radioCatIs.Checked;
            args.TskIs = chkTsk.Checked && radioTskIs.Checked;
            args.DetIs = chkDet.Checked && radioDetIs.Checked;
            args.CatHas = chkCat.Checked && radioCatContains.Checked;
            args.TskHas = chkTsk.Checked && radioTskContains.Checked;
            args.DetHas = chkDet.Checked && radioDetContains.Checked;
            args.CatStr = txtCat.Text;
            args.TskStr = txtTsk.Text;
            args.DetStr = txtDet.Text;
            
            // Checked only after the paths are resolved, so date errors are reported before a
            // missing search string.
            if (args.From == "")
            {
                MessageBox.Show("Enter some text to search for");
                return;
            }

            if (args.To== "")
            {
                // The default button is No (Button2), so pressing Enter cancels the empty
                // replacement.
                DialogResult dlgResult = MessageBox.Show(@"No replacement text has been entered.  Proceeding will simply replace " + args.From + @" with nothing." + nl + nl+ @"Do you want to proceed?",
                    "Replace text with nothing?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgResult == DialogResult.No)
                    return;
            }

            var res=TimesheetTweaker.Tweak(args);
            // The hit paths and open-button state are updated whether or not the run succeeded.
            _firstHitPath = res.FirstHitPath;
            _lastHitPath = res.LastHitPath;
            btnOpenFirst.Enabled = res.FirstHitFile != null;
            btnOpenLast.Enabled = res.LastHitFile !=null;
            if (res.Success)
            {
                // Appended to output that the calling button handler has just cleared.
                txtMultilineInfo.AppendText("First hit: " + res.FirstHitFile + nl);
                txtMultilineInfo.AppendText("Last hit: " + res.LastHitFile + nl);
                txtMultilineInfo.AppendText("Examined " + res.FileReadCount + " timesheets." + nl);
                if (previewOnly)
                    txtMultilineInfo.AppendText("Found " + res.FileHitCount + " timesheets which would be changed." + nl);
                else
                    txtMultilineInfo.AppendText("Changed " + res.FileHitCount + " timesheets." + nl);
            }
            else
            {
                txtMultilineInfo.AppendText("Error" + nl);
                txtMultilineInfo.AppendText(res.ErrorMessage);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            btnOpenFirst.Enabled = false;
            btnOpenLast.Enabled = false;
            txtMultilineInfo.Clear();
            go(true);
        }

        private void btnDoIt_Click(object sender, EventArgs e)
        {
            // Apply has two gates that preview lacks: the warning checkbox, then the free-version
            // check.
            if (!chkWarningUnderstood.Checked)
            {
                MessageBox.Show("Please read the warning discussed in the link at the top-right of this window and check the check-box to indicate that you have done so.");
                return;
            }

            if (_app.IsFreeVersion)
            {
                MessageBox.Show("Sorry..." + nl2 + "You cannot save changes to historical timesheets with the free version.", _app.AppCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            btnOpenFirst.Enabled = false;
            btnOpenLast.Enabled = false;
            txtMultilineInfo.Clear();
            go(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOpenFirst_Click(object sender, EventArgs e)
        {
            _app.ShowViewerWithCategorySelected_fullPath(_firstHitPath, null);
        }

        private void btnOpenLast_Click(object sender, EventArgs e)
        {
            _app.ShowViewerWithCategorySelected_fullPath(_lastHitPath, null);
        }

        /// <summary>
        /// Enables or disables a condition row to match its checkbox; the row's text and radio
        /// choice are kept, but go ignores them while the box is unticked.
        /// </summary>
        void doCheck(CheckBox chk, RadioButton radioIs, RadioButton radioContains, TextBox txt)
        {
            bool enable = chk.Checked;
            radioIs.Enabled = enable;
            radioContains.Enabled = enable;
            txt.Enabled = enable;
        }
        private void chkCategory_CheckedChanged(object sender, EventArgs e)
        {
            doCheck(chkCat, radioCatIs, radioCatContains, txtCat);
        }

        private void chkTask_CheckedChanged(object sender, EventArgs e)
        {
            doCheck(chkTsk, radioTskIs, radioTskContains, txtTsk);
        }

        private void chkDetails_CheckedChanged(object sender, EventArgs e)
        {
            doCheck(chkDet, radioDetIs, radioDetContains, txtDet);
        }

        private void cmdWarnCategories_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marks the link visited so it takes its VisitedLinkColor after the first click.
            cmdWarnCategories.LinkVisited = true;
            WarnAboutCategories();
        }

        /// <summary>
        /// Fires when the radio is selected and again when it is cleared; the Checked test shows
        /// the warning only on selection, once per form.
        /// </summary>
        private void radioCategories_CheckedChanged(object sender, EventArgs e)
        {
            //only warn once
            if (!_warnedAboutCategory)
            {
                if (radioCategories.Checked)
                {
                    WarnAboutCategories();
                    _warnedAboutCategory = true;
                }
            }
        }

        private void cmdWarnAboutCurrent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            cmdWarnAboutCurrent.LinkVisited = true;
            WarnAboutOpenTimesheets();
        }

    }//end class FormEditHistory
}//end namespace
