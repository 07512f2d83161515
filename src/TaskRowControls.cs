/*
 * Builds one on-screen row of a timesheet grid and keeps it in step with a Task record. The
 * constructor lays controls out left to right by advancing a running x coordinate, with a y
 * position derived from the row index. Depending on the row type, a row has a radio button, a
 * today-hours cell, a category cell, two description cells, a weekly total, seven day cells, and
 * insert-below and select/delete controls. Each control is added to the panel and to the row's own
 * _controls list, which deletion, column lookup and vertical sliding walk later. Edits, clicks and
 * selections call back into the panel, which recalculates, recolors or inserts and removes rows.
 * Task parses a tab-delimited line into three descriptions and seven day-hour values, and supports
 * comparison and text search.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public class TaskRowControls: UserControl
    {
        /// <summary>
        /// Set to true in the constructor before any control is made; while true, new controls go
        /// onto the panel and get a y position from the row index.
        /// </summary>
        bool _parentToPanel;

        /// <summary>
        /// Created only for Radio and TaskWithToday rows; it stays null for all other row types.
        /// </summary>
        RadioButton _radio;

        /// <summary>
        /// Created only for Radio, TopTotalsWithToday and TaskWithToday rows; it mirrors the day
        /// cell at the panel's today index.
        /// </summary>
        public Cell _hoursToday;
        /// <summary>
        /// The text cells, total and day cells below stay null for Radio rows.
        /// </summary>
        public Cell _category;
        public Cell _desc1;
        public Cell _desc2;

        /// <summary>
        /// Read-only; RecalculateAndUpdateTotal rewrites it with the sum of the seven day cells.
        /// </summary>
        public Cell _totWeek;
        /// <summary>
        /// Day cells carry day-of-week ids 0 to 6, which pick their DayHours entry in the
        /// constructor and MakeTask.
        /// </summary>
        public Cell _day1;
        public Cell _day2;
        public Cell _day3;
        public Cell _day4;
        public Cell _day5;
        public Cell _day6;
        public Cell _day7;

        /// <summary>
        /// The insert and select/delete controls are created only for non-Radio rows and are placed
        /// to the right of _day7.
        /// </summary>
        public RowInsertBelow _insertBelow;
        public RowSelectDelete _selDel;

        TaskPanel _panel;

        /// <summary>
        /// Every control the row owns, in creation order; DeleteRow, the column lookups and
        /// SlideControlsUpOrDown only see controls listed here.
        /// </summary>
        List<Control> _controls;

        /// <summary>
        /// Hides the inherited BackColor; HighlightDay and HighlightRow use it to restore cells
        /// after highlighting.
        /// </summary>
        public Color BackColor { get; set; }

        public Color BackColorEdit { get; set; }

        /// <summary>
        /// Holds Day1 to Day7 in order, so a list index equals the zero-based day of week; null for
        /// Radio rows.
        /// </summary>
        List<Cell> _days;

        /// <summary>
        /// Left edge for the next control; makeCell advances it by the cell width minus 1, so
        /// neighbouring cells overlap by one pixel.
        /// </summary>
        int _x;

        /// <summary>
        /// Row index on the panel; it sets the vertical position and is passed back to the panel on
        /// insert and delete.
        /// </summary>
        public int _row;

        /// <summary>
        /// True when the row was built without a task, or from a task whose three descriptions are
        /// all empty.
        /// </summary>
        private bool _createdWithNoInfo;

        /// <summary>
        /// Takes diagnostic text and does nothing with it.
        /// </summary>
        private void spit(string s)
        {
        }

       

        /// <summary>
        /// todayIndex picks which DayHours entry fills the today cell, and -1 leaves that cell
        /// blank; a null task leaves every cell empty.
        /// </summary>
        public TaskRowControls(TaskPanel panel, Task task, int todayIndex, int row, 
            RowType rowType)
        { 
            _panel = panel;             
            _row = row;
            // The radio, when made, sits at x 5.
            _x = 5;
            
            _parentToPanel = true;

            _controls = new List<Control>();
            if (rowType != RowType.Radio)
            {
                _days = new List<Cell>();
            }

            if (rowType == RowType.Radio || rowType == RowType.TaskWithToday)
            {
                _radio = makeRadio();
                _controls.Add(_radio);
            }
            // Cells start at x 25 whether or not a radio was made, so the first cell column lines
            // up across row types.
            _x = 25;

  

            // Incremented once per cell, so category is column 1 when a today cell exists and
            // column 0 otherwise; GetCellAtColumn matches on these numbers.
            int columnZeroBased = 0;
            if (rowType == RowType.Radio || rowType == RowType.TopTotalsWithToday 
                || rowType == RowType.TaskWithToday)
            {
                _hoursToday = makeHourTxt(EditableHoursId.Today, -1, columnZeroBased++);
                _controls.Add(_hoursToday);
            }
            else
            {
                // Rows without a today cell skip the same width, e.g. 25 becomes 25 + HourWidthReg
                // - 1, exactly where a today cell would have left _x.
                _x += _panel.HourWidthReg - 1;
            }

            if (rowType == RowType.TopTotalsHistorical || rowType == RowType.TaskHistorical)
            {
                // Historical rows restart at x 4, dropping the radio and today gap, so their
                // category column starts near the left edge.
                _x = 4;
            }

            if (rowType != RowType.Radio)
            {
                _category = makeTxt(columnZeroBased++);
                _category.TextChanged += Category_TextChanged;


                _desc1 = makeTxt(columnZeroBased++);
                _desc2 = makeTxt(columnZeroBased++);

                _desc1.TextChanged += Description_TextChanged;
                _desc2.TextChanged += Description_TextChanged;


                // The total cell gets day id -1 and, in makeCell, the wider HourWidthTotal.
                _totWeek = makeHourTxt(EditableHoursId.NonEditableTotal, -1, columnZeroBased++);
                _totWeek.SetReadOnly(true);


                _day1 = makeHourTxt(EditableHoursId.Day1, 0, columnZeroBased++);
                _day2 = makeHourTxt(EditableHoursId.Day2, 1, columnZeroBased++);
                _day3 = makeHourTxt(EditableHoursId.Day3, 2, columnZeroBased++);
                _day4 = makeHourTxt(EditableHoursId.Day4, 3, columnZeroBased++);
                _day5 = makeHourTxt(EditableHoursId.Day5, 4, columnZeroBased++);
                _day6 = makeHourTxt(EditableHoursId.Day6, 5, columnZeroBased++);
                _day7 = makeHourTxt(EditableHoursId.Day7, 6, columnZeroBased++);

                _days.Add(_day1);
                _days.Add(_day2);
                _days.Add(_day3);
                _days.Add(_day4);
                _days.Add(_day5);
                _days.Add(_day6);
                _days.Add(_day7);

                // These must be created after _day7, because both are positioned from _day7's
                // right edge and top.
                _insertBelow = makeInsertionBelowControl();

                _selDel = makeSelDelControl();

                // Cells are added in column order, so iterating _controls visits them from left to
                // right.
                _controls.Add(_category);
                _controls.Add(_desc1);
                _controls.Add(_desc2);
                _controls.Add(_totWeek);
                _controls.Add(_day1);
                _controls.Add(_day2);
                _controls.Add(_day3);
                _controls.Add(_day4);
                _controls.Add(_day5);
                _controls.Add(_day6);
                _controls.Add(_day7);

                _controls.Add(_insertBelow);
                _controls.Add(_selDel);
            }


            // Total rows show only hour values: the text cells and the select/delete control are
            // hidden, and every hour cell is made read-only.
            if (rowType == RowType.TopTotalsHistorical || rowType == RowType.TopTotalsWithToday)
            {
                _category.Hide();
                _desc1.Hide();
                _desc2.Hide(); 

                _selDel.Hide();

                // The null check is needed because TopTotalsHistorical rows have no today cell.
                _hoursToday?.SetReadOnly(true);

               
                _totWeek.SetReadOnly(true);
                _day1.SetReadOnly(true);
                _day2.SetReadOnly(true);
                _day3.SetReadOnly(true);
                _day4.SetReadOnly(true);
                _day5.SetReadOnly(true);
                _day6.SetReadOnly(true);
                _day7.SetReadOnly(true);
            }

            // A non-null task requires a non-Radio row type, because the text and day cells used
            // below do not exist on Radio rows.
            if (task != null)
            {
                // TaskWithToday always creates _hoursToday, so only todayIndex needs checking
                // here.
                if (rowType == RowType.TaskWithToday && todayIndex != -1)
                {
                    _hoursToday.Text = Utils.TimeString(task.DayHours[todayIndex]);
                }

                // Task fields are offset by one from the cell names: Desc1 fills the category
                // cell, Desc2 fills _desc1 and Desc3 fills _desc2.
                _category.Text = task.Desc1;
                _desc1.Text = task.Desc2;
                _desc2.Text = task.Desc3;

                if (string.IsNullOrEmpty(task.Desc1) && string.IsNullOrEmpty(task.Desc2) && 
                    string.IsNullOrEmpty(task.Desc3))
                {
                    _createdWithNoInfo = true;   
                }

                foreach (var cell in _days)
                {
                    // Each cell's day id selects its hours, e.g. _day3 has id 2 and reads
                    // DayHours[2].
                    var textValue = Utils.TimeString(task.DayHours[cell.ZeroBasedDayOfWeekId]);
                    spit(textValue);
                    cell.Text = Utils.TimeString(task.DayHours[cell.ZeroBasedDayOfWeekId]);
                    
                }                
            }
            else
            {
                _createdWithNoInfo = true;
            }            
        }

        /// <summary>
        /// When _parentToPanel is false, the control is created but never added to the panel.
        /// </summary>
        public void AddControl(Control c)
        {
            if (_parentToPanel)
            {
                _panel.AddControl(c);
            }
        }

        /// <summary>
        /// Removes every owned control from the panel; _controls itself is not cleared.
        /// </summary>
        public void DeleteRow()
        {            
            foreach (var c in _controls)
            {
                _panel.RemoveControl(c);
            }
        }

        /// <summary>
        /// Returns the first visible Cell with that column number, or null, e.g. for the hidden
        /// category column of a totals row.
        /// </summary>
        public Cell GetCellAtColumn(int zeroBasedColumnNumber)
        {
            foreach (var c in _controls)
            {
                if (c is Cell)
                {
                    Cell cell = c as Cell;
                    if (cell.ZeroBasedColumnNumber == zeroBasedColumnNumber && cell.Visible)
                    {
                        return cell;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the last Cell in _controls order, ignoring visibility unlike GetCellAtColumn, or
        /// null if the row has none.
        /// </summary>
        public Cell GetCellAtLastColumn()
        {
            Cell cell = null;
            foreach (var c in _controls)
            {
                if (c is Cell)
                {
                    cell = c as Cell;
                }
            }

            return cell;
        }

        /// <summary>
        /// Only the four leading cells are mapped; any other column type returns null.
        /// </summary>
        public Cell GetCellForCellColumnType(CellColumnType cct)
        {
            if (cct == CellColumnType.TimeBeforeStrings)
            {
                return _hoursToday;
            }
            else if (cct == CellColumnType.Category)
            {
                return _category;
            }
            else if (cct == CellColumnType.Desc1)
            {
                return _desc1;
            }
            else if (cct == CellColumnType.Desc2)
            {
                return _desc2;
            }

            return null;
        }

        /// <summary>
        /// The cast throws for a non-Cell ICell, a null maps to Error, and any cell other than the
        /// four leading ones, including the total and day cells, counts as TimeAfterStrings.
        /// </summary>
        public CellColumnType GetCellColumnType(ICell ic)
        {
            Cell cell = (Cell)ic;
            if (cell == null)
            {
                return CellColumnType.Error;
            }
            else if (cell == _hoursToday)
            {
                return CellColumnType.TimeBeforeStrings;
            }
            else if (cell == _category)
            {
                return CellColumnType.Category;
            }
            else if (cell == _desc1)
            {
                return CellColumnType.Desc1;
            }
            else if (cell == _desc2)
            {
                return CellColumnType.Desc2;
            }

            return CellColumnType.TimeAfterStrings;
        }  

        public string Category
        {
            get { return _category.Text; }
        }

        /// <summary>
        /// Valid only on rows that have a radio, namely Radio and TaskWithToday rows.
        /// </summary>
        public void SetAsActiveTimerRow()
        {
            _radio.Checked = true;
        }

        /// <summary>
        /// These selection helpers do nothing on Radio rows, which have no _selDel.
        /// </summary>
        public void ToggleSelectCheckbox()
        {
            if (_selDel != null)
            {
                _selDel.ToggleSelectionCheckbox();
            }
        }

        public void CheckSelectCheckbox()
        {
            if (_selDel != null)
            {
                _selDel.CheckSelectionCheckbox();
            }
        }

        public void UncheckSelectCheckbox()
        {
            if (_selDel != null)
            {
                _selDel.UncheckSelectionCheckbox();
            }
        }

        /// <summary>
        /// Returns false for rows without a radio.
        /// </summary>
        public bool IsActiveTimerRow()
        {
            return _radio != null && _radio.Checked;
        }

        /// <summary>
        /// Stores both colors and applies them to the today, text and day cells, leaving _totWeek's
        /// colors unchanged; the text and day cells are used unchecked, so this needs a non-Radio
        /// row.
        /// </summary>
        public void SetColor(Color backColor, Color backColorEdit)
        {
            BackColor = backColor;
            BackColorEdit = backColorEdit;

            if (_hoursToday != null)
            {
                _hoursToday.SetCellColors(backColor, backColorEdit);
            }
            _category.SetCellColors(backColor, backColorEdit);
            _desc1.SetCellColors(backColor, backColorEdit);
            _desc2.SetCellColors(backColor, backColorEdit);
            foreach(var c in _days)
            {
                c.SetCellColors(backColor, backColorEdit);
            }
        }

        private Color HighlightColor()
        {
            return ControlPaint.LightLight(Color.Yellow);
        }

        /// <summary>
        /// zeroBasedDayId must be 0 to 6; removing the highlight restores only BackColor through
        /// the single-color overload.
        /// </summary>
        public void HighlightDay(bool hilight, int zeroBasedDayId)
        {
            if (hilight)
            {
                _days[zeroBasedDayId].SetCellColors(HighlightColor());
            }
            else
            {
                _days[zeroBasedDayId].SetCellColors(BackColor);
            }
        }

        /// <summary>
        /// Only the three text cells change color; the hour cells keep theirs.
        /// </summary>
        public void HighlightRow(bool highlight)
        {
            Color c = BackColor;
            if (highlight)
            {
                c = HighlightColor();
            }

            _category.SetCellColors(c);
            _desc1.SetCellColors(c);
            _desc2.SetCellColors(c);           
        }

        /// <summary>
        /// Passing empty tab text gives a Task with empty fields, zero hours and
        /// ImpliedOrExplicitCategory equal to impliedCategory; the cell values then overwrite the
        /// descriptions and hours. ImpliedOrExplicitCategory is not recomputed from the category
        /// cell's text.
        /// </summary>
        public Task MakeTask(string impliedCategory="")
        {
            Task task = new Task("", impliedCategory);

            task.Desc1 = _category.GetText();
            task.Desc2 = _desc1.GetText();
            task.Desc3 = _desc2.GetText();
            task.DayHours[0] = _day1.GetValue_OneDecimal();
            task.DayHours[1] = _day2.GetValue_OneDecimal();
            task.DayHours[2] = _day3.GetValue_OneDecimal();
            task.DayHours[3] = _day4.GetValue_OneDecimal();
            task.DayHours[4] = _day5.GetValue_OneDecimal();
            task.DayHours[5] = _day6.GetValue_OneDecimal();
            task.DayHours[6] = _day7.GetValue_OneDecimal();

            return task;
        }

        /// <summary>
        /// Returns true if any single term matches, and false for an empty term list.
        /// </summary>
        public bool ContainsSearchTerms(string impliedCategory, 
            List<string> searchTerms,
            bool caseSensitive, 
            bool withTimeRecorded)
        {
            var task = MakeTask(impliedCategory);

            foreach (var searchTerm in searchTerms)
            {
                if (task.ContainsText(searchTerm, 
                    caseSensitive, withTimeRecorded))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sums the seven day cells, e.g. 1.5 + 2 + 0.5 = 4.0, writes the panel-formatted total
        /// into _totWeek and returns it.
        /// </summary>
        public decimal RecalculateAndUpdateTotal()
        {
            decimal total = 0;

            foreach (var c in _days)
            {
                total += c.GetValue_OneDecimal();
            }

            _totWeek.Text = _panel.TimeString(total);

            return total;
        }

        /// <summary>
        /// Index 0 parses the weekly total's text and indexes 1 to 7 map to Day1 to Day7, one more
        /// than the day ids; any other index returns 0.
        /// </summary>
        public decimal HoursFromText(int index)
        {
            if (index == 0)
            {
                return HoursFromText( _totWeek);
            }
            else if (index == 1)
            {
                return  _day1.GetValue_OneDecimal();
            }
            else if (index == 2)
            {
                return  _day2.GetValue_OneDecimal();
            }
            else if (index == 3)
            {
                return _day3.GetValue_OneDecimal();
            }
            else if (index == 4)
            {
                return  _day4.GetValue_OneDecimal();
            }
            else if (index == 5)
            {
                return _day5.GetValue_OneDecimal();
            }
            else if (index == 6)
            {
                return  _day6.GetValue_OneDecimal();
            }
            else if (index == 7)
            {
                return _day7.GetValue_OneDecimal();
            }

            return 0;
        }

        /// <summary>
        /// Parses the control's text with the shared helper rather than the cell's
        /// GetValue_OneDecimal.
        /// </summary>
        private decimal HoursFromText(Control txt)
        {
            decimal val = 0;
            Utils.DecimalTryParseAndRound(txt.Text, out val);

            return val;
        }

        /// <summary>
        /// Indexes 1 to 3 map to the category, first and second description cells; any other index
        /// throws.
        /// </summary>
        public int TextBoxWidth(int index)
        {
            if (index == 1)
            {
                return _category.Width;
            }
            else if (index == 2)
            {
                return _desc1.Width;
            }
            else if (index == 3)
            {
                return _desc2.Width;
            }
            throw new Exception("invalid arg to TextBoxWidth");
        }

        /// <summary>
        /// Returns the pixel width the cell's current text needs in its own font, using the same
        /// index mapping as TextBoxWidth.
        /// </summary>
        public int TextRenderWidth(int index)
        {
            if (index == 1)
            {
                return txtWidth(_category);
            }
            else if (index == 2)
            {
                return txtWidth(_desc1);
            }
            else if (index == 3)
            {
                return txtWidth(_desc2);
            }
            throw new Exception("invalid arg to TextRenderWidth");
        }

        private int txtWidth(Cell txt)
        {
            return TextRenderer.MeasureText(txt.Text, txt.Font).Width;
        }

        /// <summary>
        /// dify accumulates width changes, so each control moves by the total growth of everything
        /// to its left. For example, category 100 to 120 gives +20 and desc1 moves 20; desc1 150 to
        /// 140 makes dify 10 and desc2 moves 10; an unchanged desc2 then slides the hour block 10.
        /// </summary>
        public void SetColumnWidths(int cat, int desc1, int desc2)
        {
            int dify = cat - _category.Width;

            _category.Width = cat;

            slideControlOver(_desc1, dify);

            // The old _desc1.Width must be read before the assignment on the next line.
            dify += desc1 - _desc1.Width;
            _desc1.Width = desc1;

            slideControlOver(_desc2, dify);

            dify += desc2 - _desc2.Width;
            _desc2.Width = desc2;

            slideTimesAndInsertion(dify);
        }

        /// <summary>
        /// Shifts everything to the right of the descriptions; the radio and today cell lie to the
        /// left and are not moved.
        /// </summary>
        private void slideTimesAndInsertion(int diff)
        {
            slideControlOver(_totWeek, diff);

            slideControlOver(_day1, diff);
            slideControlOver(_day2, diff);
            slideControlOver(_day3, diff);
            slideControlOver(_day4, diff);
            slideControlOver(_day5, diff);
            slideControlOver(_day6, diff);
            slideControlOver(_day7, diff);
            slideControlOver(_insertBelow, diff);
            slideControlOver(_selDel, diff);
        }

        /// <summary>
        /// Moves this row's hour block so its total column starts where the other row's does, e.g.
        /// other at 400 and this at 380 gives a 20-pixel shift, which is returned.
        /// </summary>
        public int AlignTimes(TaskRowControls other)
        {
            int diff = other._totWeek.Left - _totWeek.Left;

            slideTimesAndInsertion(diff);

            return diff;
        }

        /// <summary>
        /// Only X changes; Y is kept.
        /// </summary>
        private void slideControlOver(Control c, int xDistance)
        {
            c.Location = new System.Drawing.Point(c.Location.X + xDistance, c.Location.Y);
        }

        /// <summary>
        /// Moves every owned control, including the radio and the insert and select/delete
        /// controls.
        /// </summary>
        public void SlideControlsUpOrDown(int yDistance)
        {
            foreach (var c in _controls)
            {                
                slideControlUpOrDown(c, yDistance);
            }
        }

        private void slideControlUpOrDown(Control c, int yDistance)
        {
            c.Location = new System.Drawing.Point(c.Location.X, c.Location.Y + yDistance);
        }

        /// <summary>
        /// Uses y = row * 19 + YPosFirstTask - 1, e.g. row 2 with YPosFirstTask 30 gives 67; cells
        /// use TextBoxHeight - 1 as their row pitch instead.
        /// </summary>
        private RadioButton makeRadio()
        {
            RadioButton radio = new RadioButton();            
            radio.Width = _panel.RadioWidth;

            int y = 0;
            if (_parentToPanel)
            {
                y = (_row * 19) + _panel.YPosFirstTask - 1;
            }
            radio.Location = new System.Drawing.Point(_x, y);

            AddControl(radio);

            radio.Click += RadioClicked;

            return radio;
        }

        private Cell makeTxt(int zeroBasedColumnNumber)
        {
            return makeCell(EditableHoursId.NotHours, -1, zeroBasedColumnNumber, Cell.ContentType.Text);
        }

        private Cell makeHourTxt(EditableHoursId id, int zeroBasedDayOfWeekId,
            int zeroBasedColumnNumber)
        {
            return makeCell(id, zeroBasedDayOfWeekId, zeroBasedColumnNumber, Cell.ContentType.OneDecimal);
        }

        /// <summary>
        /// Every cell, text cells included, starts at HourWidthReg except the total, which gets
        /// HourWidthTotal; SetColumnWidths can widen text cells later.
        /// </summary>
        private Cell makeCell(EditableHoursId id, int zeroBasedDayOfWeekId, int zeroBasedColumnNumber,
            Cell.ContentType ct)
        {
            Cell cell = new Cell();

            cell.Init2(_panel, this, id, zeroBasedDayOfWeekId, zeroBasedColumnNumber, ct);
                
            int topOffset = 0;
            if (_parentToPanel)
            {
                // Rows overlap by one pixel vertically, e.g. TextBoxHeight 20, row 3 and
                // YPosFirstTask 30 give 19 * 3 + 30 = 87.
                topOffset = ((_panel.TextBoxHeight - 1) * _row) + _panel.YPosFirstTask;
            }

            cell.Location = new System.Drawing.Point(_x, topOffset);


            if (id == EditableHoursId.NonEditableTotal)
            {
                cell.Width = _panel.HourWidthTotal;
            }
            else
            {
                cell.Width = _panel.HourWidthReg;
            }

            AddControl(cell);


            // This advance is what places the next cell and gives the constructor's column layout.
            _x += cell.Width - 1;


            return cell;
        }

        /// <summary>
        /// Placed 2 pixels right of _day7 and 14 below its top, and added to the panel directly
        /// rather than through AddControl.
        /// </summary>
        private RowInsertBelow makeInsertionBelowControl()
        {
            int x = _day7.Right + 2;
            int y = _day7.Top;
            y += 14;

            RowInsertBelow insertBelow = new RowInsertBelow(this);
             insertBelow.Location = new System.Drawing.Point(x, y);


            _panel.AddControl(insertBelow);

            return insertBelow;
        }

        /// <summary>
        /// Placed 10 pixels right of _day7, level with its top.
        /// </summary>
        private RowSelectDelete makeSelDelControl()
        {
            int x = _day7.Right;
            int y = _day7.Top;
            x += 10;

            RowSelectDelete selDel = new RowSelectDelete(this);
            selDel.Location = new System.Drawing.Point(x, y);


            _panel.AddControl(selDel);

            return selDel;
        }

        /// <summary>
        /// The panel receives the row itself, so it can tell which row became active.
        /// </summary>
        private void RadioClicked(object sender, EventArgs e)
        {
            _panel.OnRadioClick(this);
        }

        /// <summary>
        /// Routes a link click to OnInsertBelowClicked.
        /// </summary>
        private void InsertionClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnInsertBelowClicked();
        }

        /// <summary>
        /// The panel inserts relative to this row's index.
        /// </summary>
        public void OnInsertBelowClicked()
        {
            spit("insert below row: " + _row);

            _panel.InsertBelow(_row);
           
        }

        /// <summary>
        /// Every change to the category text makes the panel recolor.
        /// </summary>
        private void Category_TextChanged(object sender, EventArgs e)
        {
            spit("cat: " + _category.Text);

            if (_category.Text == "?")
            {
                foreach (var c in _controls)
                {                    
                    spit(c.Name + " is at " + c.Location.X + "," + c.Location.Y);
                }
            }

            _panel.Colorize();

            maybeAddNewBlankRow();            
        }

        private void maybeAddNewBlankRow()
        {
        }

        private void Description_TextChanged(object sender, EventArgs e)
        {
            maybeAddNewBlankRow();
        }

        /// <summary>
        /// Needs a row with _selDel, which means a non-Radio row.
        /// </summary>
        public bool IsSelectedByUser()
        {
            return _selDel.SelectionIsChecked();
        }

        /// <summary>
        /// Highlights the text cells first, then notifies the panel.
        /// </summary>
        public void OnSelectClicked(bool selected)
        {
            spit("select");
            HighlightRow(selected);

            _panel.OnSelectCheckboxClick(this);
        }

        /// <summary>
        /// The panel deletes by row index rather than by reference.
        /// </summary>
        public void OnDeleteClicked()
        {
            spit("delete");
            _panel.HandleDeleteRow(_row);
        }

        /// <summary>
        /// Keeps the today cell and today's day cell equal, then has the panel recalculate. A day
        /// id maps to a day index as (int)id - 1, so Day1 to Day7 are expected to be 1 to 7; e.g.
        /// Day3 gives 2, and if today is index 2 the today cell copies it.
        /// </summary>
        public void OnHourManuallyEdited(EditableHoursId id)
        {
            spit("MANUAL EDIT!");

            if (id == EditableHoursId.Today)
            {
                int zeroBasedForToday = _panel.ZeroBasedTodayIndex;

                // Radio rows have no day cells, so there only the today cell holds the value.
                if (_days != null)
                {
                    _days[zeroBasedForToday].Text = _hoursToday.Text;                   
                }
            }
            else
            {
                int zeroBasedForToday = (int)id - 1;
                if (zeroBasedForToday == _panel.ZeroBasedTodayIndex)
                {
                    _hoursToday.Text = _days[zeroBasedForToday].Text;
                }
            }

            _panel.Recalculate();
        }

        /// <summary>
        /// Adds 0.1 hour, e.g. 1.2 to 1.3, to the today cell and copies it into today's day cell;
        /// the totals are not recalculated here.
        /// </summary>
        public void IncrementActive()
        {            
            decimal h = _hoursToday.GetValue_OneDecimal();
            h += 0.1M;


            _hoursToday.Text = _panel.TimeString(h);

            if (_days != null )
            {
                _days[_panel.ZeroBasedTodayIndex].Text = _hoursToday.Text;
            }
        }
    }


    /// <summary>
    /// One timesheet line: three descriptions and seven daily hour values.
    /// </summary>
    public class Task
    {
        /// <summary>
        /// Desc1 when it is non-empty, otherwise the fallback passed in; it is set only in the
        /// constructor.
        /// </summary>
        public string ImpliedOrExplicitCategory { get; set; }
        public string Desc1 { get; set; }
        public string Desc2 { get; set; }
        public string Desc3 { get; set; }

        /// <summary>
        /// Both constructors make it length 7, indexed 0 to 6.
        /// </summary>
        public decimal[] DayHours { get; set; }

        public decimal TotalHours
        {
            get
            {
                decimal totalDecimalHours = 0;

                foreach (var h in DayHours)
                {
                    totalDecimalHours += h;
                }

                return totalDecimalHours;
            }
        }

        /// <summary>
        /// Empty text gives empty descriptions, zero hours and an empty category.
        /// </summary>
        public Task()
            : this("", "")
        {

        }

        /// <summary>
        /// Fields 0 to 2 are the descriptions, field 3 is not read and fields 4 to 10 are the days.
        /// Any exception is swallowed and leaves a partly filled task, e.g. a null string throws in
        /// Split, leaving the descriptions null and the hours zero.
        /// </summary>
        public Task(string tabDelimited, string possibleImpliedCategory)
        {
            DayHours = new decimal[7];

            try
            {
                var split = tabDelimited.Split('\t');

                List<string> row = split.ToList();

                // Appending 11 empty fields to any row shorter than 11 guarantees index 10 exists,
                // e.g. 6 fields become 17.
                if (row.Count < 11)
                {
                    //row was manually edited to remove too many trailing tabs.
                    for (int i = 1; i < 12; i++)
                    {
                        row.Add("");
                    }

                }

                Desc1 = row[0];
                Desc2 = row[1];
                Desc3 = row[2];

                ImpliedOrExplicitCategory = Desc1;
                if (ImpliedOrExplicitCategory == "")
                {
                    ImpliedOrExplicitCategory = possibleImpliedCategory;
                }

                for (int i = 0; i < 7; i++)
                {
                    // An empty or unparseable field leaves that day at 0.
                    string strForDay = row[4 + i];
                    decimal hourVal;
                    DayHours[i] = 0;
                    if (Utils.DecimalTryParseAndRound(strForDay, out hourVal))
                    {
                        DayHours[i] = hourVal;
                    }
                }
            }
            catch (Exception e)
            {
                spit(e.Message);
            }
        }

        /// <summary>
        /// Compares the descriptions and hours only, not ImpliedOrExplicitCategory; t2 must be
        /// non-null.
        /// </summary>
        public bool IsDifferent(Task t2)
        {
            if (Desc1 != t2.Desc1)
            {
                return true;
            }

            if (Desc2 != t2.Desc2)
            {
                return true;
            }

            if (Desc3 != t2.Desc3)
            {
                return true;
            }

            for (int i = 0; i < 7; i++)
            {
                if (DayHours[i] != t2.DayHours[i])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Substring match over the category and the three descriptions; a null category counts as
        /// empty but the descriptions must be non-null, and case-insensitive mode lowercases both
        /// sides.
        /// </summary>
        public bool ContainsText(string text, bool caseSensitive)
        {
            string impliedCategory = ImpliedOrExplicitCategory;
            string desc1 = Desc1;
            string desc2 = Desc2;
            string desc3 = Desc3;

            if (impliedCategory == null)
            {
                impliedCategory = "";
            }

            if (!caseSensitive)
            {
                text = text.ToLower();
                impliedCategory = impliedCategory.ToLower();
                desc1 = desc1.ToLower();
                desc2 = desc2.ToLower();
                desc3 = desc3.ToLower();
            }

            if (impliedCategory.Contains(text))
            {
                return true;
            }

            if (desc1.Contains(text))
            {
                return true;
            }

            if (desc2.Contains(text))
            {
                return true;
            }

            if (desc3.Contains(text))
            {
                return true;
            }           

            return false;
        }

        /// <summary>
        /// withTimeRecorded rejects text matches on tasks whose hours total 0, e.g. a match on a
        /// task with no hours returns false.
        /// </summary>
        public bool ContainsText(string text, bool caseSensitive, bool withTimeRecorded)
        {
            bool bret = false;
            if (ContainsText(text, caseSensitive))
            {
                bret = true;
                if (withTimeRecorded && TotalHours == 0)
                {
                    bret = false;
                }
            }

            return bret;
        }

        private void spit(string s)
        {
        }
    }
}
