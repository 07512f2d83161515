/*
 * Shows one week's timesheet as a scrollable grid of task rows, each a TaskRowControls stored in
 * _taskControls under its one-based row number, plus a totals row (row 0) and, on today's panel, a
 * break row (row -1). Init loads tasks from the week's data file, builds the heading controls on
 * its first call only, creates the rows, then lays out the columns from the two splitters and
 * colours the rows by category run. The insert and delete methods rebuild the dictionary so keys
 * stay contiguous, and slide row controls up or down to match. Keyboard navigation keeps one
 * selected cell in _currentCell. A hidden off-screen text box holds focus while the user navigates
 * and passes typed characters on to that cell once it enters edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public partial class TaskPanel : UserControl,ICellHost
    {
        #region ctor

        private enum DebugTopic
        {
            Cell,
            Dirty
        }
        private void spit(string s)
        {
        }
        private void spit2(string s)
        {
        }
        /// <summary>
        /// Passes on only Cell messages; Dirty messages go nowhere.
        /// </summary>
        private void spit(DebugTopic topic, string s)
        {
            if (topic == DebugTopic.Cell)
                spit(s);
        }
        /// <summary>
        /// Writes each row's key, its inherited category, the row number the row itself holds and
        /// its own category text side by side, so a key that no longer matches _row stands out.
        /// </summary>
        private void spitTasks()
        {
            spit("==");
            spit("Tasks:");
            foreach (var kvp in _taskControls)
            {
                string s = "row: " + kvp.Key;
                s += " category: " + FigureOutCategory(kvp.Key);
                s += " iThinkIAmRow " + kvp.Value._row;
                s += " cat txt: " + kvp.Value.Category;
                spit(s);
            }
        }
        /// <summary>
        /// Measured from a default TextBox in createTopControls and zero until then, which Init
        /// uses to tell whether the heading controls exist yet. RowHeight is one pixel less, and
        /// rows slide by RowHeight when rows are inserted or deleted.
        /// </summary>
        public int RowHeight { get; private set; }
        public int TextBoxHeight { get; private set; }
        public int RadioX { get { return 5; } }
        public int RadioWidth { get { return 14; } }
        public int HourWidthTotal { get { return 37; } }
        public int HourWidthReg { get { return 30; } }
        /// <summary>
        /// Y of the first task row. YBreakWeekday sits 19 above it, at 40, and the break label and
        /// heading row are placed from it.
        /// </summary>
        public int YPosFirstTask { get { return 59; } }
        public int YBreakWeekday { get { return (YPosFirstTask - 19); } }
        public int XPosFirstTxt { get { return 25; } }
        /// <summary>
        /// Index of today within the week, 0 for Sunday, as passed to Init. Today's hours column is
        /// this plus one, because column 0 holds the week total.
        /// </summary>
        public int ZeroBasedTodayIndex { get { return _todayIndex; } }
        TimesheetSidekickApp _app;
        Form _parent;
        IPanelHost _host;
        TaskWeek _taskWeek;
        PanelType _panelType;
        int _todayIndex;

        /// <summary>
        /// _breakControls is row -1 and exists only on a TodaysTask panel. _totalControls is row 0
        /// and holds the column sums that Recalculate writes.
        /// </summary>
        TaskRowControls _breakControls;
        TaskRowControls _totalControls;
        /// <summary>
        /// Task rows keyed 1..Count with no gaps, and each row's _row is kept equal to its key by
        /// the insert and delete rebuilds. Code that walks this dictionary expects rows in key
        /// order, and every rebuild adds keys in ascending order.
        /// </summary>
        Dictionary<int, TaskRowControls> _taskControls;
        ColorManager _colorManager;
        bool _initialized;

        /// <summary>
        /// _hiddenTxt holds keyboard focus while a cell is only selected. _clearingHiddenTxt marks
        /// the reset of its text so TextChanged does not resend it. _currentCell is the single
        /// selected cell, shared by the keyboard, mouse and delete handling.
        /// </summary>
        TextBox _hiddenTxt;
        bool _clearingHiddenTxt;
        ICell _currentCell;

        /// <summary>
        /// Heading controls are built once in createTopControls, and the day-of-month labels get
        /// new text on every Init. The column headings are checkboxes so a day can be toggled to
        /// highlight it.
        /// </summary>
        Label _labMonthYear;
        Label _labDayOfMonthSun;
        Label _labDayOfMonthMon;
        Label _labDayOfMonthTue;
        Label _labDayOfMonthWed;
        Label _labDayOfMonthThu;
        Label _labDayOfMonthFri;
        Label _labDayOfMonthSat;
        CheckBox _labTot;
        CheckBox _labSun;
        CheckBox _labMon;
        CheckBox _labTue;
        CheckBox _labWed;
        CheckBox _labThu;
        CheckBox _labFri;
        CheckBox _labSat;

        public TaskPanel()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// Shows an exception's message in a box. Handlers that catch an error and carry on use it
        /// instead of rethrowing.
        /// </summary>
        private void handle(Exception ex)
        {
            MessageBox.Show(ex.Message, "Panel");
        }
        /// <summary>
        /// Can run more than once on the same control. The hidden box and heading controls are
        /// created on the first call only, while the rows are always torn down and rebuilt from the
        /// week's data file. _initialized stays false during the rebuild, so resize and splitter
        /// events fired meanwhile skip layoutColumns.
        /// </summary>
        public void Init(TimesheetSidekickApp app, Form parent, IPanelHost host, TaskWeek taskWeek, PanelType panelType, int todayIndex)
        {
            _initialized = false;
            _app = app;
            _parent = parent;
            _host = host;
            _taskWeek = taskWeek;
            _panelType = panelType;
            _todayIndex = todayIndex;

            // The hidden box sits off-screen but stays focusable, so it can receive keystrokes
            // during navigation. It is made once; later Init calls keep it.
            if (_hiddenTxt == null)
            {
                _hiddenTxt = new TextBox();
                _hiddenTxt.Location = new Point(-30,-30);
                AddControl(_hiddenTxt);
                // Its TextChanged handler passes whatever is typed on to the current cell.
                _hiddenTxt.TextChanged += _topTxt_TextChanged;
            }

            // Only createTopControls sets TextBoxHeight, so zero means this is the first Init.
            if (TextBoxHeight == 0)
            {
                createTopControls();
            }
            
            // The headings refresh for the new week on every call. Each label shows the first day
            // plus 0 to 6 days, so the numbers restart at 1 where the week crosses a month end.
            _labMonthYear.Text = _taskWeek.MakeMonthYearDescription();
            DateTime d = _taskWeek.FirstDayOfWeek;
            _labDayOfMonthSun.Text = d.Day.ToString();
            _labDayOfMonthMon.Text = d.AddDays(1).Day.ToString();
            _labDayOfMonthTue.Text = d.AddDays(2).Day.ToString();
            _labDayOfMonthWed.Text = d.AddDays(3).Day.ToString();
            _labDayOfMonthThu.Text = d.AddDays(4).Day.ToString();
            _labDayOfMonthFri.Text = d.AddDays(5).Day.ToString();
            _labDayOfMonthSat.Text = d.AddDays(6).Day.ToString();

            // Hiding the panel while rows are removed and added avoids a repaint after each
            // control change; Show comes after addTasks.
            _panel.Hide();
            if (_taskControls != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                // Each old row removes its own controls; the dictionary is then replaced rather
                // than cleared.
                foreach (var kvp in _taskControls)
                {
                    kvp.Value.DeleteRow();
                }

                Cursor.Current = Cursors.Default;
            }
            _taskControls = new Dictionary<int, TaskRowControls>();
            List<Task> tasks = TaskManager.LoadTasks(_taskWeek.MakeDataFilePath());
            // When loading yields no tasks, one blank Task is added so the grid always has a row
            // 1, which layoutColumns, Home and the focus code index directly.
            if (tasks.Count == 0)
            {
                tasks.Add(new Task());
            }
            addTasks(tasks);
            _panel.Show();
            // layoutColumns needs _initialized set and the rows in place, since it sizes every row
            // and aligns the headings to row 1.
            _initialized = true;
            layoutColumns();
            // Only non-today panels fit the splitters to their text and size the parent window to
            // the row count. Today's panel keeps its splitter positions and window size.
            if (panelType != PanelType.TodaysTask)
            {
                makeSplitter1FitTheContents();
                makeSplitter2FitTheContents();
                ResizeParentForNumberOfRows(_taskControls.Count);
            }
            Colorize();
        }
        /// <summary>
        /// Sets the parent form's height from this control's Top, the first-row offset, one
        /// TextBoxHeight per row and a fixed 80, and keeps the width. With Top 0, 10 rows and
        /// TextBoxHeight 20 the height is 0 + 59 + 200 + 80 = 339.
        /// </summary>
        private void ResizeParentForNumberOfRows(int rowCount)
        {
            int thestuffbelow = this.Top;
            thestuffbelow += YPosFirstTask;
            int y = rowCount;
            thestuffbelow += (y * TextBoxHeight);
            thestuffbelow += 80;

            Size s = new Size(_parent.Width, thestuffbelow);
            _parent.Size = s;
        }
        /// <summary>
        /// Initial settings, not by the user... after initialized the user may do different 
        /// things, and the SplitContainer class will handle dragging the bars.
        /// </summary>
        private void createTopControls()
        {
            // This TextBox only measures the default height; it is never added to a container.
            TextBox t = new TextBox();
            TextBoxHeight = t.Height;
            RowHeight = TextBoxHeight - 1;
            t.Hide();

            // The month/year label spans seven regular hour columns (7 × 30 = 210) with centred
            // text. layoutColumns later moves it over the Sunday date.
            _labMonthYear = MakeLabel(350, 0, _taskWeek.MakeMonthYearDescription());
            _labMonthYear.AutoSize = false;
            _labMonthYear.TextAlign = ContentAlignment.MiddleCenter;
            _labMonthYear.Size = new Size(7 * HourWidthReg, _labMonthYear.Height);
            
            // x starts at RadioX, which is 5. On today's panel it moves past the radio and one
            // hour column to 5 + 14 + 30 + 6 = 55, and a Break label goes at y 44 (YBreakWeekday
            // 40 plus 4).
            int x = RadioX;
            int y = YBreakWeekday;
            if (_panelType == PanelType.TodaysTask)
            {
                x = RadioX + RadioWidth + HourWidthReg + 6;
                y = YBreakWeekday;
                // The break row is created with no task, today index -1 and row number -1.
                _breakControls = new TaskRowControls(this,null,-1,-1, RowType.Radio );
                MakeLabel(x, y + 4, "Break");
                y += (TextBoxHeight - 1);
            }
            else
            {
                // Both branches put y one row below YBreakWeekday, and the splitter top goes two
                // pixels under that.
                y += (TextBoxHeight - 1);
            }

            int splitStartX = x;
            spit("split x pos: " + splitStartX);
            splitContainer1.Location = new Point(splitStartX , y + 2);
            // Only layoutColumns reads this value, where it is added to the width of column 1.
            _offsetToSplitter = 0;

            // Starting splitter distances. On non-today panels Init then refits them to the text.
            splitContainer1.SplitterDistance = 20;
            splitContainer2.SplitterDistance = 50;
            splitContainer1.SplitterWidth = 5;
            splitContainer2.SplitterWidth = 5;

            // Day-of-month labels sit at y 22, starting 296 past x (301 normally, 351 on today's
            // panel). Each step is 29 pixels, so each 30-wide label overlaps the next by one
            // pixel. layoutColumns slides them into line later.
            y = 22;
            x -= 4;
            x += 300;
            int w = HourWidthReg - 1;
            DateTime firstDayOfWeek = _taskWeek.FirstDayOfWeek;

            _labDayOfMonthSun = MakeDayOfMonth(x, y, HourWidthReg, firstDayOfWeek.Day.ToString());
            x += w;
            _labDayOfMonthMon = MakeDayOfMonth(x, y, HourWidthReg, firstDayOfWeek.AddDays(1).Day.ToString());
            x += w;
            _labDayOfMonthTue = MakeDayOfMonth(x, y, HourWidthReg, firstDayOfWeek.AddDays(2).Day.ToString());
            x += w;
            _labDayOfMonthWed = MakeDayOfMonth(x, y, HourWidthReg, firstDayOfWeek.AddDays(3).Day.ToString());
            x += w;
            _labDayOfMonthThu = MakeDayOfMonth(x, y, HourWidthReg, firstDayOfWeek.AddDays(4).Day.ToString());
            x += w;
            _labDayOfMonthFri = MakeDayOfMonth(x, y, HourWidthReg, firstDayOfWeek.AddDays(5).Day.ToString());
            x += w;
            _labDayOfMonthSat = MakeDayOfMonth(x, y, HourWidthReg, firstDayOfWeek.AddDays(6).Day.ToString());
            
            x += w;

            y = YBreakWeekday;

            // Column headings restart from 55 less 4, plus 90, which gives 141, or 91 on a
            // CompletedWeek panel. The Week heading is 37 wide, then each day steps 29.
            x = RadioX + RadioWidth + HourWidthReg + 6;
            x -= 4;
            x += 90;

            if (_panelType == PanelType.CompletedWeek)
            {
                x -= 50;
            }
            // Tag -1 marks the Week heading, which MakeColHeading disables. The day headings carry
            // 0 for Sunday through 6 for Saturday.
            _labTot = MakeColHeading(x, y, HourWidthTotal, "Week", -1);
            x += HourWidthTotal;

            spit("CREATING AT X:" + x);
            _labSun = MakeColHeading(x, y, HourWidthReg, "Sun", 0);
            x += w;
            _labMon = MakeColHeading(x, y, HourWidthReg, "M", 1);
            x += w;
            _labTue = MakeColHeading(x, y, HourWidthReg, "Tue", 2);
            x += w;
            _labWed = MakeColHeading(x, y, HourWidthReg, "W", 3);
            x += w;
            _labThu = MakeColHeading(x, y, HourWidthReg, "Thu", 4);
            x += w;
            _labFri = MakeColHeading(x, y, HourWidthReg, "F", 5);
            x += w;
            _labSat = MakeColHeading(x, y, HourWidthReg, "Sat", 6);
            x += w;

            // Only the seven day headings go into the list that the highlight passes walk; Week is
            // left out.
            _listDaysOfWeek = new List<CheckBox>();
            _listDaysOfWeek.Add(_labSun);
            _listDaysOfWeek.Add(_labMon);
            _listDaysOfWeek.Add(_labTue);
            _listDaysOfWeek.Add(_labWed);
            _listDaysOfWeek.Add(_labThu);
            _listDaysOfWeek.Add(_labFri);
            _listDaysOfWeek.Add(_labSat);

            // The totals row is row 0 with no task. Its type depends on the panel, and on today's
            // panel it holds the today cell that Recalculate fills.
            if (_panelType == PanelType.TodaysTask)
            {
                _totalControls = new TaskRowControls(this, null, -1, 0, RowType.TopTotalsWithToday);
            }
            else
            {
                _totalControls = new TaskRowControls(this, null, -1, 0, RowType.TopTotalsHistorical);
            }
        }
        /// <summary>
        /// Read and write the splitter distances of the two containers directly.
        /// </summary>
        public int Splitter1Distance { get { return splitContainer1.SplitterDistance; } set { splitContainer1.SplitterDistance = value; } }
        public int Splitter2Distance { get { return splitContainer2.SplitterDistance; } set { splitContainer2.SplitterDistance = value; } }
        /// <summary>
        /// Works out the three text-column widths from the splitters and the control width and
        /// gives them to every row. It then lines the headings up with row 1 and sets the splitter
        /// container width and the form's minimum size. It returns at once until Init has finished
        /// building rows.
        /// </summary>
        private void layoutColumns()
        {
            if (!_initialized)
                return;

            // A width of 475 leaves 475 − 37 − 210 − 24 = 204 for the text columns. On today's
            // panel it leaves 160, after the radio and today columns are taken off.
            int w = this.Width;
            w -= this.HourWidthTotal;
            w -= (7 * this.HourWidthReg);
            w -= 24;    // scrollbar
            if (_panelType == PanelType.TodaysTask)
            {
                w -= this.RadioWidth;
                w -= this.HourWidthReg;
            }

            spit("layoutColumns - offset to splitter: " + _offsetToSplitter);
            // The first two widths are the splitter distances plus small fixed pads, and the third
            // takes the rest less 22. With distances 20 and 50 and w 204 they are 24, 56 and 204 −
            // 24 − 56 − 22 = 102.
            int col1Width =  splitContainer1.SplitterDistance + _offsetToSplitter + 4;
            int col2Width = splitContainer2.SplitterDistance + 6;
            int col3Width = w - col1Width - col2Width;
            col3Width -= 22;
            spit(col1Width + " / " + col2Width + " / " + col3Width);

            // ok, here we have the widths of the three cols, and now we more or less var-slide the rest of the
            // things on the page to line up!
            this.SuspendLayout();
            
            // Every row gets the same widths. The headings then slide by the shift that AlignTimes
            // returns when it lines the totals row up with row 1.
            foreach (var kvp in _taskControls)
            {
                kvp.Value.SetColumnWidths(col1Width, col2Width, col3Width);
            }

            int diff = 0;
            // Row 1 exists whenever the dictionary is not empty, because keys run 1..Count.
            if (_taskControls.Count > 0)
            {
                diff = _totalControls.AlignTimes(_taskControls[1]);
            }
            spit("diff is " + diff);

            slideControl(_labTot, diff);
            slideControl(_labSun, diff );
            slideControl(_labMon, diff );
            slideControl(_labTue, diff );
            slideControl(_labWed, diff );
            slideControl(_labThu, diff );
            slideControl(_labFri, diff );
            slideControl(_labSat, diff );
            // The date labels move by the gap between the Sunday heading and the Sunday date, so
            // the date row follows the heading row and keeps its own spacing.
            diff = _labSun.Left - _labDayOfMonthSun.Left;
            slideControl(_labDayOfMonthSun, diff);
            slideControl(_labDayOfMonthMon, diff);
            slideControl(_labDayOfMonthTue, diff);
            slideControl(_labDayOfMonthWed, diff);
            slideControl(_labDayOfMonthThu, diff);
            slideControl(_labDayOfMonthFri, diff);
            slideControl(_labDayOfMonthSat, diff);
            _labMonthYear.Location = new Point(_labDayOfMonthSun.Left,_labMonthYear.Top);

            // Resizing the outer container can move the inner splitter, so its distance is saved
            // and restored around the resize. The width is the three columns less 5, which is 177
            // for 24, 56 and 102.
            int s1 = splitContainer2.SplitterDistance;
            splitContainer1.Size = new Size(col1Width + col2Width + col3Width - 5, splitContainer1.Height);
            splitContainer2.SplitterDistance = s1;
            // The form's minimum width grows with the two text columns: 420 plus both splitter
            // distances, with a height of 300.
            int min = splitContainer1.SplitterDistance + splitContainer2.SplitterDistance;

            spit("SET MinSize! 420 + " + min);
            _parent.MinimumSize = new Size(420 + min, 300);

            this.ResumeLayout();
        }
        /// <summary>
        /// Dragging either splitter reruns the whole layout so the rows and headings follow.
        /// </summary>
        private void HandleSplitterMoved(object sender, SplitterEventArgs e)
        {
            layoutColumns();
        }
        /// <summary>
        /// Skipped before Init has set a parent, and while the parent form is minimized.
        /// </summary>
        private void HandlePanelResize(object sender, EventArgs e)
        {
            spit("resize");
            if (_parent == null)
            {
                return;
            }
            if (_parent.WindowState == FormWindowState.Minimized)
            {
                return;
            }
            layoutColumns();
        }
        /// <summary>
        /// Sets column 1 to the widest rendered column-1 text in any row, or 0 when there are no
        /// rows. The inner splitter is saved and restored because moving the outer one can shift
        /// it.
        /// </summary>
        private void makeSplitter1FitTheContents()
        {
            int longest = 0;
            foreach (var kvp in _taskControls)
            {
                int thisLength = kvp.Value.TextRenderWidth(1);
                if (thisLength > longest)
                {
                    longest = thisLength;
                }
            }
            spit("  longest is: " + longest);

            int sd2 = splitContainer2.SplitterDistance;
            splitContainer1.SplitterDistance = longest;
            splitContainer2.SplitterDistance = sd2;
        }
        /// <summary>
        /// Double-clicking a splitter refits its column to the text.
        /// </summary>
        private void Splitter1DoubleClick(object sender, EventArgs e)
        {
            spit("1 double click");
            makeSplitter1FitTheContents();
        }
        /// <summary>
        /// Starts from 6, takes the widest column-2 text, then sets the distance 5 less, so it is
        /// always at least 1; a widest text of 80 gives 75.
        /// </summary>
        private void makeSplitter2FitTheContents()
        {
            int longest = 6;
            foreach (var kvp in _taskControls)
            {
                int thisLength = kvp.Value.TextRenderWidth(2);
                if (thisLength > longest)
                {
                    longest = thisLength;
                }
            }
            spit("  longest is: " + longest);

            splitContainer2.SplitterDistance = longest - 5;
        }
        private void Splitter2DoubleClick(object sender, EventArgs e)
        {
            spit("2 double click");
            makeSplitter2FitTheContents();
        }
        private void slideControl(Control c, int xDistance)
        {
            c.Location = new Point(c.Location.X + xDistance, c.Location.Y);
        }
        /// <summary>
        /// Reads the totals row's today cell to one decimal place, and returns 0 before the top
        /// controls exist.
        /// </summary>
        public decimal HoursRecordedToday()
        {
            if (_totalControls != null)
                return _totalControls._hoursToday.GetValue_OneDecimal();
            return 0;
        }
        #endregion
        /// <summary>
        /// Loop through all the "sorta-fake" checkboxes representing the day of the week, and make
        /// sure that cells are consistent with that state.
        /// </summary>
        #region Colorization
        public void Colorize()
        {
            // The base colours are reset to white first. Each row then gets a pair of colours from
            // a new ColorManager.
            _panel.BackColor = Color.White;

            splitContainer1.Panel1.BackColor = Color.White;
            splitContainer2.Panel1.BackColor = Color.White;
            splitContainer2.Panel2.BackColor = Color.White;

            _colorManager = _app.MakeColorManager();

            if (_taskControls.Count < 1)
                return;

            // colorIndex goes up each time a row has a non-empty category that differs from the
            // last one seen, and rows with a blank category keep the current colour. Categories A,
            // blank, B, A give indices 0, 0, 1, 2, so a name that comes back later gets a new
            // colour. Rows before any category pass -1.
            int colorIndex = -1;
            string lastCat = null;
            foreach (var kvp in _taskControls)
            {
                if (kvp.Value.Category != lastCat && kvp.Value.Category != "")
                {
                    lastCat = kvp.Value.Category;
                    colorIndex++;
                }
                Color c = _colorManager.GetColor(colorIndex);
                Color c2 = _colorManager.GetColor2(colorIndex);
                kvp.Value.SetColor(c, c2);
            }
            // SetColor overwrites highlights, so the day and selection highlights are applied
            // again afterwards.
            ColorizeAssessHighligting();
        }
        #endregion
        #region Creating Rows
        /// <summary>
        /// Rows are numbered from 1 in list order and all get today's index. Recalculate then fills
        /// the totals row.
        /// </summary>
        private void addTasks(List<Task> list)
        {
            int newRow = 0;
            foreach (Task t in list)
            {
                newRow++;

                TaskRowControls trc = null;
                if (_panelType == PanelType.TodaysTask)
                {
                    trc = new TaskRowControls(this, t, _todayIndex, newRow, RowType.TaskWithToday);
                }
                else
                {
                    trc = new TaskRowControls(this, t, _todayIndex, newRow, RowType.TaskHistorical);
                }
                _taskControls.Add(newRow, trc);
            }
            Recalculate();
        }
        #endregion
        /// <summary>
        /// Insert & Remove Rows...
        /// </summary>
        #region Inserting and Deleting RowControls
        public int BottomRow()
        {
            // Keys run 1..Count, so the count is the bottom row's number.
            return _taskControls.Count;
        }
        /// <summary>
        /// The row type follows the panel type: rows with today for TodaysTask, template rows for
        /// TaskTemplate, and historical rows for anything else.
        /// </summary>
        public void InsertBelow(int row)
        {
            RowType rt = RowType.TaskHistorical;
            if (_panelType == PanelType.TodaysTask)
            {
                rt = RowType.TaskWithToday;
            }
            if (_panelType == PanelType.TaskTemplate)
            {
                rt = RowType.Template;
            }
            // all of the rows belowe the inserted row should go down...
            foreach (var kvp in _taskControls)
            {
                // The controls of every row below the insertion point move down one RowHeight
                // before the keys are renumbered.
                if (kvp.Key > row)
                {
                    kvp.Value.SlideControlsUpOrDown(RowHeight);
                }
            }
            // Rebuilds the dictionary in key order. Rows up to row keep their keys, the new row
            // takes row + 1 with the old row + 1 moving to row + 2, and later rows shift by one
            // key. Inserting below 1 in rows 1..3 gives 1, the new 2, the old 2 as 3 and the old 3
            // as 4.
            Dictionary<int, TaskRowControls> newDict = new Dictionary<int, TaskRowControls>();
            foreach (var kvp in _taskControls)
            {
                if (kvp.Key == row + 1)
                {
                    TaskRowControls newTrc = new TaskRowControls(this, null, -1, row + 1,rt);
                    // The new row's column-2 cell becomes the current cell.
                    acceptNewCurrentCellIfNotNull(newTrc.GetCellAtColumn(2));
                    newDict.Add(row + 1, newTrc);
                    newDict.Add(row + 2, kvp.Value);
                    kvp.Value._row = kvp.Value._row + 1;
                }
                else if (kvp.Key <= row)
                {
                    newDict.Add(kvp.Key, kvp.Value);
                }
                else
                {
                    newDict.Add(kvp.Key + 1, kvp.Value);
                    kvp.Value._row = kvp.Value._row + 1;
                }
            }
            // Inserting below the last row, or into an empty grid with row 0, matches no key in
            // the loop, so the new row is added at the end here.
            if (_taskControls.Count == row)
            {
                TaskRowControls newTrc = new TaskRowControls(this, null, -1, row + 1,rt);
                acceptNewCurrentCellIfNotNull(newTrc.GetCellAtColumn(2));
                newDict.Add(row + 1, newTrc);
            }
            _taskControls = newDict;
            
            layoutColumns();
            Colorize();
            // Asks the host to re-evaluate its dirty state, passing the caller's name.
            _host.EvaluateDirty("InsertBelow");
        }
        /// <summary>
        /// Removes one row, then shifts later keys and controls up and keeps the grid from being
        /// empty. If the current cell was on the deleted row, the same column of the row that took
        /// its key becomes current, or the row above when the last row was deleted.
        /// </summary>
        private void deleteRow(int row)
        {
            // are we on the row we want to delete?
            bool selectNewCurrentRow = false;
            int currentRow = -1;
            int currentCol = 0;
            if (_currentCell != null)
            {
                currentRow = _currentCell.ZeroBasedRowNumberIncludingTopTotals;
                currentCol = _currentCell.ZeroBasedColumnNumber;
            }
            if (currentRow == row)
            {
                selectNewCurrentRow = true;
            }
            int onePastTheRow = 0;
            Dictionary<int, TaskRowControls> newDict = new Dictionary<int, TaskRowControls>();
            foreach (var kvp in _taskControls)
            {
                if (kvp.Key == row)
                {
                    // A category typed on the deleted row goes to a blank next row, because
                    // FigureOutCategory gives blank rows the nearest category above them. Without
                    // this, the rows below would fall into the earlier category.
                    if (kvp.Value.Category != "")
                    {
                        // does the category exist in the next row?? if not move here
                        if (_taskControls.ContainsKey(kvp.Key + 1))
                        {
                            TaskRowControls nextTrc = _taskControls[kvp.Key + 1];
                            if (nextTrc._category.Text == "")
                            {
                                nextTrc._category.Text = kvp.Value.Category;
                            }

                        }
                    }
                    kvp.Value.DeleteRow();
                    // Once the deleted key has been passed, each later row moves down one key and
                    // slides up one RowHeight.
                    onePastTheRow = 1;
                }
                else
                {
                    newDict.Add(kvp.Key - onePastTheRow, kvp.Value);
                    kvp.Value._row = kvp.Key - onePastTheRow;

                    if (onePastTheRow == 1)
                    {
                        kvp.Value.SlideControlsUpOrDown(-RowHeight);
                    }
                }
            }
            _taskControls = newDict;
            // As in deleteRows, deleting the only row leaves one empty row in its place.
            if (_taskControls.Count == 0)
            {
                InsertBelow(0);
            }

            layoutColumns();
            Colorize();

            if (selectNewCurrentRow)
            {
                TaskRowControls trc = null;
                // The row now at the deleted key is the former next row. When the last row was
                // deleted, the row above is used.
                if (_taskControls.ContainsKey(row))
                {
                    trc = _taskControls[row];
                }
                else if (_taskControls.ContainsKey(row - 1))
                {
                    trc = _taskControls[row - 1];
                }
                if (trc != null)
                {
                    Cell c = trc.GetCellAtColumn(currentCol);
                    acceptNewCurrentCellIfNotNull(c);
                }
            }
        }
        /// <summary>
        /// Deletes several rows in one rebuild, given existing keys in ascending order. Categories
        /// are passed on first, in that order, so a chain of deleted rows carries a category down
        /// to the first surviving blank row. Deleting rows 2 and 3 where only row 2 has category A
        /// gives row 4 category A, if row 4 was blank.
        /// </summary>
        private void deleteRows(IList<int> rows)
        {
            // dump the categories first for the rows being deleted
            foreach (int row in rows)
            {
                TaskRowControls kvp = _taskControls[row];
                if (kvp.Category != "")
                {
                    // does the category exist in the next category? if not move here
                    if (_taskControls.ContainsKey(row + 1))
                    {
                        TaskRowControls nextTrc = _taskControls[row + 1];
                        if (nextTrc._category.Text == "")
                        {
                            nextTrc._category.Text = kvp.Category;
                        }
                    }
                }
                kvp.DeleteRow();
            }

            Dictionary<int, TaskRowControls> newDict = new Dictionary<int, TaskRowControls>();
            int onePastTheRow = 0;
            // onePastTheRow counts the deleted keys seen so far. With keys 1..5 and rows 2 and 4
            // deleted, row 1 stays 1, row 3 becomes 2 and moves up one RowHeight, and row 5
            // becomes 3 and moves up two.
            foreach (var kvp in _taskControls)
            {
                if (rows.Contains(kvp.Key))
                {
                    onePastTheRow++;
                }
                else
                {
                    int newKey = kvp.Key - onePastTheRow;
                    newDict.Add(newKey, kvp.Value);
                    kvp.Value._row = newKey;
                    if (onePastTheRow > 0)
                    {
                        kvp.Value.SlideControlsUpOrDown(-(onePastTheRow * RowHeight));
                    }
                }
            }
            _taskControls = newDict;

            // Unlike deleteRow, this also resizes the parent window to the new row count.
            ResizeParentForNumberOfRows(_taskControls.Count);
            layoutColumns();
            if (_taskControls.Count == 0)
            {
                InsertBelow(0);
            }
            Colorize();
        }
        #endregion
        #region Selective Deletion
        /// <summary>
        /// Asks before deleting one row. The question shows its inherited category, both
        /// descriptions when they are not empty, and its total hours, and the active timer row
        /// cannot be deleted. The row is highlighted only while the dialog is open, and No is the
        /// default button. The host re-evaluates dirty state whether or not anything was deleted,
        /// and after an error too.
        /// </summary>
        public void HandleDeleteRow(int row)
        {
            int currentRow = -1;
            if (_currentCell != null)
            {
                currentRow = _currentCell.ZeroBasedRowNumberIncludingTopTotals;
            }
            try
            {
                // A key that is not in the dictionary throws, and the catch shows the message.
                var trc = _taskControls[row];
                // MakeTask builds a Task from the row's current text; here it is used only for the
                // total hours.
                Task task = trc.MakeTask("");

                if (trc.IsActiveTimerRow())
                {
                    MessageBox.Show("You cannot delete the active task.", "Delete Task");
                    return;
                }
                string msg = "Are you sure you want to delete this task?" + Environment.NewLine;
                msg += Environment.NewLine;
                msg += "Category: " + FigureOutCategory(row);

                if (trc._desc1.Text != "")
                {
                    msg += Environment.NewLine;
                    msg += trc._desc1.Text;
                }
                if (trc._desc2.Text != "")
                {
                    msg += Environment.NewLine;
                    msg += trc._desc2.Text;
                }
                if (task.TotalHours > 0)
                {
                    msg += Environment.NewLine;
                    msg += Environment.NewLine;
                    msg += "Hours: " + task.TotalHours;
                }

                trc.HighlightRow(true);

                DialogResult dr = MessageBox.Show(msg, "Delete Task",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                trc.HighlightRow(false);

                if (dr == DialogResult.Yes)
                {
                    deleteRow(row);
                }
            }
            catch (Exception ex)
            {
                handle(ex);
            }
            _host.EvaluateDirty("HandleDeleteRow");
        }
        /// <summary>
        /// Column 0 is the week total, so this highlights and ticks every row with no hours
        /// anywhere in the week.
        /// </summary>
        public void HandleSelectRowsWithNoTimes()
        {
            foreach (var kvp in _taskControls)
            {
                if (0 == kvp.Value.HoursFromText(0))
                {
                    kvp.Value.HighlightRow(true);
                    kvp.Value.CheckSelectCheckbox();
                }
            }
        }
        /// <summary>
        /// Matches on the inherited category, so rows with blank category text are picked along
        /// with the category above them.
        /// </summary>
        public void HandleSelectCategory(string cat)
        {
            foreach (var kvp in _taskControls)
            {
                int oneBasedRow = kvp.Key;
                string cat2 = FigureOutCategory(oneBasedRow);
                if (cat == cat2)
                {
                    kvp.Value.HighlightRow(true);
                    kvp.Value.CheckSelectCheckbox();
                }
            }
        }
        /// <summary>
        /// Each narrower match adds one more exact comparison: the task against the first
        /// description, and the details against the second.
        /// </summary>
        public void HandleSelectTask( string cat, string task)
        {
            foreach (var kvp in _taskControls)
            {
                int oneBasedRow = kvp.Key;
                string cat2 = FigureOutCategory(oneBasedRow);
                if (cat == cat2 && task == kvp.Value._desc1.GetText())
                {
                    kvp.Value.HighlightRow(true);
                    kvp.Value.CheckSelectCheckbox();
                }
            }
        }
        public void HandleSelectDetails(string cat, string task, string dets)
        {
            foreach (var kvp in _taskControls)
            {
                int oneBasedRow = kvp.Key;
                string cat2 = FigureOutCategory(oneBasedRow);
                if (cat == cat2 && task == kvp.Value._desc1.GetText() && dets == kvp.Value._desc2.GetText() )
                {
                    kvp.Value.HighlightRow(true);
                    kvp.Value.CheckSelectCheckbox();
                }
            }
        }
        /// <summary>
        /// The search also uses the inherited category; ContainsSearchTerms decides what counts as
        /// a match.
        /// </summary>
        public void HandleSelectRowsWithSearchTerms(List<string> searchTerms,bool caseSensitive, bool withTimeRecorded)
        {
            foreach (var kvp in _taskControls)
            {
                var trc = kvp.Value;
                string cat = FigureOutCategory(kvp.Key);
                if (trc.ContainsSearchTerms(cat, searchTerms,caseSensitive,withTimeRecorded))
                {
                    kvp.Value.HighlightRow(true);
                    kvp.Value.CheckSelectCheckbox();
                }
            }
        }
        public void HandleUnselectAllRows()
        {
            foreach (var kvp in _taskControls)
            {
                kvp.Value.UncheckSelectCheckbox();
            }
        }
        /// <summary>
        /// Deletes every row whose week total is zero, after asking. It refuses while any row is
        /// ticked, and the whole operation stops if a zero-hour row holds the active timer. The
        /// candidate rows are highlighted for the question and un-highlighted again on No.
        /// </summary>
        public void HandleDeleteRowsWithNoTimes()
        {
            // make sure no rows are currently selected
            string title = "Delete Rows";
            foreach (var kvp in _taskControls)
            {
                if (kvp.Value.IsSelectedByUser())
                {
                    MessageBox.Show("Please un-select any selected rows before deleting rows with no times.",title);
                    return;
                }
            }
            // anything to deal with?
            int howMany = 0;
            foreach (var kvp in _taskControls)
            {
                if (0 == kvp.Value.HoursFromText(0))
                {
                    if (kvp.Value.IsActiveTimerRow())
                    {
                        MessageBox.Show("You cannot delete the active task.", title);
                        return;
                    }
                    howMany++;
                }
            }
            if (howMany == 0)
            {
                MessageBox.Show("There are no rows to delete.", title);
                return;
            }
            foreach (var kvp in _taskControls)
            {
                if (0 == kvp.Value.HoursFromText(0))
                {
                    kvp.Value.HighlightRow(true);
                }
            }

            string msg = "Are you sure you want to delete the highlighted rows?";
            if (howMany == 1)
            {
                msg = "Are you sure you want to delete the highlighted row?";
            }
            DialogResult dr = MessageBox.Show(msg, title,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                // The panel is hidden and the wait cursor shown during the deletion, and the
                // elapsed time goes to spit2.
                Cursor.Current = Cursors.WaitCursor;
                _panel.Hide();
                
                var startTime = DateTime.Now;

                // dump 'em
                List<int> toDump = new List<int>();
                // Row numbers are collected in the order the dictionary yields them, which is the
                // ascending order deleteRows expects when it passes categories on.
                foreach (var kvp in _taskControls)
                {
                    if (0 == kvp.Value.HoursFromText(0))
                    {
                        toDump.Add(kvp.Value._row);
                    }
                }
                deleteRows(toDump);
                var end = DateTime.Now;
                spit2("that deletion took: " + end.Subtract(startTime).TotalSeconds);


                Cursor.Current = Cursors.Default;
                _panel.Show();
            }
            else
            {
                foreach (var kvp in _taskControls)
                {
                    kvp.Value.HighlightRow(false);
                }
            }
            _host.EvaluateDirty(title);
        }
        /// <summary>
        /// Deletes the ticked rows after asking. totalX adds up their week totals so the question
        /// can warn about recorded hours. Any ticked row that holds the active timer stops the
        /// operation before a dialog appears.
        /// </summary>
        public void HandleDeleteSelectedRows()
        {
            string title = "Delete Selected Rows";

            // anything to deal with?
            decimal totalX = 0;
            int howMany = 0;
            foreach (var kvp in _taskControls)
            {
                if (kvp.Value.IsSelectedByUser())
                {
                    totalX += kvp.Value.HoursFromText(0);
                    if (kvp.Value.IsActiveTimerRow())
                    {
                        MessageBox.Show("You cannot delete the active task.", title);
                        return;
                    }
                    howMany++;
                }
            }
            if (howMany == 0)
            {
                MessageBox.Show("There are no rows selected.", title);
                return;
            }
            string msg = "Are you sure you want to delete the " + howMany + " selected rows?";
            if (howMany == 1)
            {
                msg = "Are you sure you want to delete the selected row?";
            }
            if (totalX > 0)
            {
                msg += Environment.NewLine;
                msg += Environment.NewLine;
                msg += "Note:" + Environment.NewLine;
                // TimeString formats the sum, and the wording switches between singular and plural
                // by howMany.
                msg += "There are " + TimeString(totalX) + " hours recorded against ";
                if (howMany == 1)
                {
                    msg += "this task.";
                }
                else
                {
                    msg += "these tasks.";
                }
            }

            DialogResult dr = MessageBox.Show(msg, title,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                _panel.Hide();
                
                // dump 'em
                List<int> toDump = new List<int>();
                foreach (var kvp in _taskControls)
                {
                    if (kvp.Value.IsSelectedByUser())
                    {
                        toDump.Add(kvp.Value._row);
                    }
                }
                deleteRows(toDump);

                Cursor.Current = Cursors.Default;
                _panel.Show();
            }
            _host.EvaluateDirty(title);
        }
        #endregion
        /// <summary>
        /// Print, print, print and read data
        /// </summary>
        #region Reading Display Data (The HTM description Stuff Is Here Tho )
        public void HandlePrintRequest()
        {
            // Reads the tasks from the current controls, not from the data file, and hands them to
            // HtmlOutput to show.
            List<Task> storage = ReadTasksFromUi();
            HtmlOutput ho = new HtmlOutput(_app, _taskWeek, storage);
            ho.Show();
        }
        /// <summary>
        /// The checks run in order: the current week is refused, then a week that already has a
        /// data file, then the free version. Only after all three does the file get created, seeded
        /// with tasksToBeginWith, and opened in a new viewer.
        /// </summary>
        public void HandleRequestToCreateTimesheet(DateTime anyDayInTheWeek, TaskWeek tasksToBeginWith)
        {
            TaskWeek tw = new TaskWeek(anyDayInTheWeek, _app);

            string title = "Cannot Create";
            if (tw.IsTheCurrentWeek())
            {
                MessageBox.Show("You cannot create a timesheet for the current week.", title);
                return;
            }
            if (tw.DataFileExists())
            {
                MessageBox.Show("There is already a timesheet for that week.", title);
                return;
            }
            if (_app.IsFreeVersion)
            {
                MessageBox.Show("Sorry..." + Environment.NewLine + Environment.NewLine +
                    "The ability to create arbitrary timesheets is not available with the free version.",
                    _app.AppCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            tw.CreateFileIfItDoesNotExist(tasksToBeginWith);
            FormViewer fv = _app.NewFormViewer(tw);
            fv.Show();
        }
        /// <summary>
        /// Returns the last non-empty category at or above the given row, walking down from the
        /// top, or "(unknown)" if there is none. With categories Admin, blank, Dev, row 2 gives
        /// Admin and row 3 gives Dev. A row number not in the dictionary walks every row and
        /// returns the last category found.
        /// </summary>
        public string FigureOutCategory(int oneBasedRowNumber)
        {
            string cat = "(unknown)";
            foreach (var kvp in _taskControls)
            {
                string s = kvp.Value._category.Text;
                if (s != "")
                {
                    cat = s;
                }
                if (kvp.Key == oneBasedRowNumber)
                {
                    break;
                }
            }
            return cat;
        }
        /// <summary>
        /// Dynamic controls go into the scrolling inner panel, so they scroll together with the
        /// rows.
        /// </summary>
        public void AddControl(Control c)
        {
            _panel.Controls.Add(c);
        }
        public void RemoveControl(Control c)
        {
            _panel.Controls.Remove(c);
        }
        public string TimeString(decimal time)
        {
            return Utils.TimeString(time);
        }
        public Label MakeLabel(int x, int y, string txt)
        {
            Label l = new Label();

            l.Location = new Point(x, y);
            l.AutoSize = true;
            l.Text = txt;
            AddControl(l);
            return l;
        }
        /// <summary>
        /// Date labels use a font two points smaller, a fixed width and centred text.
        /// </summary>
        public Label MakeDayOfMonth(int x, int y, int width, string txt)
        {
            Label l = new Label();
            l.Font = new Font(l.Font.FontFamily, l.Font.Size - 2);
            l.Location = new Point(x, y);
            l.AutoSize = false;
            l.Size = new Size(width, l.Height);
            l.TextAlign = ContentAlignment.MiddleCenter;
            l.Text = txt;
            AddControl(l);
            return l;
        }
		/// <summary>
		/// Checkbox is here to handle hightlighting of all rows with time in the active day.
		/// </summary>
        public CheckBox MakeColHeading(int x, int y, int width, string txt, int zeroBasedDayId)
        {
            // checkbox instead of label, as we highlight the rows with times today in this column.
            CheckBox l = new CheckBox();
            // A flat, borderless checkbox drawn as a button looks like a heading but can be
            // toggled. Its height equals RowHeight, and BringToFront keeps it above any controls
            // that overlap it.
            l.Font = new Font(l.Font.FontFamily, l.Font.Size - 2);
            l.Appearance = Appearance.Button;
            l.FlatStyle = FlatStyle.Flat;
            l.FlatAppearance.BorderSize = 0;
            l.AutoSize = false;
            l.TextAlign = ContentAlignment.MiddleCenter;
            l.Location = new Point(x, y);
            l.Size = new Size(width, TextBoxHeight - 1);
            l.Text = txt;
            // Tag holds the day index the highlight code reads back. The Week heading, -1, is
            // disabled so it never toggles, and its text is set to black.
            l.Tag = zeroBasedDayId;
            l.CheckedChanged += ColHeading_CheckedChanged;
            if (zeroBasedDayId == -1)
            {
                l.Enabled = false;
                l.ForeColor = Color.Black;
            }
            AddControl(l);
            l.BringToFront();


            return l;
        }
        /// <summary>
        /// Unticking repaints every row through Colorize, which reapplies any days still ticked;
        /// ticking only adds that day's highlight. The Tag is unboxed to an int.
        /// </summary>
        public void ColHeading_CheckedChanged(object sender,EventArgs e)
        {
            CheckBox cb = sender as CheckBox;

            int day = (int)cb.Tag;
            spit("day " + day + " is " + cb.Checked);
            if (!cb.Checked)
            {
                Colorize();
                return;
            }
            foreach (var kvp in _taskControls)
            {
                kvp.Value.HighlightDay(cb.Checked, day);
            }
        }
        /// <summary>
        /// Have to check our list of checkboxes to see if any we need to set, to highlight rows with hours for
        /// that day. (Normally only since somehow we get some scenario (like pasting) where a colorize is called
        /// even tho we have checkboxes that have a highlight status.)
        /// </summary>
        List<CheckBox> _listDaysOfWeek;
        /// <summary>
        /// Reapplies highlights after the colours are reset. Each ticked day highlights its cells
        /// in every row, then every ticked row is highlighted as a whole.
        /// </summary>
        public void ColorizeAssessHighligting()
        {
            foreach (var cb in _listDaysOfWeek)
            {
                if (cb.Checked)
                {
                    int day = (int)cb.Tag;
                    foreach (var kvp in _taskControls)
                    {
                        kvp.Value.HighlightDay(true, day);
                    }
                }
            }
            foreach (var kvp in _taskControls)
            {
                if (kvp.Value.IsSelectedByUser())
                {
                    kvp.Value.HighlightRow(true);
                }
            }
        }
        /// <summary>
        /// A day index maps to hour column day + 1, because column 0 is the week total, so Tuesday
        /// (2) reads column 3. A row is highlighted whole when it has hours in any ticked day.
        /// </summary>
        public void HighlightRowsWithNonZeroHoursInTheSelectedColumns()
        {
            foreach (var cb in _listDaysOfWeek)
            {
                if (cb.Checked)
                {
                    int day = (int)cb.Tag;
                    foreach (var kvp in _taskControls)
                    {
                        decimal hours = kvp.Value.HoursFromText(day + 1);
                        if (hours != 0)
                        {
                            spit("highlight row with " + hours);
                            kvp.Value.HighlightRow(true);
                        }
                    }
                }
            }
        }
        #endregion
        #region Change Notification Aka Dirty
        #endregion
        #region UI
        private void _panel_SizeChanged(object sender, EventArgs e)
        {
            spit("size changed");
        }
        /// <summary>
        /// Lists the inherited categories in row order with consecutive repeats dropped, so A, A,
        /// B, A gives A, B, A. Rows above any category add "(unknown)".
        /// </summary>
        public List<string> GetCategories()
        {
            List<string> l = new List<string>();
            string s = null;
            foreach (var kvp in _taskControls)
            {
                int oneBasedRow = kvp.Key;
                string cat = FigureOutCategory(oneBasedRow);
                if (s != cat)
                {
                    s = cat;
                    l.Add(s);
                }
            }
            return l;
        }
        /// <summary>
        /// Returns 0 when the break row holds the timer, the key of the first active task row
        /// otherwise, or -1 when none is active. It reads _breakControls, which exists only on
        /// today's panel.
        /// </summary>
        public int GetSelectedRadio()
        {
            if (_breakControls.IsActiveTimerRow())
            {
                return 0;
            }
            int res = -1;
            foreach (var kvp in _taskControls)
            {
                if (kvp.Value.IsActiveTimerRow())
                {
                    res = kvp.Key;
                    break;
                }
            }
            return res;
        }
        /// <summary>
        /// Zero, or a number past the last row, makes the break row active; any other value picks
        /// the row with that key. Errors are shown in a message box rather than thrown.
        /// </summary>
        public void SelectRadio(int oneBasedTaskId)
        {
            try
            {
                if (oneBasedTaskId == 0)
                {
                    _breakControls.SetAsActiveTimerRow();
                    return;
                }
                if (_taskControls.Count < oneBasedTaskId)
                {
                    _breakControls.SetAsActiveTimerRow();
                    return;
                }
                _taskControls[oneBasedTaskId].SetAsActiveTimerRow();
            }
            catch (Exception ex)
            {
                handle(ex);
            }
        }
        /// <summary>
        /// Each row recalculates its own total, then the totals row gets the column sums: column 0
        /// for the week and columns 1 to 7 for Sunday to Saturday. On today's panel the today cell
        /// copies the totals row's column for today, so with today index 2 it shows the column 3
        /// sum.
        /// </summary>
        public void Recalculate()
        {
            try
            {
                decimal total = 0;
                foreach (var kvp in _taskControls)
                {
                    total += kvp.Value.RecalculateAndUpdateTotal();
                }

                decimal[] cols = new decimal[8];

                foreach (var kvp in _taskControls)
                {
                    total += kvp.Value.RecalculateAndUpdateTotal();
                    for (int i = 0; i < 8; i++)
                    {
                        cols[i] += kvp.Value.HoursFromText(i);
                    }
                }

                _totalControls._totWeek.Text = TimeString(cols[0]);
                _totalControls._day1.Text = TimeString(cols[1]);
                _totalControls._day2.Text = TimeString(cols[2]);
                _totalControls._day3.Text = TimeString(cols[3]);
                _totalControls._day4.Text = TimeString(cols[4]);
                _totalControls._day5.Text = TimeString(cols[5]);
                _totalControls._day6.Text = TimeString(cols[6]);
                _totalControls._day7.Text = TimeString(cols[7]);

                decimal t2 = 0;
                for (int i = 0; i < 8; i++)
                {
                    t2 += cols[i];
                }
                spit("RECALC: tot 1 (double): " + total);
                spit("RECALC: tot 2 (double): " + t2);

                if (_panelType == PanelType.TodaysTask)
                {
                    int whichCol  = ZeroBasedTodayIndex + 1;
                    _totalControls._hoursToday.Text = TimeString(_totalControls.HoursFromText(whichCol));
                }

            }
            catch (Exception ex)
            {
                handle(ex);
            }
        }
        /// <summary>
        /// Adds time to whichever row holds the timer. Recalculate sums task rows only, so the
        /// break row path returns without calling it.
        /// </summary>
        public void IncrementActiveItem(int todayIndex)
        {
            try
            {
                int whichItem = GetSelectedRadio();
                if (whichItem == 0)
                {
                    _breakControls.IncrementActive();
                    return;
                }
                var trc = _taskControls[whichItem];
                trc.IncrementActive();
                Recalculate();
            }
            catch (Exception ex)
            {
                handle(ex);
            }
        }
        #endregion
        #region Data Manage
        /// <summary>
        /// Returns one Task per row in dictionary order, built from the current text, with an empty
        /// string passed to MakeTask.
        /// </summary>
        public List<Task> ReadTasksFromUi()
        {
            List<Task> l = new List<Task>();
            foreach (var kvp in _taskControls)
            {
                l.Add(kvp.Value.MakeTask(""));
            }
            return l;
        }
        #endregion
        #region Keyboard
        public void TakeFocus()
        {
            splitContainer1.Panel1.Focus();
        }
        /// <summary>
        /// Returns (first row, category) for each run of equal inherited categories; A, A, B, B, C
        /// gives (1,A), (3,B), (5,C). PageUp uses it.
        /// </summary>
        private List<Tuple<int, string>> getFirstRowOfEachCategory()
        {
            var l = new List<Tuple<int, string>>();
            string prev = null;
            foreach (var kvp in _taskControls)
            {
                int oneBasedRow = kvp.Key;
                string thisOne = FigureOutCategory(oneBasedRow);
                if (prev != thisOne)
                {
                    prev = thisOne;
                    l.Add(new Tuple<int, string>(oneBasedRow, prev));
                }
            }
            return l;
        }
        /// <summary>
        /// Returns (last row, category) for each run. A run ends where the next one begins, so each
        /// change records the row before it. The first change adds a leading (0, null), and the
        /// final row closes the last run. A, A, B, B, C gives (0,null), (2,A), (4,B), (5,C).
        /// PageDown uses it.
        /// </summary>
        private List<Tuple<int, string>> getLastRowOfEachCategory()
        {
            var l = new List<Tuple<int, string>>();
            string prev = null;
            int oneBasedRow = 0;
            foreach (var kvp in _taskControls)
            {
                oneBasedRow = kvp.Key;
                string thisOne = FigureOutCategory(oneBasedRow);
                if (prev != thisOne)
                {
                    l.Add(new Tuple<int, string>(oneBasedRow-1, prev));
                    prev = thisOne;
                }
            }
            l.Add(new Tuple<int, string>(oneBasedRow, prev));
            return l;
        }
        /// <summary>
        /// Focuses the hidden box first so keys reach the panel. When no cell is current it picks
        /// column 0 of row 1, then shows the current cell's non-edit focus.
        /// </summary>
        public void TakeFocusFromForm()
        {
            // it's better if *we* have the focus...
            _hiddenTxt.Focus();
            if (_currentCell == null)
            {
                var r = _taskControls[1];
                if (r != null)
                {
                    _currentCell = r.GetCellAtColumn(0);
                }
            }
            if (_currentCell != null)
            {
                _currentCell.TakeNonEditFocus();
            }
        }
        /*
         1. arrows navigate
         2. return toggles edit state
         3. escape cancels edit state
         4. any displayable key if nav state puts cell into edit state and inserts the char.
         */
        // return true to swallow the key
        public bool HandleFormKeyDown(KeyEventArgs e)
        {
            // Arrows always go to handleArrowKey, and every other key needs a current cell.
            // Return, Escape, Tab and the paging keys work in any state. Home, End, F2, Delete,
            // copy and paste act only when the cell is selected but not being edited.
            spit(DebugTopic.Cell, "HandleFormKeyDown " + e.KeyCode);
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return handleArrowKey(e.KeyCode, e.Shift);
                default:
                    {
                        if (_currentCell == null)
                            return false;


                        CellState cs = _currentCell.GetState();
                        int currentRow = _currentCell.ZeroBasedRowNumberIncludingTopTotals;
                        int currentCol = _currentCell.ZeroBasedColumnNumber;

                        if (e.KeyCode == Keys.Tab)
                        {
                            // Tab reaching the form moves as ProcessTabKey does: forward, or back
                            // with Shift.
                            handleTabKey(!e.Shift);
                            return true;
                        }
                        // PageDown from the totals or break row goes to row 1. From a task row it
                        // goes to the last row of the current run, or, if already there, to the
                        // last row of the next run. With runs ending at 2 and 4, row 1 goes to 2
                        // and row 2 goes to 4. The last row of the final run has no next run, so
                        // the key is not swallowed.
                        if (e.KeyCode == Keys.Next)
                        {
                            if (currentRow < 1)
                            {
                                return acceptNewCurrentCellIfNotNull(_taskControls[1].GetCellAtColumn(_currentCell.ZeroBasedColumnNumber));
                            }
                            var catTuples = getLastRowOfEachCategory();
                            int fromRow = _currentCell.ZeroBasedRowNumberIncludingTopTotals;
                            string fromCat = FigureOutCategory(fromRow);

                            bool foundFromRow = false;
                            int? rowTo = null;
                            foreach (var tup in catTuples)
                            {
                                if (foundFromRow)
                                {
                                    rowTo = tup.Item1;
                                    break;
                                }
                                // Only the run holding fromRow or a later one counts; the same
                                // name can come again higher up.
                                if (tup.Item2 == fromCat && tup.Item1 >= fromRow)
                                {
                                    if (fromRow == tup.Item1)
                                    {
                                        foundFromRow = true;
                                    }
                                    else
                                    {
                                        rowTo = tup.Item1;
                                        break;
                                    }
                                }
                            }
                            if (rowTo != null)
                            {
                                var trc = _taskControls[rowTo.Value];
                                acceptNewCurrentCellIfNotNull(trc.GetCellAtColumn(_currentCell.ZeroBasedColumnNumber));
                                return true;
                            }
                            return false;
                        }
                        // PageUp mirrors this using first rows taken from the bottom up: with runs
                        // starting at 1, 3 and 5, row 4 goes to 3 and row 3 goes to 1. From row 1
                        // or above it moves to the break row's hours cell when in the first
                        // column, and never swallows the key there.
                        if (e.KeyCode == Keys.Prior)
                        {
                            if (currentRow <= 1)
                            {
                                if (currentCol == 0 && _breakControls != null)
                                {
                                    acceptNewCurrentCellIfNotNull(_breakControls._hoursToday);
                                }
                                return false;
                            }
                            var catTuples = getFirstRowOfEachCategory();
                            catTuples.Reverse();
                            int fromRow = _currentCell.ZeroBasedRowNumberIncludingTopTotals;
                            string fromCat = FigureOutCategory(fromRow);

                            bool foundFromRow = false;
                            int? rowTo = null;
                            foreach (var tup in catTuples)
                            {
                                if (foundFromRow)
                                {
                                    rowTo = tup.Item1;
                                    break;
                                }
                                // Only the run holding fromRow or an earlier one counts.
                                if (tup.Item2 == fromCat && tup.Item1 <= fromRow)
                                {
                                    if (tup.Item1 == fromRow)
                                    {
                                        foundFromRow = true;
                                    }
                                    else
                                    {
                                        rowTo = tup.Item1;
                                        break;
                                    }
                                }
                            }
                            if (rowTo != null)
                            {
                                var trc = _taskControls[rowTo.Value];
                                acceptNewCurrentCellIfNotNull(trc.GetCellAtColumn(_currentCell.ZeroBasedColumnNumber));
                                return true;
                            }
                            return false;
                        }
                        // Return toggles between edit and non-edit. After leaving edit, focus goes
                        // back to the hidden box so that later typing passes through it again.
                        if (e.KeyCode == Keys.Return)
                        {
                            if (cs == CellState.Edit)
                            {
                                _currentCell.RevertToNonEditFocus();
                                _hiddenTxt.Focus();
                            }
                            if (cs == CellState.NonEditFocus)
                            {
                                _currentCell.TakeEditFocusEnter();
                            }
                            if (cs == CellState.Inactive)
                            {
                                spit("ERROR?");
                            }
                            return true;
                        }
                        // Escape discards the changes only while editing, but the key is swallowed
                        // in every state.
                        if (e.KeyCode == Keys.Escape)
                        {
                            if (cs == CellState.Edit)
                            {
                                _currentCell.EscapeCancelChanges();
                                _hiddenTxt.Focus();
                            }
                            return true;
                        }
                        if (_currentCell.GetState() != CellState.NonEditFocus)
                        {
                            // don't do the stuff below if not in NonEdit.
                            return false;
                        }




                        // Home on the totals row picks the first of its columns 0 to 6 that holds
                        // a cell, on a task row it picks column 0, and on the break row it does
                        // nothing.
                        if (e.KeyCode == Keys.Home)
                        {
                            if (currentRow == -1)
                            {
                                return false;
                            }
                            if (currentRow == 0)
                            {
                                for (int i = 0; i < 7; i++)
                                {
                                    var cell = _totalControls.GetCellAtColumn(i);
                                    if (cell != null)
                                    {
                                        return acceptNewCurrentCellIfNotNull(cell);
                                    }
                                }
                                return false;
                            }
                            var trc = _taskControls[_currentCell.ZeroBasedRowNumberIncludingTopTotals];
                            return acceptNewCurrentCellIfNotNull(trc.GetCellAtColumn(0));
                        }
                        // End moves to the last cell of the row. On a task row the key is
                        // swallowed even when the cell does not change.
                        if (e.KeyCode == Keys.End)
                        {
                            if (currentRow == -1)
                            {
                                return false;
                            }
                            if (currentRow == 0)
                            {
                                return acceptNewCurrentCellIfNotNull(_totalControls.GetCellAtLastColumn());
                            }
                            var trc = _taskControls[_currentCell.ZeroBasedRowNumberIncludingTopTotals];
                            acceptNewCurrentCellIfNotNull(trc.GetCellAtLastColumn());
                            return true;
                        }
                        if (e.KeyCode == Keys.F2)
                        {
                            handleF2();
                            return true;
                        }
                        if (e.KeyCode == Keys.Delete)
                        {
                            _currentCell.HandleDelete();
                            return true;
                        }



                        // In edit state the method has already returned false, so copy and paste
                        // keys reach the cell's own editor there.
                        if (e.Control && e.KeyCode == Keys.C)
                        {
                            _currentCell.HandleCopy();
                            return true;
                        }
                        if (e.Control && e.KeyCode == Keys.V)
                        {
                            _currentCell.HandlePaste();
                            return true;
                        }
                    }
                    return false;
            }
        }
        /// <summary>
        /// Moves the current cell one step, with rows -1 for the break row, 0 for totals and
        /// 1..Count for tasks. With no current cell it only takes focus. In edit, Left and Right
        /// return false so the editor moves its caret, while Up and Down still change cells. Errors
        /// are shown and the key is not swallowed.
        /// </summary>
        private bool handleArrowKey(Keys k, bool shift)
        {
            try
            {
                if (_currentCell == null)
                {
                    TakeFocusFromForm();
                    return true;
                }

                if (_currentCell != null && _currentCell.GetState() == CellState.Edit)
                {
                    spit(DebugTopic.Cell, "Editing current cell!");
                    if (k == Keys.Left || k == Keys.Right)
                    {
                        return false;
                    }
                }

                int row = _currentCell.ZeroBasedRowNumberIncludingTopTotals;
                int col = _currentCell.ZeroBasedColumnNumber;

                // Left at column 0 of a task row on today's panel makes that row the active timer.
                // At column 0 of the totals row, or on another panel, nothing happens.
                if (k == Keys.Left)
                {
                    if (col == 0)
                    {
                        if (row == 0)
                        {
                            return false;
                        }
                        // all the way over, no can do anymore
                        if (_panelType == PanelType.TodaysTask)
                        {
                            _currentCell.RowControls.SetAsActiveTimerRow();
                            return true;
                        }
                    }
                    if (col > 0)
                    {
                        Cell cnew = _currentCell.RowControls.GetCellAtColumn(col - 1);
                        return acceptNewCurrentCellIfNotNull(cnew);
                    }
                    return false;
                }
                // Right past the last cell toggles the row's select checkbox instead of moving.
                if (k == Keys.Right)
                {
                    Cell cnew = _currentCell.RowControls.GetCellAtColumn(col + 1);
                    if (cnew == null)
                    {
                        _currentCell.RowControls.ToggleSelectCheckbox();
                        return true;
                    }
                    return acceptNewCurrentCellIfNotNull(cnew);
                }
                // Up climbs the task rows, then goes from row 1 to the totals row, then to the
                // break row if there is one. At the break row the key is swallowed with no move.
                if (k == Keys.Up)
                {
                    if (row == 1)
                    {
                        spit("sort-of-top row?");
                        Cell cnew = _totalControls.GetCellAtColumn(col);
                        return acceptNewCurrentCellIfNotNull(cnew);
                    }
                    if (row == 0)
                    {
                        spit("totals row?");
                        if (_breakControls == null)
                        {
                            return false;
                        }
                        Cell cnew = _breakControls.GetCellAtColumn(col);
                        return acceptNewCurrentCellIfNotNull(cnew);
                    }
                    if (row == -1)
                    {
                        spit("break row?");
                        return true;
                    }
                    var trc = _taskControls[row - 1];
                    Cell c2 = trc.GetCellAtColumn(col);
                    return acceptNewCurrentCellIfNotNull(c2);
                }
                // Down goes from the break row to totals and from totals to row 1 (key 0 + 1). At
                // the bottom row the key is swallowed with no move.
                if (k == Keys.Down)
                {
                    if (row == -1)
                    {
                        Cell cnew = _totalControls.GetCellAtColumn(col);
                        return acceptNewCurrentCellIfNotNull(cnew);
                    }
                    if (_taskControls.Count == row)
                    {
                        // last row
                        return true;
                    }
                    var trc = _taskControls[row + 1];
                    Cell c2 = trc.GetCellAtColumn(col);
                    return acceptNewCurrentCellIfNotNull(c2);
                }
            }
            catch (Exception ex)
            {
                handle(ex);
            }
            return false;
        }
        /// <summary>
        /// Tab walks cells in row order and wraps around. Forward from the second description, or
        /// from a time cell after the text columns, goes to the next row's category, wrapping from
        /// the last row to row 1. Backward from the category or a time cell before the text goes to
        /// the previous row's second description, wrapping from row 1 to the last row. Backward
        /// from a time cell after the text goes to the same row's second description.
        /// </summary>
        private void handleTabKey(bool forward)
        {
            if (_currentCell == null)
            {
                TakeFocusFromForm();
                return;
            }
            int row = _currentCell.ZeroBasedRowNumberIncludingTopTotals;
            int col = _currentCell.ZeroBasedColumnNumber;
            Cell cellNext = null;
            var cct = _currentCell.RowControls.GetCellColumnType(_currentCell);

            if (forward)
            {
                if (cct==CellColumnType.Desc2 || cct==CellColumnType.TimeAfterStrings)
                {
                    TaskRowControls next = null;
                    if (_taskControls.ContainsKey(row + 1))
                    {
                        next = _taskControls[row + 1];
                    }
                    else
                    {
                        next = _taskControls[1];
                    }
                    cellNext = next.GetCellForCellColumnType(CellColumnType.Category);
                }
                else
                {
                    cellNext = _currentCell.RowControls.GetCellAtColumn(col + 1);
                }
            }
            else
            {
                if (cct == CellColumnType.TimeBeforeStrings || cct == CellColumnType.Category)
                {
                    TaskRowControls next = null;
                    if (row == 1)
                    {
                        next = _taskControls[_taskControls.Count];
                    }
                    else
                    {
                        next = _taskControls[row - 1];
                    }
                    cellNext = next.GetCellForCellColumnType(CellColumnType.Desc2);
                }
                else if (cct == CellColumnType.TimeAfterStrings)
                {
                    cellNext = _currentCell.RowControls.GetCellForCellColumnType(CellColumnType.Desc2);
                }
                else
                {
                    cellNext = _currentCell.RowControls.GetCellAtColumn(col - 1);
                }
            }
            acceptNewCurrentCellIfNotNull(cellNext);
        }
        /// <summary>
        /// Makes c current only when it is not null and differs from the current cell. Focus first
        /// moves to the hidden box, the old cell drops its focus display, and the new cell takes
        /// non-edit focus. Returns false for null or the same cell, and several callers pass that
        /// on as "not handled".
        /// </summary>
        private bool acceptNewCurrentCellIfNotNull(Cell c)
        {
            spit(DebugTopic.Cell, "accept new current cell");
            if (c != null && c != _currentCell)
            {
                _hiddenTxt.Focus();
                if (_currentCell != null)
                {
                    _currentCell.RelinquishAnyFocus();
                }
                _currentCell = c;
                _currentCell.TakeNonEditFocus();
                return true;
            }
            return false;
        }
        private void handleF2()
        {
            if (_currentCell != null)
            {
                _currentCell.TakeEditFocusF2();
            }
        }

        #endregion
        #region ICellHost stuff
        /// <summary>
        /// A cell entered by mouse or focus becomes current; entering the current cell again
        /// changes nothing.
        /// </summary>
        public void OnCellEnter(Cell c)
        {
            spit(DebugTopic.Cell, "OnCellEnter: " + c);
            acceptNewCurrentCellIfNotNull(c);
        }

        public void OnCellLeave(Cell c)
        {
            spit(DebugTopic.Cell,"OnCellLeave: " + c);
        }
        /// <summary>
        /// Clearing _currentCell first lets acceptNewCurrentCellIfNotNull select column 0 again
        /// even when it was already current, so its non-edit focus is shown again.
        /// </summary>
        public void OnRadioClick(TaskRowControls row)
        {
            spit(DebugTopic.Cell, "OnRadioClick");
            var c = row.GetCellAtColumn(0);
            if (_currentCell == c)
            {
                _currentCell = null;
            }
            acceptNewCurrentCellIfNotNull(c);
        }
        /// <summary>
        /// After a checkbox click, focus returns to the hidden box and the current cell.
        /// </summary>
        public void OnSelectCheckboxClick(TaskRowControls row)
        {
            TakeFocusFromForm();
        }
        #endregion
        /// <summary>
        /// Typing while a cell is only selected lands in the hidden box. The cell is switched to
        /// edit, then the typed text is sent again with SendKeys so it reaches whichever control
        /// now has focus. Resetting the box to empty raises TextChanged again, and
        /// _clearingHiddenTxt makes that call skip the resend.
        /// </summary>
        private void _topTxt_TextChanged(object sender, EventArgs e)
        {
            spit(DebugTopic.Cell,"_topTxt_TextChanged");
            if (_clearingHiddenTxt == false)
            {
                // in edit, let em have it!
                // if nav, kick into edit and let em have their shot
                if (_currentCell != null)
                {
                    var cs = _currentCell.GetState();
                    spit("_topTxt_TextChanged -- CurCel state: " + cs);
                    if (cs == CellState.NonEditFocus)
                    {
                        spit(DebugTopic.Cell, "_topTxt_TextChanged -- getting cell to take focus");
                        _currentCell.TakeEditFocusTyping();
                    }
                    if (cs == CellState.Edit)
                    {
                        spit(DebugTopic.Cell, "_topTxt_TextChanged -- hopefully cell will use this char");
                    }
                }
                SendKeys.Send(escapeForSendKeys(_hiddenTxt.Text));
            }
            _clearingHiddenTxt = true;
            _hiddenTxt.Text = "";
            _clearingHiddenTxt = false;
        }
        /// <summary>
        /// SendKeys treats + ^ % ~ ( ) { } [ ] as commands, so each is wrapped in braces to be
        /// typed literally; a+b becomes a{+}b.
        /// </summary>
        private static string escapeForSendKeys(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in s)
            {
                if ("+^%~(){}[]".IndexOf(ch) >= 0)
                    sb.Append('{').Append(ch).Append('}');
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Leaving the panel drops the cell's focus display but keeps _currentCell, so focus coming
        /// back later resumes on the same cell.
        /// </summary>
        private void _panel_Leave(object sender, EventArgs e)
        {
            if (_currentCell!=null)
            {
                _currentCell.RelinquishAnyFocus();
            }
        }

        /// <summary>
        /// Extra pixels added to column 1's width in layoutColumns; createTopControls sets it to 0.
        /// </summary>
        int _offsetToSplitter;

        #region Keys?
        /// <summary>
        /// Logs the focus state and leaves command-key handling to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            spit(DebugTopic.Cell, "(!) Panel ProcessCmdKey");
            spit(DebugTopic.Cell, "    Focussed? " + Focused);
            // ActiveControl is null when nothing inside the panel has focus.
            spit(DebugTopic.Cell, "    ActiveCtl " + (ActiveControl == null ? "" : ActiveControl.Name));
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Tab and Shift+Tab move between cells instead of cycling through child controls, and
        /// returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessTabKey(bool forward)
        {
            spit(DebugTopic.Cell, "(T) Panel ProcessTabKey");
            handleTabKey(forward);
            return true;
        }
        #endregion




    }
}
