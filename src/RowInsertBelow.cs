using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public partial class RowInsertBelow : UserControl
    {
        TaskRowControls _parent;
        /// <summary>
        /// Sits at the right of the Saturday cell, straddling the next row; its link inserts an
        /// empty row below the parent's row.
        /// </summary>
        public RowInsertBelow(TaskRowControls parent)
        {
            _parent = parent;
            InitializeComponent();
            this.BackColor = Color.White;
        }

        private void linkInsert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _parent.OnInsertBelowClicked();
        }
    }
}
