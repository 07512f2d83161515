/*
 * Cell is a grid cell built from a UserControl that wraps one TextBox (txt), with three visual
 * states: Inactive, NonEditFocus and Edit. It keeps two texts: the control's own Text is the
 * committed value, and txt.Text is the value being edited. Writes to Text are pushed down into
 * txt, while OnLeave commits txt back into Text; OneDecimal cells are parsed and reformatted on
 * commit, and the row is told the hours changed. Init2 must run before the cell takes focus,
 * because OnEnter and OnLeave call the host it stores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public partial class Cell : UserControl, ICell
    {
        /// <summary>
        /// OneDecimal cells are right-aligned, parsed as hours, and reported to the row when
        /// edited; Text cells copy their text unchanged.
        /// </summary>
        public enum ContentType { Text, OneDecimal };

        ICellHost _panelParent;
        TaskRowControls _rowParent;
        /// <summary>
        /// True only while OnLeave copies txt.Text into Text, so UserControl_TextChanged does not
        /// push the same value back into txt.
        /// </summary>
        bool _propogatingManualEdit;
        CellState _state;
        Cell.ContentType _contentType;
        Color _backColor;
        /// <summary>
        /// Background of txt in the Edit state; it stays Color.Empty until SetCellColors is given
        /// one.
        /// </summary>
        Color _backColorEdit; 
        EditableHoursId _columnId;

        /// <summary>
        /// These colors go on the control's own BackColor, which shows wherever txt does not cover
        /// the control.
        /// </summary>
        Color DefaultBorderColor { get; set; }
        Color FocusedBorderColor { get; set; }
        Color ElsavexBorderColor { get; set; }

        public int ZeroBasedDayOfWeekId { get; set; }
        public int ZeroBasedColumnNumber { get; private set; } 

        void spit(string s)
        {
            string title = "Cell " + txt.Text + " - " + s;
            string msg = s + " - " + this.ToString();
        }
        void spitStateChangeTo(CellState state, string why)
        {

        }

        /// <summary>
        /// A OneDecimal cell in edit holding 7.5 gives "Cell 7.5{7.5} - OneDecimal - Edit": the
        /// edited text, then the committed text in braces.
        /// </summary>
        public override string ToString()
        {
            return ("Cell " + txt.Text + "{" + this.Text + "} - " + _contentType + " - " + _state);
        }

        void spitStyles()
        {
            string s = "===" + Environment.NewLine + this.ToString() + Environment.NewLine + BorderStyle + Environment.NewLine + BorderStyle.ToString() + Environment.NewLine + "def back color: " + Control.DefaultBackColor + Environment.NewLine + "uc  back color: " + this.BackColor.ToString() + Environment.NewLine + "txt back color (category): " + txt.BackColor + Environment.NewLine + this.Size.Height + Environment.NewLine + txt.Location.X + Environment.NewLine + txt.Height;
        }

        public Cell()
        {
            InitializeComponent();
            DefaultBorderColor = Color.White;
            DefaultBorderColor = Color.Gray;
            DefaultBorderColor = Color.Pink;
            DefaultBorderColor = Color.White;
            FocusedBorderColor = Color.Red;
            ElsavexBorderColor = Color.Blue;
            ElsavexBorderColor = Color.White;
            // Moves txt to the control's corner, since the designer places it at (-1,-1).
            txt.Location = new Point(0, 0);
            this.BackColor = DefaultBorderColor;
            // From here on, every write to Text, from the host or from HandlePaste, reaches txt
            // through this handler.
            this.TextChanged += UserControl_TextChanged;
        }

        /// <summary>
        /// Stores the cell's place in the grid and its content type. Only OneDecimal changes the
        /// alignment; a Text cell keeps the default.
        /// </summary>
        public void Init2(ICellHost panelParent, TaskRowControls rowParent, EditableHoursId columnId, int zeroBasedDayOfWeekId, int zeroBasedColumnNumber, Cell.ContentType contentType)
        {
            _panelParent = panelParent;
            _rowParent = rowParent;
            _columnId = columnId;
            ZeroBasedDayOfWeekId = zeroBasedDayOfWeekId;
            ZeroBasedColumnNumber = zeroBasedColumnNumber;
            _contentType = contentType;

            if (_contentType == Cell.ContentType.OneDecimal)
            {
                txt.TextAlign = HorizontalAlignment.Right;
            }
        }

        void UserControl_TextChanged(object sender, EventArgs e)
        {
            spit("USERCONTROL_TextChanged " + this.Text);
            if (_propogatingManualEdit)
            {
                spit("  (manual edit)");
                return;
            }
            else
            {
                spit("  (pushing down to txt)");
                txt.Text = this.Text;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return txt.ReadOnly;
            }
            set
            {
                txt.ReadOnly = value;
            }
        }


        /// <summary>
        /// The edit color is stored only when one is given, so a call without it keeps the earlier
        /// edit color.
        /// </summary>
        public void SetCellColors(Color backColor, Color? backColorEdit = null)
        {
            txt.BackColor = backColor;
            _backColor = backColor;
            if (backColorEdit != null)
                _backColorEdit = (Color)backColorEdit;
        }

        /// <summary>
        /// Returns 0 for Text cells and for an empty box; otherwise it parses and rounds the edited
        /// text, and falls back to the committed Text when the edited text does not parse.
        /// </summary>
        public decimal GetValue_OneDecimal()
        {
            decimal ret = 0;
            if (_contentType == ContentType.OneDecimal)
            {
                if (txt.Text == "")
                    return ret;
                else if (Utils.DecimalTryParseAndRound(txt.Text, out ret))
                    return ret;
                else
                    Utils.DecimalTryParseAndRound(this.Text, out ret);
            }
            return ret;
        }

        public void SetReadOnly(bool b)
        {
            txt.ReadOnly = b;
        }

        /// <summary>
        /// Inactive: no border, normal txt color. NonEditFocus: FixedSingle border on
        /// ElsavexBorderColor, with txt brought to the front. Edit: no border, with txt in the edit
        /// color.
        /// </summary>
        void setState(CellState newState, string why)
        {
            spitStateChangeTo(newState, why);

            _state = newState;
            if (_state == CellState.Inactive)
            {
                this.BackColor = DefaultBorderColor;
                BorderStyle = System.Windows.Forms.BorderStyle.None;
                txt.BackColor = _backColor;
            }
            else if (_state == CellState.NonEditFocus)
            {
                this.BackColor = ElsavexBorderColor;
                BorderStyle = BorderStyle.FixedSingle;
                txt.BringToFront();
                txt.BackColor = _backColor;
            }
            else if (_state == CellState.Edit)
            {
                this.BackColor = DefaultBorderColor;
                this.BackColor = FocusedBorderColor;
                this.BackColor = DefaultBorderColor;
                BorderStyle = System.Windows.Forms.BorderStyle.None;
                txt.BackColor = _backColorEdit;
            }
            spitStyles();
        }

        protected override void OnEnter(EventArgs e)
        {
            // The state is set before the host is told, so the host already sees the cell in Edit.
            setState(CellState.Edit, "user clicked");
            _panelParent.OnCellEnter(this);
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            spit("OnLeave");

            // For hours, text that parses is reformatted with Utils.TimeString, committed and
            // reported to the row by column; text that does not parse is replaced by the last
            // committed Text. Text cells commit what was typed. The host hears of the leave only
            // after the commit.
            if (_contentType == ContentType.OneDecimal)
            {
                decimal d = 0;
                bool ok = Utils.DecimalTryParseAndRound(txt.Text, out d);
                if (ok)
                {
                    txt.Text = Utils.TimeString(d);
                    _propogatingManualEdit = true;
                    this.Text = txt.Text;
                    if (_rowParent != null)
                    {
                        _rowParent.OnHourManuallyEdited(_columnId);
                    }
                    _propogatingManualEdit = false;
                }
                else
                {
                    spit("REVERT");
                    spit("   t- " + txt.Text);
                    spit("   c- " + this.Text);
                    txt.Text = this.Text;
                }
            }
            else
            {
                this.Text = txt.Text;
            }
            _panelParent.OnCellLeave(this);
            base.OnLeave(e);
        }

        public CellState GetState()
        {
            return _state;
        }

        /// <summary>
        /// Returns the edited text, not the committed Text, with CR, LF and tab each turned into a
        /// space, so "a\r\nb" becomes "a  b".
        /// </summary>
        public string GetText()
        {
            ToString();
            string text = this.Text;
            text = txt.Text;
            if (txt.Text.Contains('\n'))
            {
                spit("NEWLINE!");
            }
            text = text.Replace('\r', ' '); //hack for now since we can't allow return in editable cells
            text = text.Replace('\n', ' '); //hack for now since we can't allow return in editable cells
            text = text.Replace('\t', ' '); //hack for now since we can't allow return in editable cells
            return text;
        }

        public void TakeEditFocusEnter()
        {
            setState(CellState.Edit, "TakeEditFocusEnter");
            txt.Focus();
            // Puts the caret at the end, so the existing text is kept and added to.
            txt.SelectionStart = txt.Text.Length;
        }

        public void TakeEditFocusF2()
        {
            setState(CellState.Edit, "TakeEditFocusF2");
            txt.Focus();
            txt.SelectionStart = txt.Text.Length;
        }

        public void TakeEditFocusTyping()
        {
            setState(CellState.Edit, "TakeEditFocusTyping");
            txt.Focus();
            // Selects everything, so the first keystroke replaces the contents.
            txt.SelectAll();
        }

        public void TakeNonEditFocus()
        {
            // Acts only from Inactive; a cell already in Edit stays in Edit.
            if (_state == CellState.Inactive)
            {
                setState(CellState.NonEditFocus, "TakeNonEditFocus if-1");
            }
        }

        public void RelinquishAnyFocus()
        {
            if (_state == CellState.NonEditFocus)
            {
                setState(CellState.Inactive, "RelinquishAnyFocus if");
            }
            else if (_state == CellState.Edit)
            {
                setState(CellState.Inactive, "RelinquishAnyFocus else-if");
            }
        }

        public void RevertToNonEditFocus()
        {
            setState(CellState.NonEditFocus, "RevertToNonEditFocus");
        }

        /// <summary>
        /// Drops uncommitted edits by copying the committed Text back into txt.
        /// </summary>
        public void EscapeCancelChanges()
        {
            setState(CellState.NonEditFocus, "EscapeCancelChanges");
            txt.Text = this.Text;
        }

        public void HandleDelete()
        {
            spit("Delete!");
            // Clears both texts; for OneDecimal the row is notified, so its totals see the empty
            // cell as a change.
            txt.Clear();
            this.Text = "";

            if (_contentType == ContentType.OneDecimal)
            {
                if (_rowParent != null)
                {
                    _rowParent.OnHourManuallyEdited(_columnId);
                }
            }

            spit("Deleted!");
        }

        public void HandleCopy()
        {
            // Copies the edited text through GetText, so any uncommitted change is copied,
            // flattened to one line.
            Clipboard.SetText(this.GetText());
        }

        public void HandlePaste()
        {
            string s = Clipboard.GetText(TextDataFormat.Text);
            // Goes through UserControl_TextChanged into txt; pasted text is neither parsed nor
            // reported to the row here.
            this.Text = s;
        }


        public int ZeroBasedRowNumberIncludingTopTotals
        {
            get
            {
                return _rowParent._row;
            }
        }

        public TaskRowControls RowControls
        {
            get
            {
                return _rowParent;
            }
        }  
    }
}
