/*
 * Scans a team folder whose subfolders each hold one member's timesheets, and fills three grids:
 * hours and sheet counts per member, the weeks of one selected member, and a team-wide tally of
 * the categories, tasks or details in use. The folder text box is the source of the team folder;
 * refresh copies it into _app.TeamFolder, which the member grid, the items grid and both link
 * handlers then read, so refresh must run before them. Selecting a team row fills the member grid,
 * and clicking a link cell asks _app to open a timesheet file. Failures in the fill and click
 * handlers are shown in a message box rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public class FormTeamAdmin : Form
    {
        /// <summary>
        /// Shared application object: holds TeamFolder, which several methods read, and opens the
        /// timesheet viewer.
        /// </summary>
        TimesheetSidekickApp _app;

        #region - super standard boiler plate -
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region (super standard) Windows Form Designer generated code
        private IContainer components = null;

        /// <summary>
        /// Root folder of the team; each immediate subfolder is treated as one member. Read by
        /// refresh and by populateTeamGrid.
        /// </summary>
        private TextBox txtFolder;
        /// <summary>
        /// Wired to the same handler as btnRefresh, so both buttons rebuild everything.
        /// </summary>
        private Button btnRefreshTemp;
        /// <summary>
        /// Columns are Name, Sheets, Hours; a change in cell state here drives which member
        /// gridMember shows.
        /// </summary>
        private DataGridView gridTeam;
        private Label label1;
        /// <summary>
        /// Columns are Week, Hours and a link holding "edit" or "create".
        /// </summary>
        private DataGridView gridMember;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewLinkColumn dataGridViewLinkColumn2;
        private Label labCurrentMember;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        /// <summary>
        /// Columns are the grouped value, member count, distinct sheet count, hours and a link to
        /// the first sheet found for that value.
        /// </summary>
        private DataGridView gridItemsInUse;
        private GroupBox groupBox1;
        /// <summary>
        /// The checked radio in this group picks which task field populateItemsInUseGrid groups by.
        /// </summary>
        private RadioButton radioShowDetails;
        private RadioButton radioShowTasks;
        private RadioButton radioShowCategories;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn TeamMembers;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewLinkColumn dataGridViewLinkColumn1;
        private GroupBox groupBox2;
        private TextBox txtCurrentlyShowing2;
        private TextBox txtCurrentlyShowing1;
        private Button btnRefresh;
        private GroupBox groupboxTimePeriod;
        private CheckBox chkTimeIncludeThisWeek;
        private Label label9;
        private TextBox txtTimeMostRecentWeeks;
        private RadioButton radioTimeRecentWeeks;
        private LinkLabel cmdHelpDate;
        private LinkLabel cmdHelpMQY;
        private RadioButton radioTimeLastQuarter;
        private RadioButton radioTimeThisQuarter;
        private RadioButton radioTimeLastYear;
        private RadioButton radioTimeLastMonth;
        private RadioButton radioTimeThisYear;
        private RadioButton radioTimeThisMonth;
        private RadioButton radioTimeLastWeek;
        private RadioButton radioTimeThisWeek;
        private RadioButton radioTimeMonthYear;
        private Button btnTimePickEnd;
        private Button btnTimePickStart;
        private Label label3;
        private Label label2;
        private TextBox txtTimeEnd;
        private TextBox txtTimeMQY;
        private TextBox txtTimeStart;
        private RadioButton radioTimeLimit;
        private RadioButton radioTimeAll;

        /// <summary>
        /// Layout and event wiring; the grid and radio handlers below are attached here, so a
        /// handler renamed there must be renamed here too.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle teamGridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle teamHoursCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle memberGridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle memberHoursCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle itemsGridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle itemsHoursCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTeamAdmin));
            this.txtFolder = new TextBox();
            this.btnRefreshTemp = new Button();
            this.gridTeam = new DataGridView();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.gridMember = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewLinkColumn2 = new DataGridViewLinkColumn();
            this.labCurrentMember = new Label();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.gridItemsInUse = new DataGridView();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.TeamMembers = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewLinkColumn1 = new DataGridViewLinkColumn();
            this.groupBox1 = new GroupBox();
            this.radioShowDetails = new RadioButton();
            this.radioShowTasks = new RadioButton();
            this.radioShowCategories = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.txtCurrentlyShowing2 = new TextBox();
            this.txtCurrentlyShowing1 = new TextBox();
            this.btnRefresh = new Button();
            this.groupboxTimePeriod = new GroupBox();
            this.chkTimeIncludeThisWeek = new CheckBox();
            this.label9 = new Label();
            this.txtTimeMostRecentWeeks = new TextBox();
            this.radioTimeRecentWeeks = new RadioButton();
            this.cmdHelpDate = new LinkLabel();
            this.cmdHelpMQY = new LinkLabel();
            this.radioTimeLastQuarter = new RadioButton();
            this.radioTimeThisQuarter = new RadioButton();
            this.radioTimeLastYear = new RadioButton();
            this.radioTimeLastMonth = new RadioButton();
            this.radioTimeThisYear = new RadioButton();
            this.radioTimeThisMonth = new RadioButton();
            this.radioTimeLastWeek = new RadioButton();
            this.radioTimeThisWeek = new RadioButton();
            this.radioTimeMonthYear = new RadioButton();
            this.btnTimePickEnd = new Button();
            this.btnTimePickStart = new Button();
            this.label3 = new Label();
            this.label2 = new Label();
            this.txtTimeEnd = new TextBox();
            this.txtTimeMQY = new TextBox();
            this.txtTimeStart = new TextBox();
            this.radioTimeLimit = new RadioButton();
            this.radioTimeAll = new RadioButton();
            ((ISupportInitialize)(this.gridTeam)).BeginInit();
            ((ISupportInitialize)(this.gridMember)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.gridItemsInUse)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupboxTimePeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new Point(273, 48);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new Size(345, 20);
            this.txtFolder.TabIndex = 8;
            this.txtFolder.Text = "R:\\work\\user\\dev\\Timesheet Team Samples\\Construction";
            // 
            // btnRefreshTemp
            // 
            this.btnRefreshTemp.Location = new Point(273, 75);
            this.btnRefreshTemp.Name = "btnRefreshTemp";
            this.btnRefreshTemp.Size = new Size(75, 23);
            this.btnRefreshTemp.TabIndex = 9;
            this.btnRefreshTemp.Text = "&Refresh";
            this.btnRefreshTemp.UseVisualStyleBackColor = true;
            this.btnRefreshTemp.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // gridTeam
            // 
            this.gridTeam.AllowUserToAddRows = false;
            this.gridTeam.AllowUserToDeleteRows = false;
            this.gridTeam.BackgroundColor = Color.Gainsboro;
            this.gridTeam.BorderStyle = BorderStyle.None;
            this.gridTeam.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTeam.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn8,
                this.dataGridViewTextBoxColumn11,
                this.dataGridViewTextBoxColumn9});
            teamGridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            teamGridCellStyle.BackColor = SystemColors.Window;
            teamGridCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            teamGridCellStyle.ForeColor = SystemColors.ControlText;
            teamGridCellStyle.SelectionBackColor = Color.FromArgb(222, 255, 222);
            teamGridCellStyle.SelectionForeColor = Color.Black;
            teamGridCellStyle.WrapMode = DataGridViewTriState.False;
            this.gridTeam.DefaultCellStyle = teamGridCellStyle;
            this.gridTeam.Location = new Point(273, 149);
            this.gridTeam.Name = "gridTeam";
            this.gridTeam.ReadOnly = true;
            this.gridTeam.RowHeadersVisible = false;
            this.gridTeam.Size = new Size(345, 167);
            this.gridTeam.TabIndex = 11;
            this.gridTeam.CellStateChanged += new DataGridViewCellStateChangedEventHandler(this.grid1_CellStateChanged);
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Name";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 140;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Sheets";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.ToolTipText = "The number of timesheets that this task appears on in the period";
            // 
            // dataGridViewTextBoxColumn9
            // 
            teamHoursCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = teamHoursCellStyle;
            this.dataGridViewTextBoxColumn9.HeaderText = "Hours";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 66;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(273, 130);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Team Grid";
            // 
            // gridMember
            // 
            this.gridMember.AllowUserToAddRows = false;
            this.gridMember.AllowUserToDeleteRows = false;
            this.gridMember.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.gridMember.BackgroundColor = Color.Gainsboro;
            this.gridMember.BorderStyle = BorderStyle.None;
            this.gridMember.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMember.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn1,
                this.dataGridViewTextBoxColumn2,
                this.dataGridViewLinkColumn2});
            memberGridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            memberGridCellStyle.BackColor = SystemColors.Window;
            memberGridCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            memberGridCellStyle.ForeColor = SystemColors.ControlText;
            memberGridCellStyle.SelectionBackColor = Color.FromArgb(222, 255, 222);
            memberGridCellStyle.SelectionForeColor = Color.Black;
            memberGridCellStyle.WrapMode = DataGridViewTriState.False;
            this.gridMember.DefaultCellStyle = memberGridCellStyle;
            this.gridMember.Location = new Point(273, 339);
            this.gridMember.Name = "gridMember";
            this.gridMember.ReadOnly = true;
            this.gridMember.RowHeadersVisible = false;
            this.gridMember.Size = new Size(345, 218);
            this.gridMember.TabIndex = 13;
            this.gridMember.CellContentClick += new DataGridViewCellEventHandler(this.gridMember_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Week";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 140;
            // 
            // dataGridViewTextBoxColumn2
            // 
            memberHoursCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = memberHoursCellStyle;
            this.dataGridViewTextBoxColumn2.HeaderText = "Hours";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 66;
            // 
            // dataGridViewLinkColumn2
            // 
            this.dataGridViewLinkColumn2.ActiveLinkColor = Color.Silver;
            this.dataGridViewLinkColumn2.HeaderText = "Edit / Create";
            this.dataGridViewLinkColumn2.LinkColor = Color.Green;
            this.dataGridViewLinkColumn2.Name = "dataGridViewLinkColumn2";
            this.dataGridViewLinkColumn2.ReadOnly = true;
            this.dataGridViewLinkColumn2.Resizable = DataGridViewTriState.True;
            this.dataGridViewLinkColumn2.VisitedLinkColor = Color.Gray;
            // 
            // labCurrentMember
            // 
            this.labCurrentMember.AutoSize = true;
            this.labCurrentMember.Location = new Point(276, 323);
            this.labCurrentMember.Name = "labCurrentMember";
            this.labCurrentMember.Size = new Size(75, 13);
            this.labCurrentMember.TabIndex = 14;
            this.labCurrentMember.Text = "Team Member";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.toolsToolStripMenuItem,
                this.helpToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1199, 24);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // gridItemsInUse
            // 
            this.gridItemsInUse.AllowUserToAddRows = false;
            this.gridItemsInUse.AllowUserToDeleteRows = false;
            this.gridItemsInUse.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gridItemsInUse.BackgroundColor = Color.Gainsboro;
            this.gridItemsInUse.BorderStyle = BorderStyle.None;
            this.gridItemsInUse.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridItemsInUse.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn3,
                this.TeamMembers,
                this.Column1,
                this.dataGridViewTextBoxColumn4,
                this.dataGridViewLinkColumn1});
            itemsGridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            itemsGridCellStyle.BackColor = SystemColors.Window;
            itemsGridCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            itemsGridCellStyle.ForeColor = SystemColors.ControlText;
            itemsGridCellStyle.SelectionBackColor = Color.FromArgb(222, 255, 222);
            itemsGridCellStyle.SelectionForeColor = Color.Black;
            itemsGridCellStyle.WrapMode = DataGridViewTriState.False;
            this.gridItemsInUse.DefaultCellStyle = itemsGridCellStyle;
            this.gridItemsInUse.Location = new Point(639, 149);
            this.gridItemsInUse.Name = "gridItemsInUse";
            this.gridItemsInUse.ReadOnly = true;
            this.gridItemsInUse.RowHeadersVisible = false;
            this.gridItemsInUse.Size = new Size(536, 408);
            this.gridItemsInUse.TabIndex = 13;
            this.gridItemsInUse.CellContentClick += new DataGridViewCellEventHandler(this.gridItemsInUse_CellContentClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 140;
            // 
            // TeamMembers
            // 
            this.TeamMembers.HeaderText = "Team Members";
            this.TeamMembers.Name = "TeamMembers";
            this.TeamMembers.ReadOnly = true;
            this.TeamMembers.Width = 120;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Sheets";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            itemsHoursCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = itemsHoursCellStyle;
            this.dataGridViewTextBoxColumn4.HeaderText = "Hours";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 66;
            // 
            // dataGridViewLinkColumn1
            // 
            this.dataGridViewLinkColumn1.ActiveLinkColor = Color.Silver;
            this.dataGridViewLinkColumn1.HeaderText = "First";
            this.dataGridViewLinkColumn1.LinkColor = Color.Green;
            this.dataGridViewLinkColumn1.Name = "dataGridViewLinkColumn1";
            this.dataGridViewLinkColumn1.ReadOnly = true;
            this.dataGridViewLinkColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewLinkColumn1.VisitedLinkColor = Color.Gray;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioShowDetails);
            this.groupBox1.Controls.Add(this.radioShowTasks);
            this.groupBox1.Controls.Add(this.radioShowCategories);
            this.groupBox1.Location = new Point(639, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(164, 99);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "What's in Use ... or ???";
            // 
            // radioShowDetails
            // 
            this.radioShowDetails.AutoSize = true;
            this.radioShowDetails.Location = new Point(68, 62);
            this.radioShowDetails.Name = "radioShowDetails";
            this.radioShowDetails.Size = new Size(57, 17);
            this.radioShowDetails.TabIndex = 0;
            this.radioShowDetails.Text = "Details";
            this.radioShowDetails.UseVisualStyleBackColor = true;
            this.radioShowDetails.CheckedChanged += new EventHandler(this.rightSideRadio_CheckedChanged);
            // 
            // radioShowTasks
            // 
            this.radioShowTasks.AutoSize = true;
            this.radioShowTasks.Location = new Point(42, 41);
            this.radioShowTasks.Name = "radioShowTasks";
            this.radioShowTasks.Size = new Size(54, 17);
            this.radioShowTasks.TabIndex = 0;
            this.radioShowTasks.Text = "Tasks";
            this.radioShowTasks.UseVisualStyleBackColor = true;
            this.radioShowTasks.CheckedChanged += new EventHandler(this.rightSideRadio_CheckedChanged);
            // 
            // radioShowCategories
            // 
            this.radioShowCategories.AutoSize = true;
            this.radioShowCategories.Checked = true;
            this.radioShowCategories.Location = new Point(16, 20);
            this.radioShowCategories.Name = "radioShowCategories";
            this.radioShowCategories.Size = new Size(75, 17);
            this.radioShowCategories.TabIndex = 0;
            this.radioShowCategories.TabStop = true;
            this.radioShowCategories.Text = "Categories";
            this.radioShowCategories.UseVisualStyleBackColor = true;
            this.radioShowCategories.CheckedChanged += new EventHandler(this.rightSideRadio_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCurrentlyShowing2);
            this.groupBox2.Controls.Add(this.txtCurrentlyShowing1);
            this.groupBox2.Location = new Point(12, 443);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(213, 112);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Currently Showing";
            // 
            // txtCurrentlyShowing2
            // 
            this.txtCurrentlyShowing2.BorderStyle = BorderStyle.None;
            this.txtCurrentlyShowing2.Location = new Point(9, 53);
            this.txtCurrentlyShowing2.Multiline = true;
            this.txtCurrentlyShowing2.Name = "txtCurrentlyShowing2";
            this.txtCurrentlyShowing2.Size = new Size(196, 46);
            this.txtCurrentlyShowing2.TabIndex = 1;
            this.txtCurrentlyShowing2.TabStop = false;
            this.txtCurrentlyShowing2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtCurrentlyShowing1
            // 
            this.txtCurrentlyShowing1.BorderStyle = BorderStyle.None;
            this.txtCurrentlyShowing1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentlyShowing1.Location = new Point(9, 27);
            this.txtCurrentlyShowing1.Multiline = true;
            this.txtCurrentlyShowing1.Name = "txtCurrentlyShowing1";
            this.txtCurrentlyShowing1.Size = new Size(196, 24);
            this.txtCurrentlyShowing1.TabIndex = 0;
            this.txtCurrentlyShowing1.TabStop = false;
            this.txtCurrentlyShowing1.TextAlign = HorizontalAlignment.Center;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(84, 410);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(75, 23);
            this.btnRefresh.TabIndex = 18;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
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
            this.groupboxTimePeriod.Location = new Point(12, 38);
            this.groupboxTimePeriod.Name = "groupboxTimePeriod";
            this.groupboxTimePeriod.Size = new Size(213, 356);
            this.groupboxTimePeriod.TabIndex = 17;
            this.groupboxTimePeriod.TabStop = false;
            this.groupboxTimePeriod.Text = "Time Period";
            // 
            // chkTimeIncludeThisWeek
            // 
            this.chkTimeIncludeThisWeek.AutoSize = true;
            this.chkTimeIncludeThisWeek.Location = new Point(48, 181);
            this.chkTimeIncludeThisWeek.Name = "chkTimeIncludeThisWeek";
            this.chkTimeIncludeThisWeek.Size = new Size(112, 17);
            this.chkTimeIncludeThisWeek.TabIndex = 12;
            this.chkTimeIncludeThisWeek.Text = "Include this Week";
            this.chkTimeIncludeThisWeek.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(141, 158);
            this.label9.Name = "label9";
            this.label9.Size = new Size(41, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Weeks";
            // 
            // txtTimeMostRecentWeeks
            // 
            this.txtTimeMostRecentWeeks.Location = new Point(103, 155);
            this.txtTimeMostRecentWeeks.Name = "txtTimeMostRecentWeeks";
            this.txtTimeMostRecentWeeks.Size = new Size(34, 20);
            this.txtTimeMostRecentWeeks.TabIndex = 10;
            // 
            // radioTimeRecentWeeks
            // 
            this.radioTimeRecentWeeks.AutoSize = true;
            this.radioTimeRecentWeeks.Location = new Point(17, 156);
            this.radioTimeRecentWeeks.Name = "radioTimeRecentWeeks";
            this.radioTimeRecentWeeks.Size = new Size(86, 17);
            this.radioTimeRecentWeeks.TabIndex = 9;
            this.radioTimeRecentWeeks.TabStop = true;
            this.radioTimeRecentWeeks.Text = "Most Recent";
            this.radioTimeRecentWeeks.UseVisualStyleBackColor = true;
            // 
            // cmdHelpDate
            // 
            this.cmdHelpDate.ActiveLinkColor = Color.Gray;
            this.cmdHelpDate.AutoSize = true;
            this.cmdHelpDate.BackColor = Color.White;
            this.cmdHelpDate.LinkBehavior = LinkBehavior.NeverUnderline;
            this.cmdHelpDate.LinkColor = Color.Silver;
            this.cmdHelpDate.Location = new Point(185, 308);
            this.cmdHelpDate.Name = "cmdHelpDate";
            this.cmdHelpDate.Size = new Size(19, 13);
            this.cmdHelpDate.TabIndex = 20;
            this.cmdHelpDate.TabStop = true;
            this.cmdHelpDate.Text = " ? ";
            this.cmdHelpDate.VisitedLinkColor = Color.Silver;
            // 
            // cmdHelpMQY
            // 
            this.cmdHelpMQY.ActiveLinkColor = Color.Gray;
            this.cmdHelpMQY.AutoSize = true;
            this.cmdHelpMQY.BackColor = Color.White;
            this.cmdHelpMQY.LinkBehavior = LinkBehavior.NeverUnderline;
            this.cmdHelpMQY.LinkColor = Color.Silver;
            this.cmdHelpMQY.Location = new Point(152, 242);
            this.cmdHelpMQY.Name = "cmdHelpMQY";
            this.cmdHelpMQY.Size = new Size(19, 13);
            this.cmdHelpMQY.TabIndex = 15;
            this.cmdHelpMQY.TabStop = true;
            this.cmdHelpMQY.Text = " ? ";
            this.cmdHelpMQY.VisitedLinkColor = Color.Silver;
            // 
            // radioTimeLastQuarter
            // 
            this.radioTimeLastQuarter.AutoSize = true;
            this.radioTimeLastQuarter.Location = new Point(114, 95);
            this.radioTimeLastQuarter.Name = "radioTimeLastQuarter";
            this.radioTimeLastQuarter.Size = new Size(83, 17);
            this.radioTimeLastQuarter.TabIndex = 7;
            this.radioTimeLastQuarter.TabStop = true;
            this.radioTimeLastQuarter.Text = "Last Quarter";
            this.radioTimeLastQuarter.UseVisualStyleBackColor = true;
            // 
            // radioTimeThisQuarter
            // 
            this.radioTimeThisQuarter.AutoSize = true;
            this.radioTimeThisQuarter.Location = new Point(17, 95);
            this.radioTimeThisQuarter.Name = "radioTimeThisQuarter";
            this.radioTimeThisQuarter.Size = new Size(83, 17);
            this.radioTimeThisQuarter.TabIndex = 3;
            this.radioTimeThisQuarter.TabStop = true;
            this.radioTimeThisQuarter.Text = "This Quarter";
            this.radioTimeThisQuarter.UseVisualStyleBackColor = true;
            // 
            // radioTimeLastYear
            // 
            this.radioTimeLastYear.AutoSize = true;
            this.radioTimeLastYear.Location = new Point(114, 116);
            this.radioTimeLastYear.Name = "radioTimeLastYear";
            this.radioTimeLastYear.Size = new Size(70, 17);
            this.radioTimeLastYear.TabIndex = 8;
            this.radioTimeLastYear.TabStop = true;
            this.radioTimeLastYear.Text = "Last Year";
            this.radioTimeLastYear.UseVisualStyleBackColor = true;
            // 
            // radioTimeLastMonth
            // 
            this.radioTimeLastMonth.AutoSize = true;
            this.radioTimeLastMonth.Location = new Point(114, 74);
            this.radioTimeLastMonth.Name = "radioTimeLastMonth";
            this.radioTimeLastMonth.Size = new Size(78, 17);
            this.radioTimeLastMonth.TabIndex = 6;
            this.radioTimeLastMonth.TabStop = true;
            this.radioTimeLastMonth.Text = "Last Month";
            this.radioTimeLastMonth.UseVisualStyleBackColor = true;
            // 
            // radioTimeThisYear
            // 
            this.radioTimeThisYear.AutoSize = true;
            this.radioTimeThisYear.Location = new Point(17, 116);
            this.radioTimeThisYear.Name = "radioTimeThisYear";
            this.radioTimeThisYear.Size = new Size(70, 17);
            this.radioTimeThisYear.TabIndex = 4;
            this.radioTimeThisYear.TabStop = true;
            this.radioTimeThisYear.Text = "This Year";
            this.radioTimeThisYear.UseVisualStyleBackColor = true;
            // 
            // radioTimeThisMonth
            // 
            this.radioTimeThisMonth.AutoSize = true;
            this.radioTimeThisMonth.Location = new Point(17, 74);
            this.radioTimeThisMonth.Name = "radioTimeThisMonth";
            this.radioTimeThisMonth.Size = new Size(78, 17);
            this.radioTimeThisMonth.TabIndex = 2;
            this.radioTimeThisMonth.TabStop = true;
            this.radioTimeThisMonth.Text = "This Month";
            this.radioTimeThisMonth.UseVisualStyleBackColor = true;
            // 
            // radioTimeLastWeek
            // 
            this.radioTimeLastWeek.AutoSize = true;
            this.radioTimeLastWeek.Location = new Point(115, 53);
            this.radioTimeLastWeek.Name = "radioTimeLastWeek";
            this.radioTimeLastWeek.Size = new Size(77, 17);
            this.radioTimeLastWeek.TabIndex = 5;
            this.radioTimeLastWeek.TabStop = true;
            this.radioTimeLastWeek.Text = "Last Week";
            this.radioTimeLastWeek.UseVisualStyleBackColor = true;
            // 
            // radioTimeThisWeek
            // 
            this.radioTimeThisWeek.AutoSize = true;
            this.radioTimeThisWeek.Location = new Point(17, 53);
            this.radioTimeThisWeek.Name = "radioTimeThisWeek";
            this.radioTimeThisWeek.Size = new Size(77, 17);
            this.radioTimeThisWeek.TabIndex = 1;
            this.radioTimeThisWeek.TabStop = true;
            this.radioTimeThisWeek.Text = "This Week";
            this.radioTimeThisWeek.UseVisualStyleBackColor = true;
            // 
            // radioTimeMonthYear
            // 
            this.radioTimeMonthYear.AutoSize = true;
            this.radioTimeMonthYear.Location = new Point(17, 216);
            this.radioTimeMonthYear.Name = "radioTimeMonthYear";
            this.radioTimeMonthYear.Size = new Size(139, 17);
            this.radioTimeMonthYear.TabIndex = 13;
            this.radioTimeMonthYear.TabStop = true;
            this.radioTimeMonthYear.Text = "Month, Quarter, or Year:";
            this.radioTimeMonthYear.UseVisualStyleBackColor = true;
            // 
            // btnTimePickEnd
            // 
            this.btnTimePickEnd.Location = new Point(152, 318);
            this.btnTimePickEnd.Name = "btnTimePickEnd";
            this.btnTimePickEnd.Size = new Size(27, 23);
            this.btnTimePickEnd.TabIndex = 23;
            this.btnTimePickEnd.Text = "...";
            this.btnTimePickEnd.UseVisualStyleBackColor = true;
            // 
            // btnTimePickStart
            // 
            this.btnTimePickStart.Location = new Point(152, 293);
            this.btnTimePickStart.Name = "btnTimePickStart";
            this.btnTimePickStart.Size = new Size(27, 23);
            this.btnTimePickStart.TabIndex = 19;
            this.btnTimePickStart.Text = "...";
            this.btnTimePickStart.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(38, 322);
            this.label3.Name = "label3";
            this.label3.Size = new Size(28, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "end:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(38, 297);
            this.label2.Name = "label2";
            this.label2.Size = new Size(30, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "start:";
            // 
            // txtTimeEnd
            // 
            this.txtTimeEnd.Location = new Point(71, 319);
            this.txtTimeEnd.Name = "txtTimeEnd";
            this.txtTimeEnd.Size = new Size(75, 20);
            this.txtTimeEnd.TabIndex = 22;
            // 
            // txtTimeMQY
            // 
            this.txtTimeMQY.Location = new Point(71, 239);
            this.txtTimeMQY.Name = "txtTimeMQY";
            this.txtTimeMQY.Size = new Size(75, 20);
            this.txtTimeMQY.TabIndex = 14;
            // 
            // txtTimeStart
            // 
            this.txtTimeStart.Location = new Point(71, 294);
            this.txtTimeStart.Name = "txtTimeStart";
            this.txtTimeStart.Size = new Size(75, 20);
            this.txtTimeStart.TabIndex = 18;
            // 
            // radioTimeLimit
            // 
            this.radioTimeLimit.AutoSize = true;
            this.radioTimeLimit.Location = new Point(16, 271);
            this.radioTimeLimit.Name = "radioTimeLimit";
            this.radioTimeLimit.Size = new Size(60, 17);
            this.radioTimeLimit.TabIndex = 16;
            this.radioTimeLimit.TabStop = true;
            this.radioTimeLimit.Text = "Range:";
            this.radioTimeLimit.UseVisualStyleBackColor = true;
            // 
            // radioTimeAll
            // 
            this.radioTimeAll.AutoSize = true;
            this.radioTimeAll.Checked = true;
            this.radioTimeAll.Location = new Point(16, 20);
            this.radioTimeAll.Name = "radioTimeAll";
            this.radioTimeAll.Size = new Size(93, 17);
            this.radioTimeAll.TabIndex = 0;
            this.radioTimeAll.TabStop = true;
            this.radioTimeAll.Text = "All Timesheets";
            this.radioTimeAll.UseVisualStyleBackColor = true;
            // 
            // FormTeamAdmin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1199, 580);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.groupboxTimePeriod);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labCurrentMember);
            this.Controls.Add(this.gridItemsInUse);
            this.Controls.Add(this.gridMember);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridTeam);
            this.Controls.Add(this.btnRefreshTemp);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormTeamAdmin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Timesheet Sidekick - Team Administration";
            ((ISupportInitialize)(this.gridTeam)).EndInit();
            ((ISupportInitialize)(this.gridMember)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((ISupportInitialize)(this.gridItemsInUse)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupboxTimePeriod.ResumeLayout(false);
            this.groupboxTimePeriod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        /// <summary>
        /// InitializeComponent must run before refresh, because refresh reads txtFolder.Text; the
        /// first fill therefore uses the folder text set in InitializeComponent.
        /// </summary>
        public FormTeamAdmin(TimesheetSidekickApp app)
        {
            _app = app;

            InitializeComponent();

            refresh();
        }

        /// <summary>
        /// One row per member subfolder: the number of sheet paths found and the sum of TotalHours
        /// over every task on them. Example: two sheets with tasks of 3.5, 4 and 8 hours give
        /// Sheets 2 and Hours 15.5.
        /// </summary>
        private void populateTeamGrid()
        {
            try
            {
                // The widest DateTime range is passed so no sheet is excluded by date.
                DateTime periodStart = DateTime.MinValue;
                DateTime periodEnd = DateTime.MaxValue;

                string teamFolder = txtFolder.Text;
                // If the folder is missing this throws before the grid is cleared, so the old rows
                // stay and only the message is shown.
                string[] subfolders = Directory.GetDirectories(teamFolder);

                gridTeam.Rows.Clear();
                foreach (string fullFolderPath in subfolders)
                {
                    string folderName = Path.GetFileName(fullFolderPath);

                    HistoricalFilePaths hfp = Historian.GetFilePaths(fullFolderPath, periodStart, periodEnd);

                    decimal totalHours = 0;
                    foreach (string timesheetFullPath in hfp.Paths)
                    {
                        List<Task> tasks = TaskManager.LoadReadonlyDateSpecificTasks(timesheetFullPath, hfp);
                        foreach (Task task in tasks)
                        {
                            totalHours = totalHours + task.TotalHours;
                        }
                    }

                    gridTeam.Rows.Add(
                        folderName,
                        hfp.Paths.Count,
                        totalHours);
                }

                gridTeam.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Groups every task with nonzero hours across all members by the value the radio buttons
        /// select, summing hours and collecting the sheets each value appears on.
        /// </summary>
        private void populateItemsInUseGrid()
        {
            try
            {
                DateTime periodStart = DateTime.MinValue;
                DateTime periodEnd = DateTime.MaxValue;

                string teamFolder = _app.TeamFolder;
                string[] subfolders = Directory.GetDirectories(teamFolder);

                Dictionary<string, TeamUseGridRow> useGridDict = new Dictionary<string, TeamUseGridRow>();

                gridItemsInUse.Rows.Clear();
                foreach (string fullFolderPath in subfolders)
                {
                    // Records which values this member has already been counted for, so
                    // TeamMembers rises at most once per member per value.
                    HashSet<string> valuesCountedForThisFolder = new HashSet<string>();

                    HistoricalFilePaths hfp = Historian.GetFilePaths(fullFolderPath, periodStart, periodEnd);

                    foreach (string timesheetFullPath in hfp.Paths)
                    {
                        List<Task> tasks = TaskManager.LoadReadonlyDateSpecificTasks(timesheetFullPath, hfp);
                        foreach (Task task in tasks)
                        {
                            // Zero-hour tasks add no rows and no counts.
                            if (task.TotalHours != 0 )
                            {
                                string tempDir = Path.GetDirectoryName(timesheetFullPath);
                                string tempFolder = Path.GetFileName(tempDir);
                                // Relative path "member\sheet" without extension, e.g.
                                // "memberA\week12"; the items link handler adds TeamFolder in
                                // front and ".txt" behind.
                                string relativePathForMostRecentSheet = Path.Combine(tempFolder, Path.GetFileNameWithoutExtension(timesheetFullPath));

                                // Category is the default; the Tasks or Details radio replaces it
                                // with Desc2 or Desc3.
                                string value = task.ImpliedOrExplicitCategory;
                                if (radioShowTasks.Checked)
                                    value = task.Desc2;
                                if (radioShowDetails.Checked)
                                    value = task.Desc3;

                                if (useGridDict.ContainsKey(value))
                                {
                                    TeamUseGridRow existingRow = useGridDict[value];

                                    if (valuesCountedForThisFolder.Add(value))
                                        existingRow.TeamMembers = existingRow.TeamMembers + 1;

                                    // FilePaths keeps each sheet once, so its count is the Sheets
                                    // column.
                                    if ( existingRow.FilePaths.Contains(relativePathForMostRecentSheet) == false)
                                        existingRow.FilePaths.Add(relativePathForMostRecentSheet);

                                    existingRow.TotalHours = existingRow.TotalHours + task.TotalHours;
                                }
                                else
                                {
                                    TeamUseGridRow newRow = new TeamUseGridRow();
                                    newRow.Desc = value;
                                    newRow.TeamMembers = 1;
                                    newRow.TotalHours = task.TotalHours;
                                    newRow.FilePaths = new List<string>();
                                    newRow.FilePaths.Add(relativePathForMostRecentSheet);

                                    useGridDict.Add(value, newRow);

                                    // The creating member is counted here, so that member's later
                                    // tasks with this value only add hours.
                                    valuesCountedForThisFolder.Add(value);
                                }
                            }
                        }
                    }
                }

                foreach (KeyValuePair<string, TeamUseGridRow> kvp in useGridDict)
                {
                    TeamUseGridRow teamUseGridRow = kvp.Value;

                    // FilePaths[0] is the first sheet met in folder and path order; it always
                    // exists because each row is created with one entry.
                    gridItemsInUse.Rows.Add(
                        teamUseGridRow.Desc,
                        teamUseGridRow.TeamMembers,
                        teamUseGridRow.FilePaths.Count,
                        teamUseGridRow.TotalHours,
                        teamUseGridRow.FilePaths[0]);
                }

                gridItemsInUse.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// TeamFolder is assigned first because populateItemsInUseGrid reads it from _app, not from
        /// the text box.
        /// </summary>
        private void refresh()
        {
            _app.TeamFolder = txtFolder.Text;

            populateTeamGrid();

            populateItemsInUseGrid();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            refresh();
        }

        /// <summary>
        /// Fires on any state change of any cell, including deselection; it reloads the member
        /// named in column 0 of that row, and the empty catch discards any failure.
        /// </summary>
        private void grid1_CellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e)
        {
            try
            {
                DataGridViewCell cellWithMemberName = gridTeam[0, e.Cell.RowIndex];

                string member = (string)cellWithMemberName.Value;

                doMember(member);
            }
            catch { }
        }

        /// <summary>
        /// Lists every week path Historian reports as possible for the member, marking existing
        /// sheets "edit" with their summed hours and the rest "create" with 0.
        /// </summary>
        private void doMember(string member)
        {
            try
            {
                // The label keeps the current member name; gridMember_CellContentClick rebuilds
                // the sheet path from it.
                labCurrentMember.Text = member;

                DateTime periodStart = DateTime.MinValue;
                DateTime periodEnd = DateTime.MaxValue;

                string teamFolder = _app.TeamFolder;
                string memberFolder = Path.Combine(teamFolder, member);

                gridMember.Rows.Clear();
                List<string> potentials = Historian.GetPotentialFilePaths(memberFolder, periodStart, periodEnd);

                HistoricalFilePaths hfp = Historian.GetFilePaths(memberFolder, periodStart, periodEnd);
                foreach (string s in potentials)
                {
                    // A potential path counts as existing only if it is also among the paths
                    // GetFilePaths returns.
                    bool existsInRealSense = hfp.Paths.Contains(s);

                    string actionType = "create";
                    decimal hours = 0;
                    if (existsInRealSense)
                    {
                        actionType = "edit";

                        List<Task> tasks = TaskManager.LoadReadonlyDateSpecificTasks(s, hfp);
                        foreach (Task task in tasks)
                        {
                            hours = hours + task.TotalHours;
                        }
                    }

                    // The week shown is the file name without extension; the click handler appends
                    // ".txt" to rebuild the path.
                    gridMember.Rows.Add(Path.GetFileNameWithoutExtension(s), hours, actionType);
                }

                gridMember.AutoResizeColumns();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// CheckedChanged fires for the radio being cleared and the one being checked; rebuilding
        /// only on the checked one avoids a second fill.
        /// </summary>
        private void rightSideRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
                populateItemsInUseGrid();
        }

        private void gridMember_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                // Header clicks have RowIndex -1 and are ignored; "edit" and "create" links both
                // open the same rebuilt path.
                if (dgv.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex >= 0)
                {
                    // The link cell holds "edit" or "create"; the week's name is in column 0.
                    DataGridViewCell cell = dgv[0, e.RowIndex];

                    string xm = (string)cell.Value;
 
                    // The weeks listed are those of the member shown in labCurrentMember.
                    string fullPath = Path.Combine(_app.TeamFolder, labCurrentMember.Text, xm) + ".txt";
                    _app.ShowViewerWithCategorySelected_fullPath(fullPath, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void gridItemsInUse_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                if (dgv.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex >= 0)
                {
                    // This link cell holds the relative "member\sheet" path built in
                    // populateItemsInUseGrid.
                    DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];

                    string xm = (string)cell.Value;

                    // Example: TeamFolder "T" and cell "memberA\week12" open
                    // "T\memberA\week12.txt".
                    string fullPath = Path.Combine(_app.TeamFolder, xm) + ".txt";
                    _app.ShowViewerWithCategorySelected_fullPath(fullPath, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
