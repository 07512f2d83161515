/*
 * RowSelectDelete is a small row header with a selection checkbox and a delete picture. It passes
 * checkbox changes and picture clicks to its owning row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public partial class RowSelectDelete : UserControl
    {
        TaskRowControls _parent;
        public RowSelectDelete(TaskRowControls parent)
        {
            _parent = parent;
            InitializeComponent();
            // Replaces the designer's green background with white.
            this.BackColor = Color.White;
        }

        public bool SelectionIsChecked()
        {
            return chkSelect.Checked;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged, so programmatic toggles also reach the row
        /// through chkSelect_CheckedChanged.
        /// </summary>
        public bool ToggleSelectionCheckbox()
        {
            chkSelect.Checked = !chkSelect.Checked;
            return chkSelect.Checked;
        }

        public void CheckSelectionCheckbox()
        {
            // Setting the value it already has raises no event, so the row is not called again.
            chkSelect.Checked = true;
        }

        public void UncheckSelectionCheckbox()
        {
            chkSelect.Checked = false;
        }

        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            _parent.OnSelectClicked(chkSelect.Checked);
        }

        private void chkDelete_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            _parent.OnDeleteClicked();
        }
    }
}
