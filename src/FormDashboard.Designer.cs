namespace TimesheetSidekick
{
    partial class FormDashboard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_tools_search = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_tools_bulk_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_tools_options = new System.Windows.Forms.ToolStripMenuItem();
            this.groupboxTimePeriod = new System.Windows.Forms.GroupBox();
            this.chkTimeIncludeThisWeek = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTimeMostRecentWeeks = new System.Windows.Forms.TextBox();
            this.radioTimeRecentWeeks = new System.Windows.Forms.RadioButton();
            this.cmdHelpDate = new System.Windows.Forms.LinkLabel();
            this.cmdHelpMQY = new System.Windows.Forms.LinkLabel();
            this.radioTimeLastQuarter = new System.Windows.Forms.RadioButton();
            this.radioTimeThisQuarter = new System.Windows.Forms.RadioButton();
            this.radioTimeLastYear = new System.Windows.Forms.RadioButton();
            this.radioTimeLastMonth = new System.Windows.Forms.RadioButton();
            this.radioTimeThisYear = new System.Windows.Forms.RadioButton();
            this.radioTimeThisMonth = new System.Windows.Forms.RadioButton();
            this.radioTimeLastWeek = new System.Windows.Forms.RadioButton();
            this.radioTimeThisWeek = new System.Windows.Forms.RadioButton();
            this.radioTimeMonthYear = new System.Windows.Forms.RadioButton();
            this.btnTimePickEnd = new System.Windows.Forms.Button();
            this.btnTimePickStart = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTimeEnd = new System.Windows.Forms.TextBox();
            this.txtTimeMQY = new System.Windows.Forms.TextBox();
            this.txtTimeStart = new System.Windows.Forms.TextBox();
            this.radioTimeLimit = new System.Windows.Forms.RadioButton();
            this.radioTimeAll = new System.Windows.Forms.RadioButton();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCurrentlyShowing2 = new System.Windows.Forms.TextBox();
            this.txtCurrentlyShowing1 = new System.Windows.Forms.TextBox();
            this.labLevel = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.groupOrder = new System.Windows.Forms.GroupBox();
            this.radioOrderAppearance = new System.Windows.Forms.RadioButton();
            this.radioOrderPercentage = new System.Windows.Forms.RadioButton();
            this.radioOrderAlphabetical = new System.Windows.Forms.RadioButton();
            this.groupPieLabels = new System.Windows.Forms.GroupBox();
            this.chkRemoveSegment1 = new System.Windows.Forms.CheckBox();
            this.chkRemoveSegment2 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTruncate = new System.Windows.Forms.TextBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeeks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOldest = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colNewest = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pie = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.menuStrip1.SuspendLayout();
            this.groupboxTimePeriod.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupOrder.SuspendLayout();
            this.groupPieLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1100, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_tools_search,
            this.menu_tools_bulk_edit,
            this.toolStripSeparator1,
            this.menu_tools_options});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // menu_tools_search
            // 
            this.menu_tools_search.Name = "menu_tools_search";
            this.menu_tools_search.Size = new System.Drawing.Size(197, 22);
            this.menu_tools_search.Text = "&Search...";
            this.menu_tools_search.Click += new System.EventHandler(this.menu_tools_search_Click);
            // 
            // menu_tools_bulk_edit
            // 
            this.menu_tools_bulk_edit.Name = "menu_tools_bulk_edit";
            this.menu_tools_bulk_edit.Size = new System.Drawing.Size(197, 22);
            this.menu_tools_bulk_edit.Text = "Search and &Replace...";
            this.menu_tools_bulk_edit.Click += new System.EventHandler(this.menu_tools_bulk_edit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(194, 6);
            // 
            // menu_tools_options
            // 
            this.menu_tools_options.Name = "menu_tools_options";
            this.menu_tools_options.Size = new System.Drawing.Size(197, 22);
            this.menu_tools_options.Text = "&Options...";
            this.menu_tools_options.Click += new System.EventHandler(this.menu_tools_options_Click);
            // 
            // groupboxTimePeriod
            // 
            this.groupboxTimePeriod.Controls.Add(this.chkTimeIncludeThisWeek);
            this.groupboxTimePeriod.Controls.Add(this.label9);
            this.groupboxTimePeriod.Controls.Add(this.txtTimeMostRecentWeeks);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeRecentWeeks);
            this.groupboxTimePeriod.Controls.Add(this.cmdHelpDate);
            this.groupboxTimePeriod.Controls.Add(this.cmdHelpMQY);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeLastQuarter);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeThisQuarter);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeLastYear);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeLastMonth);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeThisYear);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeThisMonth);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeLastWeek);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeThisWeek);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeMonthYear);
            this.groupboxTimePeriod.Controls.Add(this.btnTimePickEnd);
            this.groupboxTimePeriod.Controls.Add(this.btnTimePickStart);
            this.groupboxTimePeriod.Controls.Add(this.label3);
            this.groupboxTimePeriod.Controls.Add(this.label2);
            this.groupboxTimePeriod.Controls.Add(this.txtTimeEnd);
            this.groupboxTimePeriod.Controls.Add(this.txtTimeMQY);
            this.groupboxTimePeriod.Controls.Add(this.txtTimeStart);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeLimit);
            this.groupboxTimePeriod.Controls.Add(this.radioTimeAll);
            this.groupboxTimePeriod.Location = new System.Drawing.Point(12, 38);
            this.groupboxTimePeriod.Name = "groupboxTimePeriod";
            this.groupboxTimePeriod.Size = new System.Drawing.Size(213, 356);
            this.groupboxTimePeriod.TabIndex = 1;
            this.groupboxTimePeriod.TabStop = false;
            this.groupboxTimePeriod.Text = "Time Period";
            // 
            // chkTimeIncludeThisWeek
            // 
            this.chkTimeIncludeThisWeek.AutoSize = true;
            this.chkTimeIncludeThisWeek.Location = new System.Drawing.Point(48, 181);
            this.chkTimeIncludeThisWeek.Name = "chkTimeIncludeThisWeek";
            this.chkTimeIncludeThisWeek.Size = new System.Drawing.Size(112, 17);
            this.chkTimeIncludeThisWeek.TabIndex = 12;
            this.chkTimeIncludeThisWeek.Text = "Include this Week";
            this.chkTimeIncludeThisWeek.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(141, 158);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Weeks";
            // 
            // txtTimeMostRecentWeeks
            // 
            this.txtTimeMostRecentWeeks.Location = new System.Drawing.Point(103, 155);
            this.txtTimeMostRecentWeeks.Name = "txtTimeMostRecentWeeks";
            this.txtTimeMostRecentWeeks.Size = new System.Drawing.Size(34, 20);
            this.txtTimeMostRecentWeeks.TabIndex = 10;
            // 
            // radioTimeRecentWeeks
            // 
            this.radioTimeRecentWeeks.AutoSize = true;
            this.radioTimeRecentWeeks.Location = new System.Drawing.Point(17, 156);
            this.radioTimeRecentWeeks.Name = "radioTimeRecentWeeks";
            this.radioTimeRecentWeeks.Size = new System.Drawing.Size(86, 17);
            this.radioTimeRecentWeeks.TabIndex = 9;
            this.radioTimeRecentWeeks.TabStop = true;
            this.radioTimeRecentWeeks.Text = "Most Recent";
            this.radioTimeRecentWeeks.UseVisualStyleBackColor = true;
            // 
            // cmdHelpDate
            // 
            this.cmdHelpDate.ActiveLinkColor = System.Drawing.Color.Gray;
            this.cmdHelpDate.AutoSize = true;
            this.cmdHelpDate.BackColor = System.Drawing.Color.White;
            this.cmdHelpDate.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.cmdHelpDate.LinkColor = System.Drawing.Color.Silver;
            this.cmdHelpDate.Location = new System.Drawing.Point(185, 308);
            this.cmdHelpDate.Name = "cmdHelpDate";
            this.cmdHelpDate.Size = new System.Drawing.Size(19, 13);
            this.cmdHelpDate.TabIndex = 20;
            this.cmdHelpDate.TabStop = true;
            this.cmdHelpDate.Text = " ? ";
            this.cmdHelpDate.VisitedLinkColor = System.Drawing.Color.Silver;
            this.cmdHelpDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cmdHelpDate_LinkClicked);
            // 
            // cmdHelpMQY
            // 
            this.cmdHelpMQY.ActiveLinkColor = System.Drawing.Color.Gray;
            this.cmdHelpMQY.AutoSize = true;
            this.cmdHelpMQY.BackColor = System.Drawing.Color.White;
            this.cmdHelpMQY.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.cmdHelpMQY.LinkColor = System.Drawing.Color.Silver;
            this.cmdHelpMQY.Location = new System.Drawing.Point(152, 242);
            this.cmdHelpMQY.Name = "cmdHelpMQY";
            this.cmdHelpMQY.Size = new System.Drawing.Size(19, 13);
            this.cmdHelpMQY.TabIndex = 15;
            this.cmdHelpMQY.TabStop = true;
            this.cmdHelpMQY.Text = " ? ";
            this.cmdHelpMQY.VisitedLinkColor = System.Drawing.Color.Silver;
            this.cmdHelpMQY.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cmdHelpMQY_LinkClicked);
            // 
            // radioTimeLastQuarter
            // 
            this.radioTimeLastQuarter.AutoSize = true;
            this.radioTimeLastQuarter.Location = new System.Drawing.Point(114, 95);
            this.radioTimeLastQuarter.Name = "radioTimeLastQuarter";
            this.radioTimeLastQuarter.Size = new System.Drawing.Size(83, 17);
            this.radioTimeLastQuarter.TabIndex = 7;
            this.radioTimeLastQuarter.TabStop = true;
            this.radioTimeLastQuarter.Text = "Last Quarter";
            this.radioTimeLastQuarter.UseVisualStyleBackColor = true;
            // 
            // radioTimeThisQuarter
            // 
            this.radioTimeThisQuarter.AutoSize = true;
            this.radioTimeThisQuarter.Location = new System.Drawing.Point(17, 95);
            this.radioTimeThisQuarter.Name = "radioTimeThisQuarter";
            this.radioTimeThisQuarter.Size = new System.Drawing.Size(83, 17);
            this.radioTimeThisQuarter.TabIndex = 3;
            this.radioTimeThisQuarter.TabStop = true;
            this.radioTimeThisQuarter.Text = "This Quarter";
            this.radioTimeThisQuarter.UseVisualStyleBackColor = true;
            // 
            // radioTimeLastYear
            // 
            this.radioTimeLastYear.AutoSize = true;
            this.radioTimeLastYear.Location = new System.Drawing.Point(114, 116);
            this.radioTimeLastYear.Name = "radioTimeLastYear";
            this.radioTimeLastYear.Size = new System.Drawing.Size(70, 17);
            this.radioTimeLastYear.TabIndex = 8;
            this.radioTimeLastYear.TabStop = true;
            this.radioTimeLastYear.Text = "Last Year";
            this.radioTimeLastYear.UseVisualStyleBackColor = true;
            // 
            // radioTimeLastMonth
            // 
            this.radioTimeLastMonth.AutoSize = true;
            this.radioTimeLastMonth.Location = new System.Drawing.Point(114, 74);
            this.radioTimeLastMonth.Name = "radioTimeLastMonth";
            this.radioTimeLastMonth.Size = new System.Drawing.Size(78, 17);
            this.radioTimeLastMonth.TabIndex = 6;
            this.radioTimeLastMonth.TabStop = true;
            this.radioTimeLastMonth.Text = "Last Month";
            this.radioTimeLastMonth.UseVisualStyleBackColor = true;
            // 
            // radioTimeThisYear
            // 
            this.radioTimeThisYear.AutoSize = true;
            this.radioTimeThisYear.Location = new System.Drawing.Point(17, 116);
            this.radioTimeThisYear.Name = "radioTimeThisYear";
            this.radioTimeThisYear.Size = new System.Drawing.Size(70, 17);
            this.radioTimeThisYear.TabIndex = 4;
            this.radioTimeThisYear.TabStop = true;
            this.radioTimeThisYear.Text = "This Year";
            this.radioTimeThisYear.UseVisualStyleBackColor = true;
            // 
            // radioTimeThisMonth
            // 
            this.radioTimeThisMonth.AutoSize = true;
            this.radioTimeThisMonth.Location = new System.Drawing.Point(17, 74);
            this.radioTimeThisMonth.Name = "radioTimeThisMonth";
            this.radioTimeThisMonth.Size = new System.Drawing.Size(78, 17);
            this.radioTimeThisMonth.TabIndex = 2;
            this.radioTimeThisMonth.TabStop = true;
            this.radioTimeThisMonth.Text = "This Month";
            this.radioTimeThisMonth.UseVisualStyleBackColor = true;
            // 
            // radioTimeLastWeek
            // 
            this.radioTimeLastWeek.AutoSize = true;
            this.radioTimeLastWeek.Location = new System.Drawing.Point(115, 53);
            this.radioTimeLastWeek.Name = "radioTimeLastWeek";
            this.radioTimeLastWeek.Size = new System.Drawing.Size(77, 17);
            this.radioTimeLastWeek.TabIndex = 5;
            this.radioTimeLastWeek.TabStop = true;
            this.radioTimeLastWeek.Text = "Last Week";
            this.radioTimeLastWeek.UseVisualStyleBackColor = true;
            // 
            // radioTimeThisWeek
            // 
            this.radioTimeThisWeek.AutoSize = true;
            this.radioTimeThisWeek.Location = new System.Drawing.Point(17, 53);
            this.radioTimeThisWeek.Name = "radioTimeThisWeek";
            this.radioTimeThisWeek.Size = new System.Drawing.Size(77, 17);
            this.radioTimeThisWeek.TabIndex = 1;
            this.radioTimeThisWeek.TabStop = true;
            this.radioTimeThisWeek.Text = "This Week";
            this.radioTimeThisWeek.UseVisualStyleBackColor = true;
            // 
            // radioTimeMonthYear
            // 
            this.radioTimeMonthYear.AutoSize = true;
            this.radioTimeMonthYear.Location = new System.Drawing.Point(17, 216);
            this.radioTimeMonthYear.Name = "radioTimeMonthYear";
            this.radioTimeMonthYear.Size = new System.Drawing.Size(139, 17);
            this.radioTimeMonthYear.TabIndex = 13;
            this.radioTimeMonthYear.TabStop = true;
            this.radioTimeMonthYear.Text = "Month, Quarter, or Year:";
            this.radioTimeMonthYear.UseVisualStyleBackColor = true;
            // 
            // btnTimePickEnd
            // 
            this.btnTimePickEnd.Location = new System.Drawing.Point(152, 318);
            this.btnTimePickEnd.Name = "btnTimePickEnd";
            this.btnTimePickEnd.Size = new System.Drawing.Size(27, 23);
            this.btnTimePickEnd.TabIndex = 23;
            this.btnTimePickEnd.Text = "...";
            this.btnTimePickEnd.UseVisualStyleBackColor = true;
            this.btnTimePickEnd.Click += new System.EventHandler(this.btnTimePickEnd_Click);
            // 
            // btnTimePickStart
            // 
            this.btnTimePickStart.Location = new System.Drawing.Point(152, 293);
            this.btnTimePickStart.Name = "btnTimePickStart";
            this.btnTimePickStart.Size = new System.Drawing.Size(27, 23);
            this.btnTimePickStart.TabIndex = 19;
            this.btnTimePickStart.Text = "...";
            this.btnTimePickStart.UseVisualStyleBackColor = true;
            this.btnTimePickStart.Click += new System.EventHandler(this.btnTimePickStart_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(38, 322);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "end:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 297);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "start:";
            // 
            // txtTimeEnd
            // 
            this.txtTimeEnd.Location = new System.Drawing.Point(71, 319);
            this.txtTimeEnd.Name = "txtTimeEnd";
            this.txtTimeEnd.Size = new System.Drawing.Size(75, 20);
            this.txtTimeEnd.TabIndex = 22;
            // 
            // txtTimeMQY
            // 
            this.txtTimeMQY.Location = new System.Drawing.Point(71, 239);
            this.txtTimeMQY.Name = "txtTimeMQY";
            this.txtTimeMQY.Size = new System.Drawing.Size(75, 20);
            this.txtTimeMQY.TabIndex = 14;
            // 
            // txtTimeStart
            // 
            this.txtTimeStart.Location = new System.Drawing.Point(71, 294);
            this.txtTimeStart.Name = "txtTimeStart";
            this.txtTimeStart.Size = new System.Drawing.Size(75, 20);
            this.txtTimeStart.TabIndex = 18;
            // 
            // radioTimeLimit
            // 
            this.radioTimeLimit.AutoSize = true;
            this.radioTimeLimit.Location = new System.Drawing.Point(16, 271);
            this.radioTimeLimit.Name = "radioTimeLimit";
            this.radioTimeLimit.Size = new System.Drawing.Size(60, 17);
            this.radioTimeLimit.TabIndex = 16;
            this.radioTimeLimit.TabStop = true;
            this.radioTimeLimit.Text = "Range:";
            this.radioTimeLimit.UseVisualStyleBackColor = true;
            // 
            // radioTimeAll
            // 
            this.radioTimeAll.AutoSize = true;
            this.radioTimeAll.Checked = true;
            this.radioTimeAll.Location = new System.Drawing.Point(16, 20);
            this.radioTimeAll.Name = "radioTimeAll";
            this.radioTimeAll.Size = new System.Drawing.Size(93, 17);
            this.radioTimeAll.TabIndex = 0;
            this.radioTimeAll.TabStop = true;
            this.radioTimeAll.Text = "All Timesheets";
            this.radioTimeAll.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(84, 400);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCurrentlyShowing2);
            this.groupBox2.Controls.Add(this.txtCurrentlyShowing1);
            this.groupBox2.Location = new System.Drawing.Point(12, 433);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(213, 112);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Currently Showing";
            // 
            // txtCurrentlyShowing2
            // 
            this.txtCurrentlyShowing2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCurrentlyShowing2.Location = new System.Drawing.Point(9, 53);
            this.txtCurrentlyShowing2.Multiline = true;
            this.txtCurrentlyShowing2.Name = "txtCurrentlyShowing2";
            this.txtCurrentlyShowing2.Size = new System.Drawing.Size(196, 46);
            this.txtCurrentlyShowing2.TabIndex = 1;
            this.txtCurrentlyShowing2.TabStop = false;
            this.txtCurrentlyShowing2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCurrentlyShowing1
            // 
            this.txtCurrentlyShowing1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCurrentlyShowing1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentlyShowing1.Location = new System.Drawing.Point(9, 27);
            this.txtCurrentlyShowing1.Multiline = true;
            this.txtCurrentlyShowing1.Name = "txtCurrentlyShowing1";
            this.txtCurrentlyShowing1.Size = new System.Drawing.Size(196, 24);
            this.txtCurrentlyShowing1.TabIndex = 0;
            this.txtCurrentlyShowing1.TabStop = false;
            this.txtCurrentlyShowing1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labLevel
            // 
            this.labLevel.AutoSize = true;
            this.labLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labLevel.Location = new System.Drawing.Point(321, 48);
            this.labLevel.Name = "labLevel";
            this.labLevel.Size = new System.Drawing.Size(75, 15);
            this.labLevel.TabIndex = 5;
            this.labLevel.Text = "Categories";
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(240, 44);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "&Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // groupOrder
            // 
            this.groupOrder.Controls.Add(this.radioOrderAlphabetical);
            this.groupOrder.Controls.Add(this.radioOrderPercentage);
            this.groupOrder.Controls.Add(this.radioOrderAppearance);
            this.groupOrder.Location = new System.Drawing.Point(240, 75);
            this.groupOrder.Name = "groupOrder";
            this.groupOrder.Size = new System.Drawing.Size(330, 45);
            this.groupOrder.TabIndex = 6;
            this.groupOrder.TabStop = false;
            this.groupOrder.Text = "Order";
            // 
            // radioOrderAppearance
            // 
            this.radioOrderAppearance.AutoSize = true;
            this.radioOrderAppearance.Checked = true;
            this.radioOrderAppearance.Location = new System.Drawing.Point(12, 19);
            this.radioOrderAppearance.Name = "radioOrderAppearance";
            this.radioOrderAppearance.Size = new System.Drawing.Size(95, 17);
            this.radioOrderAppearance.TabIndex = 0;
            this.radioOrderAppearance.TabStop = true;
            this.radioOrderAppearance.Text = "By Appearance";
            this.radioOrderAppearance.UseVisualStyleBackColor = true;
            this.radioOrderAppearance.CheckedChanged += new System.EventHandler(this.radioOrder_CheckedChanged);
            // 
            // radioOrderPercentage
            // 
            this.radioOrderPercentage.AutoSize = true;
            this.radioOrderPercentage.Location = new System.Drawing.Point(117, 19);
            this.radioOrderPercentage.Name = "radioOrderPercentage";
            this.radioOrderPercentage.Size = new System.Drawing.Size(94, 17);
            this.radioOrderPercentage.TabIndex = 1;
            this.radioOrderPercentage.TabStop = true;
            this.radioOrderPercentage.Text = "By Percentage";
            this.radioOrderPercentage.UseVisualStyleBackColor = true;
            this.radioOrderPercentage.CheckedChanged += new System.EventHandler(this.radioOrder_CheckedChanged);
            // 
            // radioOrderAlphabetical
            // 
            this.radioOrderAlphabetical.AutoSize = true;
            this.radioOrderAlphabetical.Location = new System.Drawing.Point(221, 19);
            this.radioOrderAlphabetical.Name = "radioOrderAlphabetical";
            this.radioOrderAlphabetical.Size = new System.Drawing.Size(83, 17);
            this.radioOrderAlphabetical.TabIndex = 2;
            this.radioOrderAlphabetical.TabStop = true;
            this.radioOrderAlphabetical.Text = "Alphabetical";
            this.radioOrderAlphabetical.UseVisualStyleBackColor = true;
            this.radioOrderAlphabetical.CheckedChanged += new System.EventHandler(this.radioOrder_CheckedChanged);
            // 
            // groupPieLabels
            // 
            this.groupPieLabels.Controls.Add(this.txtTruncate);
            this.groupPieLabels.Controls.Add(this.label4);
            this.groupPieLabels.Controls.Add(this.chkRemoveSegment2);
            this.groupPieLabels.Controls.Add(this.chkRemoveSegment1);
            this.groupPieLabels.Location = new System.Drawing.Point(580, 75);
            this.groupPieLabels.Name = "groupPieLabels";
            this.groupPieLabels.Size = new System.Drawing.Size(400, 45);
            this.groupPieLabels.TabIndex = 7;
            this.groupPieLabels.TabStop = false;
            this.groupPieLabels.Text = "Pie Labels";
            // 
            // chkRemoveSegment1
            // 
            this.chkRemoveSegment1.AutoSize = true;
            this.chkRemoveSegment1.Location = new System.Drawing.Point(12, 19);
            this.chkRemoveSegment1.Name = "chkRemoveSegment1";
            this.chkRemoveSegment1.Size = new System.Drawing.Size(111, 17);
            this.chkRemoveSegment1.TabIndex = 0;
            this.chkRemoveSegment1.Text = "Remove segment 1";
            this.chkRemoveSegment1.UseVisualStyleBackColor = true;
            this.chkRemoveSegment1.CheckedChanged += new System.EventHandler(this.pieLabelOption_Changed);
            // 
            // chkRemoveSegment2
            // 
            this.chkRemoveSegment2.AutoSize = true;
            this.chkRemoveSegment2.Location = new System.Drawing.Point(132, 19);
            this.chkRemoveSegment2.Name = "chkRemoveSegment2";
            this.chkRemoveSegment2.Size = new System.Drawing.Size(111, 17);
            this.chkRemoveSegment2.TabIndex = 1;
            this.chkRemoveSegment2.Text = "Remove segment 2";
            this.chkRemoveSegment2.UseVisualStyleBackColor = true;
            this.chkRemoveSegment2.CheckedChanged += new System.EventHandler(this.pieLabelOption_Changed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(256, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Truncate at";
            // 
            // txtTruncate
            // 
            this.txtTruncate.Location = new System.Drawing.Point(320, 18);
            this.txtTruncate.Name = "txtTruncate";
            this.txtTruncate.Size = new System.Drawing.Size(40, 20);
            this.txtTruncate.TabIndex = 3;
            this.txtTruncate.TextChanged += new System.EventHandler(this.pieLabelOption_Changed);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grid.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem,
            this.colHours,
            this.colPercent,
            this.colWeeks,
            this.colOldest,
            this.colNewest});
            this.grid.Location = new System.Drawing.Point(240, 130);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(480, 415);
            this.grid.TabIndex = 8;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            // 
            // colItem
            // 
            this.colItem.HeaderText = "Category";
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.Width = 160;
            // 
            // colHours
            // 
            this.colHours.HeaderText = "Hours";
            this.colHours.Name = "colHours";
            this.colHours.ReadOnly = true;
            this.colHours.Width = 60;
            // 
            // colPercent
            // 
            this.colPercent.HeaderText = "%";
            this.colPercent.Name = "colPercent";
            this.colPercent.ReadOnly = true;
            this.colPercent.Width = 40;
            // 
            // colWeeks
            // 
            this.colWeeks.HeaderText = "Weeks";
            this.colWeeks.Name = "colWeeks";
            this.colWeeks.ReadOnly = true;
            this.colWeeks.Width = 50;
            // 
            // colOldest
            // 
            this.colOldest.ActiveLinkColor = System.Drawing.Color.Silver;
            this.colOldest.HeaderText = "Oldest";
            this.colOldest.LinkColor = System.Drawing.Color.Green;
            this.colOldest.Name = "colOldest";
            this.colOldest.ReadOnly = true;
            this.colOldest.VisitedLinkColor = System.Drawing.Color.Gray;
            this.colOldest.Width = 80;
            // 
            // colNewest
            // 
            this.colNewest.ActiveLinkColor = System.Drawing.Color.Silver;
            this.colNewest.HeaderText = "Newest";
            this.colNewest.LinkColor = System.Drawing.Color.Green;
            this.colNewest.Name = "colNewest";
            this.colNewest.ReadOnly = true;
            this.colNewest.VisitedLinkColor = System.Drawing.Color.Gray;
            this.colNewest.Width = 80;
            // 
            // pie
            // 
            this.pie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pie.BackColor = System.Drawing.Color.White;
            this.pie.Location = new System.Drawing.Point(730, 130);
            this.pie.Name = "pie";
            series1.Name = "Series1";
            this.pie.Series.Add(series1);
            this.pie.Size = new System.Drawing.Size(358, 415);
            this.pie.TabIndex = 9;
            this.pie.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pie_MouseClick);
            // 
            // FormDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 560);
            this.Controls.Add(this.pie);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.labLevel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.groupPieLabels);
            this.Controls.Add(this.groupOrder);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.groupboxTimePeriod);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormDashboard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Timesheet Sidekick - Dashboard";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDashboard_FormClosed);
            this.Load += new System.EventHandler(this.FormDashboard_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupboxTimePeriod.ResumeLayout(false);
            this.groupboxTimePeriod.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupOrder.ResumeLayout(false);
            this.groupOrder.PerformLayout();
            this.groupPieLabels.ResumeLayout(false);
            this.groupPieLabels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menu_tools_search;
        private System.Windows.Forms.ToolStripMenuItem menu_tools_bulk_edit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menu_tools_options;
        private System.Windows.Forms.GroupBox groupboxTimePeriod;
        private System.Windows.Forms.CheckBox chkTimeIncludeThisWeek;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTimeMostRecentWeeks;
        private System.Windows.Forms.RadioButton radioTimeRecentWeeks;
        private System.Windows.Forms.LinkLabel cmdHelpDate;
        private System.Windows.Forms.LinkLabel cmdHelpMQY;
        private System.Windows.Forms.RadioButton radioTimeLastQuarter;
        private System.Windows.Forms.RadioButton radioTimeThisQuarter;
        private System.Windows.Forms.RadioButton radioTimeLastYear;
        private System.Windows.Forms.RadioButton radioTimeLastMonth;
        private System.Windows.Forms.RadioButton radioTimeThisYear;
        private System.Windows.Forms.RadioButton radioTimeThisMonth;
        private System.Windows.Forms.RadioButton radioTimeLastWeek;
        private System.Windows.Forms.RadioButton radioTimeThisWeek;
        private System.Windows.Forms.RadioButton radioTimeMonthYear;
        private System.Windows.Forms.Button btnTimePickEnd;
        private System.Windows.Forms.Button btnTimePickStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTimeEnd;
        private System.Windows.Forms.TextBox txtTimeMQY;
        private System.Windows.Forms.TextBox txtTimeStart;
        private System.Windows.Forms.RadioButton radioTimeLimit;
        private System.Windows.Forms.RadioButton radioTimeAll;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtCurrentlyShowing2;
        private System.Windows.Forms.TextBox txtCurrentlyShowing1;
        private System.Windows.Forms.Label labLevel;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.GroupBox groupOrder;
        private System.Windows.Forms.RadioButton radioOrderAppearance;
        private System.Windows.Forms.RadioButton radioOrderPercentage;
        private System.Windows.Forms.RadioButton radioOrderAlphabetical;
        private System.Windows.Forms.GroupBox groupPieLabels;
        private System.Windows.Forms.CheckBox chkRemoveSegment1;
        private System.Windows.Forms.CheckBox chkRemoveSegment2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTruncate;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHours;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWeeks;
        private System.Windows.Forms.DataGridViewLinkColumn colOldest;
        private System.Windows.Forms.DataGridViewLinkColumn colNewest;
        private System.Windows.Forms.DataVisualization.Charting.Chart pie;
    }
}
