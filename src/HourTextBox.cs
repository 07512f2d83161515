/*
 * A single hours cell: a UserControl wrapping an inner TextBox. The control's own Text holds the
 * committed value, and txt holds what is being typed. Setting Text from outside copies it down
 * into txt. Leaving txt commits a parseable entry back up to Text in formatted form and tells the
 * row through OnHourManuallyEdited; an unparseable entry reverts. Focus changes the highlight
 * colour, Enter and Escape end editing by handing focus to the panel, and read-only mode skips all
 * of this.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public partial class HourTextBox : UserControl
    {
        public int ZeroBasedDayOfWeekId { get; set; }

        bool _readonly;
        EditableHoursId _columnId;
        TaskRowControls _rowParent;
        TaskPanel _panelParent;
        /// <summary>
        /// True only while txt_Leave copies txt up to Text, so UserControl_TextChanged does not
        /// push the same text straight back down.
        /// </summary>
        bool _propogatingManualEdit;
        /// <summary>
        /// Colour saved on Enter and restored on Leave, before the row's edit colour was applied.
        /// </summary>
        private Color _restore;

        #region Helper stuff

        void spit(string s)
        {
            var from = "HourTextBox " + _columnId + " " + s;
            if (txt.ReadOnly)
                from += " (READONLY)";
        }
        #endregion

        // Shows that TextChanged bounces down to the txt field.

        public HourTextBox(TaskRowControls parent, TaskPanel panelParent, EditableHoursId id, int zeroBasedDayOfWeekId)
        {
            _columnId = id;
            _rowParent = parent;
            _panelParent = panelParent;
            ZeroBasedDayOfWeekId = zeroBasedDayOfWeekId;

            InitializeComponent();
            txt.TextAlign = HorizontalAlignment.Right;
            txt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextChanged += UserControl_TextChanged;
        }

        /// <summary>
        /// Empty text counts as 0. If the typed text does not parse, the value falls back to the
        /// last committed Text.
        /// </summary>
        public decimal GetValue_OneDecimal()
        {
            if (txt.Text == "")
                return 0;

            decimal val = 0;
            if (Utils.DecimalTryParseAndRound(txt.Text, out val))
                return val;

            Utils.DecimalTryParseAndRound(Text, out val);
            return val;
        }
        public void SetReadOnly(bool b)
        {
            _readonly = b;
            txt.ReadOnly = b;
        }

        private void txt_Enter(object sender, EventArgs e)
        {
            if (_readonly)
                return;

            spit("txt_Enter");
            _restore = txt.BackColor;
            if (_rowParent != null)
                txt.BackColor = _rowParent.BackColorEdit;
        }

        private void txt_Leave(object sender, EventArgs e)
        {
            if (_readonly)
                return;

            spit("txt_Leave");
            txt.BackColor = _restore;

            decimal val = 0;
            bool success = Utils.DecimalTryParseAndRound(txt.Text, out val);

            if (success)
            {
                // The value is reformatted through Utils.TimeString first, so the committed Text
                // is always in normalised form.
                txt.Text = Utils.TimeString(val);

                _propogatingManualEdit = true;
                Text = txt.Text;
                if (_rowParent != null)
                    _rowParent.OnHourManuallyEdited(_columnId);
                _propogatingManualEdit = false;
            }
            else
            {
                spit("REVERT");
                txt.Text = this.Text; // revert the edit
            }
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            spit("txt_TextChanged " + txt.Text);
        }

        private void UserControl_TextChanged(object sender, EventArgs e)
        {
            spit("USERCONTROL_TextChanged " + Text);
            if (_propogatingManualEdit)
            {
                spit("  (manual edit)");
                return;
            }
                
            spit("  (pushing down to txt)");
            txt.Text = Text;
        }

        public void SetBackColor(Color c)
        {
            txt.BackColor = c;
        }

        private void HourTextBox_BackColorChanged(object sender, EventArgs e)
        {
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_readonly)
                return;

            // Character 13 is carriage return (the Enter key) and 27 is Escape. Setting Handled
            // keeps the key from being typed into the box.
            if (e.KeyChar == 13)
            {
                spit("Done edit");
                e.Handled = true;
                if (_panelParent != null)
                    _panelParent.TakeFocus();
            }
            if (e.KeyChar == 27)
            {
                spit("esc");
                spit("Cancel edit");
                e.Handled = true;
                // Escape discards the typing by restoring the last committed value before focus
                // moves away.
                txt.Text = Text;
                if (_panelParent != null)
                    _panelParent.TakeFocus();
            }
        }
    }
}
