/*
 * Drives the main window: it counts elapsed time from a rounded start time and credits one
 * increment of today's column per 6 minutes (360 seconds), saving the week after each credit. The
 * constructor, Load and Shown run in sequence. InitMainForm builds the timer, the TaskWeek and the
 * panel. MoreInitUi then checks the colour radios, which fires their handlers, so it must run
 * after the panel exists. A one-second Timer_Tick does the crediting and shows a countdown to the
 * next increment. Menus mostly forward to the TaskPanel or open other forms, and FormClosing
 * persists settings and saves before exit.
 */
#region using...
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml.Xsl;
using TimesheetSidekick.Properties;

#endregion using...

namespace TimesheetSidekick
{
    /// <summary>
    /// Acts as the panel host; the same instance is passed to _pan.Init twice and to FormColors, so
    /// those objects can call back into it.
    /// </summary>
    public class FormMain : Form, IPanelHost
    {

        /// <summary>
        /// Shared error sink for the try blocks here: it only shows the exception text in a box
        /// captioned "Main" and does not rethrow.
        /// </summary>
        private void handle(Exception ex)
        {
            MessageBox.Show(ex.Message, "Main");
        }

        #region controls...
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtStartTime;
        private System.Windows.Forms.Label lblNextIncrement;
        private System.Windows.Forms.TextBox txtNextIncrement;
        private System.Windows.Forms.CheckBox chkIncrementBeep;
        /// <summary>
        /// The task grid for the current week; nearly every menu, timer and save action goes
        /// through it.
        /// </summary>
        private TaskPanel _pan;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menu_file_openLastWeek;
        private System.Windows.Forms.GroupBox groupColorIntensity;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menu_tools_options;
        private System.Windows.Forms.RadioButton radioColorIntensityDark;
        private System.Windows.Forms.RadioButton radioColorIntensityMedium;
        private System.Windows.Forms.RadioButton radioColorIntensityLight;
        private System.Windows.Forms.ToolStripMenuItem menu_edit;
        private System.Windows.Forms.ToolStripMenuItem menu_edit_delete_selected;
        private System.Windows.Forms.ToolStripMenuItem menu_file_openAnotherWeek;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menu_file_exit;
        private System.Windows.Forms.ToolStripMenuItem menu_file_save;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.GroupBox groupColor1;
        private System.Windows.Forms.RadioButton radColor1Green;
        private System.Windows.Forms.RadioButton radColor1Ivory;
        private System.Windows.Forms.RadioButton radColor1Orange;
        private System.Windows.Forms.RadioButton radColor1Salmon;
        private System.Windows.Forms.RadioButton radColor1Lavender;
        private System.Windows.Forms.RadioButton radColor1Blue;
        private System.Windows.Forms.GroupBox groupColor2;
        private System.Windows.Forms.RadioButton radColor2Green;
        private System.Windows.Forms.RadioButton radColor2Ivory;
        private System.Windows.Forms.RadioButton radColor2Orange;
        private System.Windows.Forms.RadioButton radColor2Salmon;
        private System.Windows.Forms.RadioButton radColor2Lavender;
        private System.Windows.Forms.RadioButton radColor2Blue;
        private System.Windows.Forms.GroupBox groupColor3;
        private System.Windows.Forms.RadioButton radColor3Green;
        private System.Windows.Forms.RadioButton radColor3Ivory;
        private System.Windows.Forms.RadioButton radColor3Orange;
        private System.Windows.Forms.RadioButton radColor3Salmon;
        private System.Windows.Forms.RadioButton radColor3Lavender;
        private System.Windows.Forms.RadioButton radColor3Blue;
        private System.Windows.Forms.GroupBox groupColorScheme;
        private System.Windows.Forms.RadioButton radioSchemeAllWhite;
        private System.Windows.Forms.RadioButton radioSchemeLedger3;
        private System.Windows.Forms.ToolStripMenuItem menu_edit_delete_notimes;
        private System.Windows.Forms.ToolStripMenuItem menu_file_print;
        private System.Windows.Forms.ToolStripMenuItem menu_file_exit_nosave;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioSchemeLedger1;
        private System.Windows.Forms.RadioButton radioSchemeLedger2;
        private System.Windows.Forms.ToolStripMenuItem menu_tools_colors;
        private System.Windows.Forms.ToolStripMenuItem menu_file_explore;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menu_help_about;
        private System.Windows.Forms.ToolStripMenuItem menu_edit_select_notimes;
        private System.Windows.Forms.ToolStripMenuItem menu_edit_start_time;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menu_edit_unselect_all;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menu_file_create_next;
        private System.Windows.Forms.ToolStripMenuItem menu_file_create_another;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menu_edit_select_category;
        private System.Windows.Forms.ToolStripMenuItem menu_tools_dashboard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menu_tools_bulk_edit;
        private System.Windows.Forms.ToolStripMenuItem menu_tools_search;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        #endregion controls...

        #region members...
        /// <summary>
        /// Application object that holds colours, start-time policy, data folder and settings
        /// persistence; set once in the constructor.
        /// </summary>
        private TimesheetSidekickApp _app;

        /// <summary>
        /// Start of timing after rounding or truncation per StartTimeSeconds; every increment
        /// boundary is measured from this value.
        /// </summary>
        DateTime _startTime;
        /// <summary>
        /// Day the form started on; its numeric value indexes today's column, and a change in
        /// DateTime.Now.DayOfWeek triggers shutdown in Timer_Tick.
        /// </summary>
        DayOfWeek _todayDayOfWeek;
        TaskWeek _activeTaskWeek;
        /// <summary>
        /// Count of 6-minute increments already credited to today's column; Timer_Tick compares it
        /// with the elapsed count and catches up the difference.
        /// </summary>
        int _intervalsSinceStart;
        System.Windows.Forms.Timer _timer;
        /// <summary>
        /// Toggled around initialisation in the constructor, InitMainForm and Load; no read of it
        /// appears among these methods.
        /// </summary>
        bool _startup;
        /// <summary>
        /// When true, FormClosing skips the "less than N hours" question; set by Exit Without
        /// Saving, by the midnight rollover and by any non-user close.
        /// </summary>
        bool _suppressAreYouSureExit;
        /// <summary>
        /// When true, FormClosing does not call SaveData, so edits since the last save are dropped.
        /// </summary>
        bool _suppressSaveOnExit;
        /// <summary>
        /// Location and size from the last time the window was in Normal state, so a minimized or
        /// maximized window does not overwrite the bounds saved on exit.
        /// </summary>
        Point _lastNonMinimizedLocation;
        Size _lastNonMinimizedSize;
        bool _maximized;
        /// <summary>
        /// The panel seen through ICellHost; it is filled lazily from _pan in Load, Shown and key
        /// handling, whichever runs first.
        /// </summary>
        ICellHost _panSs;
        #endregion members...

        #region general...
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The radio Text values must match ColorName member names, because SelectColorRadio and
        /// RadioColorName convert by text. Tag "1", "2" or "3" tells radioColorChange which colour
        /// slot a button sets. KeyPreview is true, so FormMain_KeyDown sees keys before the focused
        /// child does.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.label1 = new System.Windows.Forms.Label();
            this.txtStartTime = new System.Windows.Forms.TextBox();
            this.lblNextIncrement = new System.Windows.Forms.Label();
            this.txtNextIncrement = new System.Windows.Forms.TextBox();
            this.chkIncrementBeep = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_file_openLastWeek = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_file_openAnotherWeek = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_file_create_next = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_file_create_another = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_file_explore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_file_print = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_file_save = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_file_exit_nosave = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_file_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_edit_start_time = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_edit_select_category = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_edit_select_notimes = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_edit_unselect_all = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_edit_delete_selected = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_edit_delete_notimes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_tools_dashboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_tools_search = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_tools_bulk_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_tools_options = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_tools_colors = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_help_about = new System.Windows.Forms.ToolStripMenuItem();
            this.groupColorIntensity = new System.Windows.Forms.GroupBox();
            this.radioColorIntensityDark = new System.Windows.Forms.RadioButton();
            this.radioColorIntensityMedium = new System.Windows.Forms.RadioButton();
            this.radioColorIntensityLight = new System.Windows.Forms.RadioButton();
            this.groupColor1 = new System.Windows.Forms.GroupBox();
            this.radColor1Green = new System.Windows.Forms.RadioButton();
            this.radColor1Ivory = new System.Windows.Forms.RadioButton();
            this.radColor1Orange = new System.Windows.Forms.RadioButton();
            this.radColor1Salmon = new System.Windows.Forms.RadioButton();
            this.radColor1Lavender = new System.Windows.Forms.RadioButton();
            this.radColor1Blue = new System.Windows.Forms.RadioButton();
            this.groupColor2 = new System.Windows.Forms.GroupBox();
            this.radColor2Green = new System.Windows.Forms.RadioButton();
            this.radColor2Ivory = new System.Windows.Forms.RadioButton();
            this.radColor2Orange = new System.Windows.Forms.RadioButton();
            this.radColor2Salmon = new System.Windows.Forms.RadioButton();
            this.radColor2Lavender = new System.Windows.Forms.RadioButton();
            this.radColor2Blue = new System.Windows.Forms.RadioButton();
            this.groupColor3 = new System.Windows.Forms.GroupBox();
            this.radColor3Green = new System.Windows.Forms.RadioButton();
            this.radColor3Ivory = new System.Windows.Forms.RadioButton();
            this.radColor3Orange = new System.Windows.Forms.RadioButton();
            this.radColor3Salmon = new System.Windows.Forms.RadioButton();
            this.radColor3Lavender = new System.Windows.Forms.RadioButton();
            this.radColor3Blue = new System.Windows.Forms.RadioButton();
            this.groupColorScheme = new System.Windows.Forms.GroupBox();
            this.radioSchemeAllWhite = new System.Windows.Forms.RadioButton();
            this.radioSchemeLedger1 = new System.Windows.Forms.RadioButton();
            this.radioSchemeLedger2 = new System.Windows.Forms.RadioButton();
            this.radioSchemeLedger3 = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this._pan = new TimesheetSidekick.TaskPanel();
            this.menuStrip1.SuspendLayout();
            this.groupColorIntensity.SuspendLayout();
            this.groupColor1.SuspendLayout();
            this.groupColor2.SuspendLayout();
            this.groupColor3.SuspendLayout();
            this.groupColorScheme.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Start Time";
            // 
            // txtStartTime
            // 
            this.txtStartTime.Location = new System.Drawing.Point(97, 39);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.ReadOnly = true;
            this.txtStartTime.Size = new System.Drawing.Size(80, 20);
            this.txtStartTime.TabIndex = 0;
            // 
            // lblNextIncrement
            // 
            this.lblNextIncrement.AutoSize = true;
            this.lblNextIncrement.Location = new System.Drawing.Point(12, 68);
            this.lblNextIncrement.Name = "lblNextIncrement";
            this.lblNextIncrement.Size = new System.Drawing.Size(79, 13);
            this.lblNextIncrement.TabIndex = 15;
            this.lblNextIncrement.Text = "Next Increment";
            // 
            // txtNextIncrement
            // 
            this.txtNextIncrement.Location = new System.Drawing.Point(97, 65);
            this.txtNextIncrement.Name = "txtNextIncrement";
            this.txtNextIncrement.ReadOnly = true;
            this.txtNextIncrement.Size = new System.Drawing.Size(80, 20);
            this.txtNextIncrement.TabIndex = 1;
            // 
            // chkIncrementBeep
            // 
            this.chkIncrementBeep.AutoSize = true;
            this.chkIncrementBeep.Location = new System.Drawing.Point(185, 68);
            this.chkIncrementBeep.Name = "chkIncrementBeep";
            this.chkIncrementBeep.Size = new System.Drawing.Size(77, 17);
            this.chkIncrementBeep.TabIndex = 2;
            this.chkIncrementBeep.Text = "play sound";
            this.chkIncrementBeep.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.menu_edit,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(807, 24);
            this.menuStrip1.TabIndex = 26;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_file_openLastWeek,
            this.menu_file_openAnotherWeek,
            this.toolStripSeparator3,
            this.menu_file_create_next,
            this.menu_file_create_another,
            this.toolStripSeparator4,
            this.menu_file_explore,
            this.toolStripMenuItem2,
            this.menu_file_print,
            this.menu_file_save,
            this.toolStripMenuItem1,
            this.menu_file_exit_nosave,
            this.menu_file_exit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // menu_file_openLastWeek
            // 
            this.menu_file_openLastWeek.Name = "menu_file_openLastWeek";
            this.menu_file_openLastWeek.Size = new System.Drawing.Size(206, 22);
            this.menu_file_openLastWeek.Text = "Open &Last Week";
            this.menu_file_openLastWeek.Click += new System.EventHandler(this.menu_file_openLastWeek_Click);
            // 
            // menu_file_openAnotherWeek
            // 
            this.menu_file_openAnotherWeek.Name = "menu_file_openAnotherWeek";
            this.menu_file_openAnotherWeek.Size = new System.Drawing.Size(206, 22);
            this.menu_file_openAnotherWeek.Text = "Open &Another Week...";
            this.menu_file_openAnotherWeek.Click += new System.EventHandler(this.menu_file_openAnotherWeek_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(203, 6);
            // 
            // menu_file_create_next
            // 
            this.menu_file_create_next.Name = "menu_file_create_next";
            this.menu_file_create_next.Size = new System.Drawing.Size(206, 22);
            this.menu_file_create_next.Text = "Create &Next Week";
            this.menu_file_create_next.Click += new System.EventHandler(this.menu_file_create_next_Click);
            // 
            // menu_file_create_another
            // 
            this.menu_file_create_another.Name = "menu_file_create_another";
            this.menu_file_create_another.Size = new System.Drawing.Size(206, 22);
            this.menu_file_create_another.Text = "Create A&nother Week...";
            this.menu_file_create_another.Click += new System.EventHandler(this.menu_file_create_another_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(203, 6);
            // 
            // menu_file_explore
            // 
            this.menu_file_explore.Name = "menu_file_explore";
            this.menu_file_explore.Size = new System.Drawing.Size(206, 22);
            this.menu_file_explore.Text = "&Explore Timesheet Folder";
            this.menu_file_explore.Click += new System.EventHandler(this.menu_file_explore_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(203, 6);
            // 
            // menu_file_print
            // 
            this.menu_file_print.Name = "menu_file_print";
            this.menu_file_print.Size = new System.Drawing.Size(206, 22);
            this.menu_file_print.Text = "&Print...";
            this.menu_file_print.Click += new System.EventHandler(this.menu_file_print_Click);
            // 
            // menu_file_save
            // 
            this.menu_file_save.Name = "menu_file_save";
            this.menu_file_save.Size = new System.Drawing.Size(206, 22);
            this.menu_file_save.Text = "&Save";
            this.menu_file_save.Click += new System.EventHandler(this.menu_file_save_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(203, 6);
            // 
            // menu_file_exit_nosave
            // 
            this.menu_file_exit_nosave.Name = "menu_file_exit_nosave";
            this.menu_file_exit_nosave.Size = new System.Drawing.Size(206, 22);
            this.menu_file_exit_nosave.Text = "Exit &Without Saving";
            this.menu_file_exit_nosave.Click += new System.EventHandler(this.menu_file_exit_nosave_Click);
            // 
            // menu_file_exit
            // 
            this.menu_file_exit.Name = "menu_file_exit";
            this.menu_file_exit.Size = new System.Drawing.Size(206, 22);
            this.menu_file_exit.Text = "E&xit";
            this.menu_file_exit.Click += new System.EventHandler(this.menu_file_exit_Click);
            // 
            // menu_edit
            // 
            this.menu_edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_edit_start_time,
            this.toolStripSeparator1,
            this.menu_edit_select_category,
            this.menu_edit_select_notimes,
            this.menu_edit_unselect_all,
            this.toolStripSeparator2,
            this.menu_edit_delete_selected,
            this.menu_edit_delete_notimes});
            this.menu_edit.Name = "menu_edit";
            this.menu_edit.Size = new System.Drawing.Size(39, 20);
            this.menu_edit.Text = "&Edit";
            this.menu_edit.DropDownOpening += new System.EventHandler(this.menu_edit_DropDownOpening);
            // 
            // menu_edit_start_time
            // 
            this.menu_edit_start_time.Name = "menu_edit_start_time";
            this.menu_edit_start_time.Size = new System.Drawing.Size(278, 22);
            this.menu_edit_start_time.Text = "Start Tim&e...";
            this.menu_edit_start_time.Click += new System.EventHandler(this.menu_edit_start_time_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(275, 6);
            // 
            // menu_edit_select_category
            // 
            this.menu_edit_select_category.Name = "menu_edit_select_category";
            this.menu_edit_select_category.Size = new System.Drawing.Size(278, 22);
            this.menu_edit_select_category.Text = "Select &Category";
            // 
            // menu_edit_select_notimes
            // 
            this.menu_edit_select_notimes.Name = "menu_edit_select_notimes";
            this.menu_edit_select_notimes.Size = new System.Drawing.Size(278, 22);
            this.menu_edit_select_notimes.Text = "&Select Rows with no Times Recorded";
            this.menu_edit_select_notimes.Click += new System.EventHandler(this.menu_edit_select_notimes_Click);
            // 
            // menu_edit_unselect_all
            // 
            this.menu_edit_unselect_all.Name = "menu_edit_unselect_all";
            this.menu_edit_unselect_all.Size = new System.Drawing.Size(278, 22);
            this.menu_edit_unselect_all.Text = "&Un-select All Rows";
            this.menu_edit_unselect_all.Click += new System.EventHandler(this.menu_edit_unselect_all_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(275, 6);
            // 
            // menu_edit_delete_selected
            // 
            this.menu_edit_delete_selected.Name = "menu_edit_delete_selected";
            this.menu_edit_delete_selected.Size = new System.Drawing.Size(278, 22);
            this.menu_edit_delete_selected.Text = "&Delete Selected Rows...";
            this.menu_edit_delete_selected.Click += new System.EventHandler(this.menu_edit_deleteSelectedRows_Click);
            // 
            // menu_edit_delete_notimes
            // 
            this.menu_edit_delete_notimes.Name = "menu_edit_delete_notimes";
            this.menu_edit_delete_notimes.Size = new System.Drawing.Size(278, 22);
            this.menu_edit_delete_notimes.Text = "Delete R&ows with no Times Recorded...";
            this.menu_edit_delete_notimes.Click += new System.EventHandler(this.menu_edit_delete_notimes_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_tools_dashboard,
            this.toolStripSeparator6,
            this.menu_tools_search,
            this.menu_tools_bulk_edit,
            this.toolStripSeparator7,
            this.menu_tools_options,
            this.menu_tools_colors});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // menu_tools_dashboard
            // 
            this.menu_tools_dashboard.Name = "menu_tools_dashboard";
            this.menu_tools_dashboard.Size = new System.Drawing.Size(185, 22);
            this.menu_tools_dashboard.Text = "&Dashboard";
            this.menu_tools_dashboard.Click += new System.EventHandler(this.menu_pie_chart_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(182, 6);
            // 
            // menu_tools_search
            // 
            this.menu_tools_search.Name = "menu_tools_search";
            this.menu_tools_search.Size = new System.Drawing.Size(185, 22);
            this.menu_tools_search.Text = "&Search...";
            this.menu_tools_search.Click += new System.EventHandler(this.menu_search_search_Click);
            // 
            // menu_tools_bulk_edit
            // 
            this.menu_tools_bulk_edit.Name = "menu_tools_bulk_edit";
            this.menu_tools_bulk_edit.Size = new System.Drawing.Size(185, 22);
            this.menu_tools_bulk_edit.Text = "Search and &Replace...";
            this.menu_tools_bulk_edit.Click += new System.EventHandler(this.menu_history_edit_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(182, 6);
            // 
            // menu_tools_options
            // 
            this.menu_tools_options.Name = "menu_tools_options";
            this.menu_tools_options.Size = new System.Drawing.Size(185, 22);
            this.menu_tools_options.Text = "&Options";
            this.menu_tools_options.Click += new System.EventHandler(this.menu_tools_options_Click);
            // 
            // menu_tools_colors
            // 
            this.menu_tools_colors.Name = "menu_tools_colors";
            this.menu_tools_colors.Size = new System.Drawing.Size(185, 22);
            this.menu_tools_colors.Text = "&Colors";
            this.menu_tools_colors.Click += new System.EventHandler(this.menu_tools_colors_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_help_about});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // menu_help_about
            // 
            this.menu_help_about.Name = "menu_help_about";
            this.menu_help_about.Size = new System.Drawing.Size(107, 22);
            this.menu_help_about.Text = "&About";
            this.menu_help_about.Click += new System.EventHandler(this.menu_help_about_Click);
            // 
            // groupColorIntensity
            // 
            this.groupColorIntensity.Controls.Add(this.radioColorIntensityDark);
            this.groupColorIntensity.Controls.Add(this.radioColorIntensityMedium);
            this.groupColorIntensity.Controls.Add(this.radioColorIntensityLight);
            this.groupColorIntensity.Location = new System.Drawing.Point(690, 27);
            this.groupColorIntensity.Name = "groupColorIntensity";
            this.groupColorIntensity.Size = new System.Drawing.Size(97, 152);
            this.groupColorIntensity.TabIndex = 7;
            this.groupColorIntensity.TabStop = false;
            this.groupColorIntensity.Text = "Color Intensity";
            // 
            // radioColorIntensityDark
            // 
            this.radioColorIntensityDark.AutoSize = true;
            this.radioColorIntensityDark.Location = new System.Drawing.Point(17, 62);
            this.radioColorIntensityDark.Name = "radioColorIntensityDark";
            this.radioColorIntensityDark.Size = new System.Drawing.Size(48, 17);
            this.radioColorIntensityDark.TabIndex = 2;
            this.radioColorIntensityDark.TabStop = true;
            this.radioColorIntensityDark.Text = "Dark";
            this.radioColorIntensityDark.UseVisualStyleBackColor = true;
            this.radioColorIntensityDark.CheckedChanged += new System.EventHandler(this.radioColorIntensityChange);
            // 
            // radioColorIntensityMedium
            // 
            this.radioColorIntensityMedium.AutoSize = true;
            this.radioColorIntensityMedium.Location = new System.Drawing.Point(17, 41);
            this.radioColorIntensityMedium.Name = "radioColorIntensityMedium";
            this.radioColorIntensityMedium.Size = new System.Drawing.Size(62, 17);
            this.radioColorIntensityMedium.TabIndex = 1;
            this.radioColorIntensityMedium.TabStop = true;
            this.radioColorIntensityMedium.Text = "Medium";
            this.radioColorIntensityMedium.UseVisualStyleBackColor = true;
            this.radioColorIntensityMedium.CheckedChanged += new System.EventHandler(this.radioColorIntensityChange);
            // 
            // radioColorIntensityLight
            // 
            this.radioColorIntensityLight.AutoSize = true;
            this.radioColorIntensityLight.Location = new System.Drawing.Point(17, 20);
            this.radioColorIntensityLight.Name = "radioColorIntensityLight";
            this.radioColorIntensityLight.Size = new System.Drawing.Size(48, 17);
            this.radioColorIntensityLight.TabIndex = 0;
            this.radioColorIntensityLight.TabStop = true;
            this.radioColorIntensityLight.Text = "Light";
            this.radioColorIntensityLight.UseVisualStyleBackColor = true;
            this.radioColorIntensityLight.CheckedChanged += new System.EventHandler(this.radioColorIntensityChange);
            // 
            // groupColor1
            // 
            this.groupColor1.Controls.Add(this.radColor1Green);
            this.groupColor1.Controls.Add(this.radColor1Ivory);
            this.groupColor1.Controls.Add(this.radColor1Orange);
            this.groupColor1.Controls.Add(this.radColor1Salmon);
            this.groupColor1.Controls.Add(this.radColor1Lavender);
            this.groupColor1.Controls.Add(this.radColor1Blue);
            this.groupColor1.Location = new System.Drawing.Point(378, 27);
            this.groupColor1.Name = "groupColor1";
            this.groupColor1.Size = new System.Drawing.Size(98, 152);
            this.groupColor1.TabIndex = 4;
            this.groupColor1.TabStop = false;
            this.groupColor1.Text = "1st Color";
            // 
            // radColor1Green
            // 
            this.radColor1Green.AutoSize = true;
            this.radColor1Green.Location = new System.Drawing.Point(16, 19);
            this.radColor1Green.Name = "radColor1Green";
            this.radColor1Green.Size = new System.Drawing.Size(54, 17);
            this.radColor1Green.TabIndex = 0;
            this.radColor1Green.TabStop = true;
            this.radColor1Green.Tag = "1";
            this.radColor1Green.Text = "Green";
            this.radColor1Green.UseVisualStyleBackColor = true;
            this.radColor1Green.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor1Ivory
            // 
            this.radColor1Ivory.AutoSize = true;
            this.radColor1Ivory.Location = new System.Drawing.Point(16, 124);
            this.radColor1Ivory.Name = "radColor1Ivory";
            this.radColor1Ivory.Size = new System.Drawing.Size(48, 17);
            this.radColor1Ivory.TabIndex = 5;
            this.radColor1Ivory.TabStop = true;
            this.radColor1Ivory.Tag = "1";
            this.radColor1Ivory.Text = "Ivory";
            this.radColor1Ivory.UseVisualStyleBackColor = true;
            this.radColor1Ivory.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor1Orange
            // 
            this.radColor1Orange.AutoSize = true;
            this.radColor1Orange.Location = new System.Drawing.Point(16, 103);
            this.radColor1Orange.Name = "radColor1Orange";
            this.radColor1Orange.Size = new System.Drawing.Size(60, 17);
            this.radColor1Orange.TabIndex = 4;
            this.radColor1Orange.TabStop = true;
            this.radColor1Orange.Tag = "1";
            this.radColor1Orange.Text = "Orange";
            this.radColor1Orange.UseVisualStyleBackColor = true;
            this.radColor1Orange.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor1Salmon
            // 
            this.radColor1Salmon.AutoSize = true;
            this.radColor1Salmon.Location = new System.Drawing.Point(16, 82);
            this.radColor1Salmon.Name = "radColor1Salmon";
            this.radColor1Salmon.Size = new System.Drawing.Size(60, 17);
            this.radColor1Salmon.TabIndex = 3;
            this.radColor1Salmon.TabStop = true;
            this.radColor1Salmon.Tag = "1";
            this.radColor1Salmon.Text = "Salmon";
            this.radColor1Salmon.UseVisualStyleBackColor = true;
            this.radColor1Salmon.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor1Lavender
            // 
            this.radColor1Lavender.AutoSize = true;
            this.radColor1Lavender.Location = new System.Drawing.Point(16, 61);
            this.radColor1Lavender.Name = "radColor1Lavender";
            this.radColor1Lavender.Size = new System.Drawing.Size(70, 17);
            this.radColor1Lavender.TabIndex = 2;
            this.radColor1Lavender.TabStop = true;
            this.radColor1Lavender.Tag = "1";
            this.radColor1Lavender.Text = "Lavender";
            this.radColor1Lavender.UseVisualStyleBackColor = true;
            this.radColor1Lavender.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor1Blue
            // 
            this.radColor1Blue.AutoSize = true;
            this.radColor1Blue.Location = new System.Drawing.Point(16, 40);
            this.radColor1Blue.Name = "radColor1Blue";
            this.radColor1Blue.Size = new System.Drawing.Size(46, 17);
            this.radColor1Blue.TabIndex = 1;
            this.radColor1Blue.TabStop = true;
            this.radColor1Blue.Tag = "1";
            this.radColor1Blue.Text = "Blue";
            this.radColor1Blue.UseVisualStyleBackColor = true;
            this.radColor1Blue.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // groupColor2
            // 
            this.groupColor2.Controls.Add(this.radColor2Green);
            this.groupColor2.Controls.Add(this.radColor2Ivory);
            this.groupColor2.Controls.Add(this.radColor2Orange);
            this.groupColor2.Controls.Add(this.radColor2Salmon);
            this.groupColor2.Controls.Add(this.radColor2Lavender);
            this.groupColor2.Controls.Add(this.radColor2Blue);
            this.groupColor2.Location = new System.Drawing.Point(482, 27);
            this.groupColor2.Name = "groupColor2";
            this.groupColor2.Size = new System.Drawing.Size(98, 152);
            this.groupColor2.TabIndex = 5;
            this.groupColor2.TabStop = false;
            this.groupColor2.Text = "2nd Color";
            // 
            // radColor2Green
            // 
            this.radColor2Green.AutoSize = true;
            this.radColor2Green.Location = new System.Drawing.Point(16, 19);
            this.radColor2Green.Name = "radColor2Green";
            this.radColor2Green.Size = new System.Drawing.Size(54, 17);
            this.radColor2Green.TabIndex = 0;
            this.radColor2Green.TabStop = true;
            this.radColor2Green.Tag = "2";
            this.radColor2Green.Text = "Green";
            this.radColor2Green.UseVisualStyleBackColor = true;
            this.radColor2Green.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor2Ivory
            // 
            this.radColor2Ivory.AutoSize = true;
            this.radColor2Ivory.Location = new System.Drawing.Point(16, 124);
            this.radColor2Ivory.Name = "radColor2Ivory";
            this.radColor2Ivory.Size = new System.Drawing.Size(48, 17);
            this.radColor2Ivory.TabIndex = 5;
            this.radColor2Ivory.TabStop = true;
            this.radColor2Ivory.Tag = "2";
            this.radColor2Ivory.Text = "Ivory";
            this.radColor2Ivory.UseVisualStyleBackColor = true;
            this.radColor2Ivory.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor2Orange
            // 
            this.radColor2Orange.AutoSize = true;
            this.radColor2Orange.Location = new System.Drawing.Point(16, 103);
            this.radColor2Orange.Name = "radColor2Orange";
            this.radColor2Orange.Size = new System.Drawing.Size(60, 17);
            this.radColor2Orange.TabIndex = 4;
            this.radColor2Orange.TabStop = true;
            this.radColor2Orange.Tag = "2";
            this.radColor2Orange.Text = "Orange";
            this.radColor2Orange.UseVisualStyleBackColor = true;
            this.radColor2Orange.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor2Salmon
            // 
            this.radColor2Salmon.AutoSize = true;
            this.radColor2Salmon.Location = new System.Drawing.Point(16, 82);
            this.radColor2Salmon.Name = "radColor2Salmon";
            this.radColor2Salmon.Size = new System.Drawing.Size(60, 17);
            this.radColor2Salmon.TabIndex = 3;
            this.radColor2Salmon.TabStop = true;
            this.radColor2Salmon.Tag = "2";
            this.radColor2Salmon.Text = "Salmon";
            this.radColor2Salmon.UseVisualStyleBackColor = true;
            this.radColor2Salmon.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor2Lavender
            // 
            this.radColor2Lavender.AutoSize = true;
            this.radColor2Lavender.Location = new System.Drawing.Point(16, 61);
            this.radColor2Lavender.Name = "radColor2Lavender";
            this.radColor2Lavender.Size = new System.Drawing.Size(70, 17);
            this.radColor2Lavender.TabIndex = 2;
            this.radColor2Lavender.TabStop = true;
            this.radColor2Lavender.Tag = "2";
            this.radColor2Lavender.Text = "Lavender";
            this.radColor2Lavender.UseVisualStyleBackColor = true;
            this.radColor2Lavender.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor2Blue
            // 
            this.radColor2Blue.AutoSize = true;
            this.radColor2Blue.Location = new System.Drawing.Point(16, 40);
            this.radColor2Blue.Name = "radColor2Blue";
            this.radColor2Blue.Size = new System.Drawing.Size(46, 17);
            this.radColor2Blue.TabIndex = 1;
            this.radColor2Blue.TabStop = true;
            this.radColor2Blue.Tag = "2";
            this.radColor2Blue.Text = "Blue";
            this.radColor2Blue.UseVisualStyleBackColor = true;
            this.radColor2Blue.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // groupColor3
            // 
            this.groupColor3.Controls.Add(this.radColor3Green);
            this.groupColor3.Controls.Add(this.radColor3Ivory);
            this.groupColor3.Controls.Add(this.radColor3Orange);
            this.groupColor3.Controls.Add(this.radColor3Salmon);
            this.groupColor3.Controls.Add(this.radColor3Lavender);
            this.groupColor3.Controls.Add(this.radColor3Blue);
            this.groupColor3.Location = new System.Drawing.Point(586, 27);
            this.groupColor3.Name = "groupColor3";
            this.groupColor3.Size = new System.Drawing.Size(98, 152);
            this.groupColor3.TabIndex = 6;
            this.groupColor3.TabStop = false;
            this.groupColor3.Text = "3rd Color";
            // 
            // radColor3Green
            // 
            this.radColor3Green.AutoSize = true;
            this.radColor3Green.Location = new System.Drawing.Point(16, 19);
            this.radColor3Green.Name = "radColor3Green";
            this.radColor3Green.Size = new System.Drawing.Size(54, 17);
            this.radColor3Green.TabIndex = 0;
            this.radColor3Green.TabStop = true;
            this.radColor3Green.Tag = "3";
            this.radColor3Green.Text = "Green";
            this.radColor3Green.UseVisualStyleBackColor = true;
            this.radColor3Green.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor3Ivory
            // 
            this.radColor3Ivory.AutoSize = true;
            this.radColor3Ivory.Location = new System.Drawing.Point(16, 124);
            this.radColor3Ivory.Name = "radColor3Ivory";
            this.radColor3Ivory.Size = new System.Drawing.Size(48, 17);
            this.radColor3Ivory.TabIndex = 5;
            this.radColor3Ivory.TabStop = true;
            this.radColor3Ivory.Tag = "3";
            this.radColor3Ivory.Text = "Ivory";
            this.radColor3Ivory.UseVisualStyleBackColor = true;
            this.radColor3Ivory.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor3Orange
            // 
            this.radColor3Orange.AutoSize = true;
            this.radColor3Orange.Location = new System.Drawing.Point(16, 103);
            this.radColor3Orange.Name = "radColor3Orange";
            this.radColor3Orange.Size = new System.Drawing.Size(60, 17);
            this.radColor3Orange.TabIndex = 4;
            this.radColor3Orange.TabStop = true;
            this.radColor3Orange.Tag = "3";
            this.radColor3Orange.Text = "Orange";
            this.radColor3Orange.UseVisualStyleBackColor = true;
            this.radColor3Orange.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor3Salmon
            // 
            this.radColor3Salmon.AutoSize = true;
            this.radColor3Salmon.Location = new System.Drawing.Point(16, 82);
            this.radColor3Salmon.Name = "radColor3Salmon";
            this.radColor3Salmon.Size = new System.Drawing.Size(60, 17);
            this.radColor3Salmon.TabIndex = 3;
            this.radColor3Salmon.TabStop = true;
            this.radColor3Salmon.Tag = "3";
            this.radColor3Salmon.Text = "Salmon";
            this.radColor3Salmon.UseVisualStyleBackColor = true;
            this.radColor3Salmon.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor3Lavender
            // 
            this.radColor3Lavender.AutoSize = true;
            this.radColor3Lavender.Location = new System.Drawing.Point(16, 61);
            this.radColor3Lavender.Name = "radColor3Lavender";
            this.radColor3Lavender.Size = new System.Drawing.Size(70, 17);
            this.radColor3Lavender.TabIndex = 2;
            this.radColor3Lavender.TabStop = true;
            this.radColor3Lavender.Tag = "3";
            this.radColor3Lavender.Text = "Lavender";
            this.radColor3Lavender.UseVisualStyleBackColor = true;
            this.radColor3Lavender.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // radColor3Blue
            // 
            this.radColor3Blue.AutoSize = true;
            this.radColor3Blue.Location = new System.Drawing.Point(16, 40);
            this.radColor3Blue.Name = "radColor3Blue";
            this.radColor3Blue.Size = new System.Drawing.Size(46, 17);
            this.radColor3Blue.TabIndex = 1;
            this.radColor3Blue.TabStop = true;
            this.radColor3Blue.Tag = "3";
            this.radColor3Blue.Text = "Blue";
            this.radColor3Blue.UseVisualStyleBackColor = true;
            this.radColor3Blue.CheckedChanged += new System.EventHandler(this.radioColorChange);
            // 
            // groupColorScheme
            // 
            this.groupColorScheme.Controls.Add(this.radioSchemeAllWhite);
            this.groupColorScheme.Controls.Add(this.radioSchemeLedger1);
            this.groupColorScheme.Controls.Add(this.radioSchemeLedger2);
            this.groupColorScheme.Controls.Add(this.radioSchemeLedger3);
            this.groupColorScheme.Location = new System.Drawing.Point(275, 27);
            this.groupColorScheme.Name = "groupColorScheme";
            this.groupColorScheme.Size = new System.Drawing.Size(97, 152);
            this.groupColorScheme.TabIndex = 3;
            this.groupColorScheme.TabStop = false;
            this.groupColorScheme.Text = "Color Scheme";
            // 
            // radioSchemeAllWhite
            // 
            this.radioSchemeAllWhite.AutoSize = true;
            this.radioSchemeAllWhite.Location = new System.Drawing.Point(15, 84);
            this.radioSchemeAllWhite.Name = "radioSchemeAllWhite";
            this.radioSchemeAllWhite.Size = new System.Drawing.Size(67, 17);
            this.radioSchemeAllWhite.TabIndex = 3;
            this.radioSchemeAllWhite.TabStop = true;
            this.radioSchemeAllWhite.Text = "All White";
            this.radioSchemeAllWhite.UseVisualStyleBackColor = true;
            this.radioSchemeAllWhite.CheckedChanged += new System.EventHandler(this.radioColorSchemeChange);
            // 
            // radioSchemeLedger1
            // 
            this.radioSchemeLedger1.AutoSize = true;
            this.radioSchemeLedger1.Location = new System.Drawing.Point(15, 61);
            this.radioSchemeLedger1.Name = "radioSchemeLedger1";
            this.radioSchemeLedger1.Size = new System.Drawing.Size(67, 17);
            this.radioSchemeLedger1.TabIndex = 2;
            this.radioSchemeLedger1.TabStop = true;
            this.radioSchemeLedger1.Text = "Ledger 1";
            this.radioSchemeLedger1.UseVisualStyleBackColor = true;
            this.radioSchemeLedger1.CheckedChanged += new System.EventHandler(this.radioColorSchemeChange);
            // 
            // radioSchemeLedger2
            // 
            this.radioSchemeLedger2.AutoSize = true;
            this.radioSchemeLedger2.Location = new System.Drawing.Point(15, 40);
            this.radioSchemeLedger2.Name = "radioSchemeLedger2";
            this.radioSchemeLedger2.Size = new System.Drawing.Size(67, 17);
            this.radioSchemeLedger2.TabIndex = 1;
            this.radioSchemeLedger2.TabStop = true;
            this.radioSchemeLedger2.Text = "Ledger 2";
            this.radioSchemeLedger2.UseVisualStyleBackColor = true;
            this.radioSchemeLedger2.CheckedChanged += new System.EventHandler(this.radioColorSchemeChange);
            // 
            // radioSchemeLedger3
            // 
            this.radioSchemeLedger3.AutoSize = true;
            this.radioSchemeLedger3.Location = new System.Drawing.Point(15, 19);
            this.radioSchemeLedger3.Name = "radioSchemeLedger3";
            this.radioSchemeLedger3.Size = new System.Drawing.Size(67, 17);
            this.radioSchemeLedger3.TabIndex = 0;
            this.radioSchemeLedger3.TabStop = true;
            this.radioSchemeLedger3.Text = "Ledger 3";
            this.radioSchemeLedger3.UseVisualStyleBackColor = true;
            this.radioSchemeLedger3.CheckedChanged += new System.EventHandler(this.radioColorSchemeChange);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(183, 38);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 22);
            this.button1.TabIndex = 0;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // _pan
            // 
            this._pan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pan.Location = new System.Drawing.Point(10, 185);
            this._pan.Name = "_pan";
            this._pan.Size = new System.Drawing.Size(783, 330);
            this._pan.Splitter1Distance = 91;
            this._pan.Splitter2Distance = 74;
            this._pan.TabIndex = 8;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(807, 518);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupColor3);
            this.Controls.Add(this.groupColor2);
            this.Controls.Add(this.groupColor1);
            this.Controls.Add(this.groupColorScheme);
            this.Controls.Add(this.groupColorIntensity);
            this.Controls.Add(this._pan);
            this.Controls.Add(this.chkIncrementBeep);
            this.Controls.Add(this.txtNextIncrement);
            this.Controls.Add(this.lblNextIncrement);
            this.Controls.Add(this.txtStartTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "FormMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Timesheet Sidekick";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.ResizeEnd += new System.EventHandler(this.FormMain_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.Move += new System.EventHandler(this.FormMain_Move);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupColorIntensity.ResumeLayout(false);
            this.groupColorIntensity.PerformLayout();
            this.groupColor1.ResumeLayout(false);
            this.groupColor1.PerformLayout();
            this.groupColor2.ResumeLayout(false);
            this.groupColor2.PerformLayout();
            this.groupColor3.ResumeLayout(false);
            this.groupColor3.PerformLayout();
            this.groupColorScheme.ResumeLayout(false);
            this.groupColorScheme.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion general...

        #region ctor...
        //code=================================================================
        public FormMain(TimesheetSidekickApp app)
        {
            // Setup order is: register the form with the app, build the controls, then restore
            // settings; the timer and panel are deferred to FormMain_Load.
            _app = app;
            _app.SetMainFormInRecordingMode(this);

            _startup = true;

            InitializeComponent(); //this one is generated for us

            spit("ctor - top");

            // Runs after InitializeComponent and before Load, so the colour scheme, colours and
            // intensity read in MoreInitUi are already restored.
            _app.RestoreSettings();

        }
        public TimesheetSidekickApp GetApp()
        {
            return _app;
        }
        //code=================================================================
        private void InitMainForm()
        {
            // A WinForms timer ticks on the UI thread through the message loop, so no tick can run
            // until Load returns and the rest of InitMainForm has finished.
            _timer = new System.Windows.Forms.Timer();
            // One-second ticks give the countdown text its resolution; the crediting itself is
            // driven by elapsed seconds, not by counting ticks.
            _timer.Interval = 1000;
            _timer.Tick += new System.EventHandler(Timer_Tick);
            _timer.Start();

            try
            {
                // Example with Truncate: a launch at 8:14:52 gives adjust = -52 and a start of
                // 8:14:00, so the first increment lands at 8:20:00.
                _startTime = DateTime.Now;
                spit("start time: " + _startTime.ToLongTimeString());

                spit(" adjust to: " + _app.StartTimeSeconds);


                // Start-time rounding: with Round, 12:00:29 becomes 12:00:00 and 12:00:30 becomes
                // 12:01:00. With Truncate the seconds are simply dropped. With Include, adjust stays
                // 0.
                int adjust = 0;
                if (_app.StartTimeSeconds == StartTimeSeconds.Round)
                {
                    if (_startTime.Second < 30)
                    {
                        adjust = -_startTime.Second;
                    }
                    else
                    {
                        // Example: 12:00:45 gives adjust = 15, and the start becomes 12:01:00.
                        adjust = 60 - _startTime.Second;
                    }
                }
                if (_app.StartTimeSeconds == StartTimeSeconds.Truncate)
                {
                    adjust = -_startTime.Second;
                }

                _startTime = _startTime.AddSeconds(adjust);
                // Read from a second DateTime.Now call; it is the day used to pick today's column
                // and to detect rollover.
                _todayDayOfWeek = DateTime.Now.DayOfWeek;

                txtStartTime.Text = _startTime.ToLongTimeString();
                // Once seconds are rounded or truncated they are always zero, so the short format
                // hides them. Include keeps the long format.
                if (_app.StartTimeSeconds != StartTimeSeconds.Include)
                {
                    txtStartTime.Text = _startTime.ToShortTimeString();
                }
                spit("start time: " + txtStartTime.Text);

                // The week is derived from the rounded start time, and its data file is made on
                // the spot if absent, so later saves and the panel always have a file to target.
                _activeTaskWeek = new TaskWeek(_startTime, _app);
                _activeTaskWeek.CreateFileIfItDoesNotExist();

                // DayOfWeek numbers Sunday as 0 through Saturday as 6, so on a Wednesday the panel
                // gets index 3.
                int todayIndex = (int)_todayDayOfWeek;
                _pan.Init(_app, this, this, _activeTaskWeek, PanelType.TodaysTask, todayIndex);

                // Restores the radio chosen in the last session; MoreInitUi later clamps a
                // negative stored value to 0, but that happens after this call.
                _pan.SelectRadio(Settings.Default._SelectedRadio);

                _startup = true; //prepare for the upcoming resize

                spit("ctor - bottom");
            }
            catch (Exception ex)
            {
                handle(ex);
            }

        }
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Order matters: MoreInitUi checks the colour radios, whose CheckedChanged handlers
            // call _pan.Colorize, so the panel must already be initialised here.
            InitMainForm();

            MoreInitUi();

            Settings settings = Settings.Default;

            _startup = true;
            // A saved location or size of zero leaves the designer's centre-screen placement;
            // otherwise the last normal-state bounds are reapplied.
            if (
                settings._WindowLocation != new Point(0, 0) &&
                settings._WindowSize != new Size(0, 0)
                )
            {
                Location = settings._WindowLocation;
                Size = settings._WindowSize;
            }
            // Seeds the normal-state bounds with the current values, so closing without any move
            // or resize still persists sensible numbers.
            _lastNonMinimizedSize = Size;
            _lastNonMinimizedLocation = Location;
            if (settings._WindowMaximized)
            {
                // Maximize is applied after Location and Size, so the restored normal bounds stay
                // underneath the maximized window.
                WindowState = FormWindowState.Maximized;
            }

            _startup = false;

            if (_panSs == null)
            {
                _panSs = _pan;
            }
        }
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Shown fires once the window is visible, so in the free version the notice appears
            // over the main form on every start.
            if (_app.IsFreeVersion)
            {
                string nl = Environment.NewLine;
                string nlnl = Environment.NewLine + Environment.NewLine;

                string msg = "Welcome to " + _app.AppCaption;
                msg += nlnl;
                msg += "Limitiations of the free version:" + nlnl;
                              msg += "  - Cannot save changes to historical timesheets." + nl;
                msg += "  - Need to dismiss this message every time you start the program." + nl;
                MessageBox.Show(msg, _app.AppCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            if (_panSs == null)
            {
                _panSs = _pan;
            }
            // Hands keyboard focus to the panel after any notice is dismissed.
            _panSs.TakeFocusFromForm();
        }
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are written first and unconditionally, so window bounds and splitters
            // persist even when the close is later cancelled or saving is skipped.
            PersistSettings();

            bool allow = true;

            if (!_suppressSaveOnExit)
            {
                // A failed save returns false, which later cancels the close so the user keeps the
                // unsaved data on screen.
                allow = SaveData();
            }

            // Closes not started by the user, such as the timer's midnight Close or a Windows
            // shutdown, never show the hours question.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                _suppressAreYouSureExit = true;
            }

            if (!_suppressAreYouSureExit)
            {
                if (Settings.Default._WarnExitOn)
                {
                    decimal target = Settings.Default._WarnExitTime;
                    // Example: with a target of 8 and 6.5 hours recorded today, the question
                    // appears, and No (the default button) cancels the close.
                    if (_pan.HoursRecordedToday() < target)
                    {
                        string msg =
                            "You have recorded less than " + target + " hours today." +
                            Environment.NewLine +
                            Environment.NewLine +
                            "Are you sure you want to exit?";

                        DialogResult dr = MessageBox.Show(msg, "Exit?",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2);

                        if (dr == DialogResult.No)
                        {
                            // The data was already saved above, so cancelling here only keeps the
                            // window open.
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }

            if (!allow)
            {
                e.Cancel = true;
            }
        }
        private void MoreInitUi()
        {
            Settings g = Settings.Default;
            // Reload pulls values back from the persisted store before the splitters, selected
            // radio and colour-control flag are read.
            g.Reload();

            try
            {
                // Zero or negative stored distances are treated as unset and keep the designer
                // values.
                if (g._Split1 > 0) _pan.Splitter1Distance = g._Split1;
                if (g._Split2 > 0) _pan.Splitter2Distance = g._Split2;
            }
            catch (Exception)
            {
                //splitter 2 sometimes balks - it insists on staying big
            }

            if (g._SelectedRadio < 0) g._SelectedRadio = 0;

            //radios that control aspects of the main window

            if (_app.ColorScheme == ColorScheme.AllWhite)
            {
                // Setting Checked raises radioColorSchemeChange, which writes the same scheme back
                // to _app and enables the matching colour groups.
                radioSchemeAllWhite.Checked = true;
            }
            else if (_app.ColorScheme == ColorScheme.Ledger1)
            {
                radioSchemeLedger1.Checked = true;
            }
            else if (_app.ColorScheme == ColorScheme.Ledger2)
            {
                radioSchemeLedger2.Checked = true;
            }
            else if (_app.ColorScheme == ColorScheme.Ledger3)
            {
                radioSchemeLedger3.Checked = true;
            }
            else
            {
                // A scheme with no radio stops initialisation here, before the colour radios and
                // intensity are applied.
                throw new Exception(
                    "unhandled color scheme: " +
                    _app.ColorScheme.ToString());
            }

            // Each call raises radioColorChange for the matched button, which writes the same
            // colour back to _app and recolours the panel.
            SelectColorRadio(groupColor1, _app.Color1);
            SelectColorRadio(groupColor2, _app.Color2);
            SelectColorRadio(groupColor3, _app.Color3);

            if (!g._ColorControls)
            {
                ShowColorControls(false);
            }

            // Exactly one of the three checks matches a Light, Medium or Dark value; any other
            // intensity leaves all three radios unchecked.
            if (_app.ColorIntensity == ColorIntensity.Light)
            {
                radioColorIntensityLight.Checked = true;
            }
            if (_app.ColorIntensity == ColorIntensity.Medium)
            {
                radioColorIntensityMedium.Checked = true;
            }
            if (_app.ColorIntensity == ColorIntensity.Dark)
            {
                radioColorIntensityDark.Checked = true;
            }
        }
        private void SelectColorRadio(GroupBox group, ColorName cn)
        {
            // Matching is by exact radio text, e.g. ColorName.Lavender becomes "Lavender"; if no
            // radio matches, the group keeps its prior state.
            string s = cn.ToString();

            // The loop stops at the first match, so only one radio per group is set from here.
            foreach (object x in group.Controls)
            {
                if (x is RadioButton)
                {
                    RadioButton rb = x as RadioButton;
                    if (rb.Text == s)
                    {
                        rb.Checked = true;
                        break;
                    }
                }
            }
        }
        private void ShowColorControls(bool show)
        {
            groupColorScheme.Visible = show;

            groupColor1.Visible = show;
            groupColor2.Visible = show;
            groupColor3.Visible = show;

            groupColorIntensity.Visible = show;

            // The old top is kept so the panel's bottom edge can stay fixed while its top moves.
            int tpt = _pan.Top;
            if (show)
            {
                _pan.Top = 185;
            }
            else
            {
                // Hiding moves the panel up into the space the colour groups used, so the
                // increment label, box and checkbox are raised above the panel to stay visible.
                _pan.Top = 66;
                lblNextIncrement.BringToFront();
                txtNextIncrement.BringToFront();
                chkIncrementBeep.BringToFront();
            }
            // Example: hiding with Top 185 and Height 330 gives Height 330 + 185 - 66 = 449, so
            // the bottom stays at 515.
            _pan.Height = _pan.Height + tpt - _pan.Top;
        }
        private void PersistSettings()
        {
            Settings g = Settings.Default;
            g._Split1 = _pan.Splitter1Distance;
            g._Split2 = _pan.Splitter2Distance;
            // The panel's selected radio is stored here and restored by InitMainForm on the next
            // start.
            g._SelectedRadio = _pan.GetSelectedRadio();
            // Uses the tracked normal-state bounds rather than the current ones, so a minimized or
            // maximized window saves its restorable size.
            g._WindowLocation = _lastNonMinimizedLocation;
            g._WindowSize = _lastNonMinimizedSize;
            g._WindowMaximized = _maximized;

            // The form writes its own values into Settings.Default first, then the app persists
            // its settings.
            _app.PersistSettings();
        }
        private bool SaveData()
        {
            try
            {
                // The panel's current contents are the source of truth; the whole task list is
                // written to the active week's data file on each save.
                List<Task> tlst =
                    _pan.ReadTasksFromUi();

                TaskManager.SaveTasks(_activeTaskWeek.MakeDataFilePath(), tlst);

                return true;
            }
            catch (Exception e)
            {
                // Errors are shown but not rethrown; the false return lets FormClosing cancel an
                // exit whose save failed.
                handle(e);
            }

            return false;

        }
        enum DebugTopic
        {
            Intervals,
            Cell
        }
        private void spit(string s)
        {
        }
        /// <summary>
        /// Only Cell messages are forwarded to spit; Intervals messages are dropped.
        /// </summary>
        private void spit(DebugTopic topic, string s)
        {
            if (topic == DebugTopic.Cell)
            {
                spit(s);
            }
        }
        #endregion ctor...

        #region timer...
        private void Timer_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // Past midnight (say, waking from sleep the next morning), only the time up to the
            // end of today's column is credited; the rollover check below then closes the form.
            if (now.DayOfWeek != _todayDayOfWeek)
            {
                now = _activeTaskWeek.FirstDayOfWeek.AddDays((int)_todayDayOfWeek + 1);
            }
            // Worked example: start 9:00:00, now 9:13:10 gives 790 seconds and 790 / 360 = 2
            // intervals due; if 1 was already credited, the loop below adds one increment.
            TimeSpan span = now - _startTime;

            int seconds = (int)span.TotalSeconds;        //eg. n seconds
            int intervalsNow = seconds / 360;      //eg. (n seconds)/360
            //= intervals since we started rounded down to the nearest.

            if (intervalsNow > _intervalsSinceStart)
            {
                spit(DebugTopic.Intervals, "Tick - intervals now:         " + intervalsNow);
                spit(DebugTopic.Intervals, "Tick - intervals since start: " + _intervalsSinceStart);

                //increment today's column
                int todayIndex = (int)_todayDayOfWeek;
                // The countdown is cleared on a crediting tick and rewritten by the next tick's
                // else branch.
                txtNextIncrement.Text = "";

                // The loop catches up several missed intervals at once; after sleep or a long
                // block each one still adds an increment to today's column.
                while (intervalsNow > _intervalsSinceStart)
                {
                    _pan.IncrementActiveItem(todayIndex);
                    _intervalsSinceStart++;
                }
                if (chkIncrementBeep.Checked)
                {
                    System.Media.SystemSounds.Beep.Play(); //make a sound
                }
                // Saves after every credited increment, so at most one 6-minute step is at risk
                // between saves; the result is ignored here.
                SaveData();

            }
            else
            {
                //update the left over time
                DateTime incrementStart = _startTime.AddMinutes(6 * _intervalsSinceStart);
                // Example: start 9:00:00 with 2 intervals credited gives 9:12:00, so the next
                // increment is due at 9:18:00.
                DateTime nextIncrementAt = incrementStart.AddMinutes(6);
                nextIncrementAt = nextIncrementAt.AddSeconds(1); //fudge so we see 6:00
                span = nextIncrementAt - DateTime.Now;

                // Continuing the example, at 9:13:10 the span to 9:18:01 is 4:51, shown as "4:51";
                // only the minutes and seconds parts are used, so spans of an hour or more are not
                // shown in full.
                int minutes = span.Minutes;
                int seconds2 = span.Seconds;
                string x = minutes.ToString() + ":";
                // Pads single-digit seconds, e.g. 4 minutes 5 seconds shows as "4:05" rather than
                // "4:5".
                if (seconds2 < 10) x += "0";
                x += seconds2.ToString();

                txtNextIncrement.Text = x;
            }
            if (_todayDayOfWeek != DateTime.Now.DayOfWeek)
            {
                spit("ROLLED OVER PAST MIDNIGHT!  SHUTTING DOWN!");

                //for now, the only thing we can do is shut down...
                _suppressAreYouSureExit = true;
                // Close runs FormClosing, which saves the data and skips the hours question
                // because of the flag set just above.
                Close();
            }
        }
        #endregion timer...

        #region window controls...
        private void editStartTime()
        {
            // The dialog receives the current start and credited count so it can work out a new
            // start and the matching interval count.
            FormChangeTime form =
                new FormChangeTime(_startTime, _intervalsSinceStart);

            DialogResult dr = form.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // All three values are replaced together only on OK; cancelling leaves the timing
                // untouched.
                txtStartTime.Text = form.FormattedNewStartTime();
                _startTime = form.NewStartTime();
                _intervalsSinceStart = form.NewValueForIntervalsSinceStart();
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            editStartTime();
        }
        private void btnRefreshStartTime_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime entered;
                // The text is parsed as a full DateTime; a bare time of day parses onto today's
                // date.
                if (DateTime.TryParse(txtStartTime.Text, out entered))
                {
                    //ok
                    TimeSpan day = DateTime.Now - entered;
                    // Example: 45 minutes between the entered time and now gives 2700 seconds,
                    // i.e. 7 intervals.
                    int daysecs = (int)day.TotalSeconds;
                    int newintervals = daysecs / 360;
                    int oldintervals = _intervalsSinceStart;
                    int delta = newintervals - oldintervals;
                    if (delta < 0)
                    {
                        // A negative delta means the entered time would yield fewer intervals than
                        // already credited, so the change is refused and the old start is shown
                        // again.
                        MessageBox.Show("You cannot set the time forward");
                        txtStartTime.Text = _startTime.ToLongTimeString();
                    }
                    else
                    {
                        _startTime = entered;
                        _intervalsSinceStart = newintervals - delta;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid time entered");
                    txtStartTime.Text = _startTime.ToLongTimeString();
                }
            }
            catch (Exception ex)
            {
                handle(ex);
            }
        }
        private ColorName RadioColorName(RadioButton rb)
        {
            string s = rb.Text;

            ColorName result = ColorName.Green;
            // The radio text must spell a ColorName member exactly; a mismatch raises a message
            // box.
            bool ok = Enum.TryParse<ColorName>(s, out result);

            if (!ok)
            {
                MessageBox.Show("bad color: " + s);
            }
            return result;
        }
        /// <summary>
        /// a control was clicked on - there are coincident changes needed in the form
        /// </summary>
        public void RadioChangeInFormColors(object sender, EventArgs e)
        {
            // Fires for both the button being unchecked and the one being checked; only the
            // checked one goes on to mirror the choice.
            RadioButton source = sender as RadioButton;
            if (source.Checked)
            {
                // Looks through this form's whole control tree for a radio with the same Name as
                // the sender and checks it; that raises the matched button's own handler, so the
                // colour change is applied here too.
                RadioButton target = this.Controls.Find(source.Name,true).FirstOrDefault() as RadioButton;
                if(target !=null)
                {
                    target.Checked = true;
                }
            }
        }

        #endregion window controls...

        #region colors...
        private void radioColorChange(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // CheckedChanged fires for the button that loses the check as well, so only the newly
            // checked button updates the app.
            if (rb.Checked)
            {
                ColorName cn = RadioColorName(rb);
                int which = 0;
                // Tag picks the colour slot: "1", "2" or "3" from the designer; an unparsable Tag
                // leaves 0 and shows the message below.
                int.TryParse((string)rb.Tag, out which);
                spit("set " + which + " to " + cn);
                if (which == 1)
                {
                    _app.Color1 = cn;
                }
                else if (which == 2)
                {
                    _app.Color2 = cn;
                }
                else if (which == 3)
                {
                    _app.Color3 = cn;
                }
                else
                {
                    MessageBox.Show("unknown color group number " + which);
                }
                // Recolours the panel right away from the updated app colours.
                _pan.Colorize();
            }
        }
        private void radioColorIntensityChange(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                // Medium is the fallback, so if neither Light nor Dark is checked, Medium is
                // stored.
                ColorIntensity ci = ColorIntensity.Medium;
                if (radioColorIntensityLight.Checked) ci = ColorIntensity.Light;
                if (radioColorIntensityDark.Checked) ci = ColorIntensity.Dark;
                _app.ColorIntensity = ci;
                _pan.Colorize();
            }
        }
        private void radioColorSchemeChange(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                // Ledger3 is tested first; only one radio in the group is checked, so the order
                // decides nothing in normal use.
                if (radioSchemeLedger3.Checked) _app.ColorScheme = ColorScheme.Ledger3;
                else if (radioSchemeLedger2.Checked) _app.ColorScheme = ColorScheme.Ledger2;
                else if (radioSchemeLedger1.Checked) _app.ColorScheme = ColorScheme.Ledger1;
                else if (radioSchemeAllWhite.Checked) _app.ColorScheme = ColorScheme.AllWhite;
                else
                {
                    MessageBox.Show("Unknown scheme");
                }
                bool g1 = false;
                bool g2 = false;
                bool g3 = false;

                // A Ledger scheme with N bands enables the first N colour groups: Ledger2 enables
                // groups 1 and 2, and All White disables all three.
                if (radioSchemeLedger3.Checked) { g1 = true; g2 = true; g3 = true; }
                else if (radioSchemeLedger2.Checked) { g1 = true; g2 = true; }
                else if (radioSchemeLedger1.Checked) { g1 = true; }

                groupColor1.Enabled = g1;
                groupColor2.Enabled = g2;
                groupColor3.Enabled = g3;
                _pan.Colorize();
            }
        }
        #endregion colors...

        #region resizing...
        private void FormMain_Move(object sender, EventArgs e)
        {
            // Only Normal-state moves are remembered, so the restored position is not overwritten
            // by minimized or maximized coordinates.
            if (this.WindowState == FormWindowState.Normal)
            {
                _lastNonMinimizedLocation = this.Location;
            }
            // Tracked on both Move and ResizeEnd, so the latest maximized state is on hand when
            // PersistSettings runs.
            _maximized = (this.WindowState == FormWindowState.Maximized);
        }
        private void FormMain_ResizeEnd(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                _lastNonMinimizedSize = this.Size;
            }
            _maximized = (this.WindowState == FormWindowState.Maximized);
        }
        #endregion resizing...

        #region menu handlers...
        public FormViewer NewFormViewer(TaskWeek taskWeek)
        {
            // The viewer opens at the main form's size, offset 30 pixels left and 30 down, so it
            // cascades near the main window.
            Point loc = this.Location;
            loc.X -= 30;
            loc.Y += 30;

            FormViewer f = new FormViewer(_app, taskWeek, this.Size, loc);
            return f;
        }
        private void menu_file_openLastWeek_Click(object sender, EventArgs e)
        {
            //current week is _activeTaskWeek
            //week -1 is previous week - generate TaskWeek

            TaskWeek tw = _activeTaskWeek.CreateForPreviousWeek(); //just a bunch of computing from the path

            // The week is derived from the active week; with no data file, nothing opens.
            if (!tw.DataFileExists())
            {
                MessageBox.Show("There is no timesheet for that week.", "Cannot Open");
                return;
            }

            Form f = NewFormViewer(tw);
            f.Show();
        }
        private void menu_file_openAnotherWeek_Click(object sender, EventArgs e)
        {
            FormPickWeek fo = new FormPickWeek(WeekPickerPurpose.Open);
            DialogResult dr = fo.ShowDialog();
            if (dr == DialogResult.OK)
            {
                DateTime dt = fo.ChosenDate();
                TaskWeek tw = new TaskWeek(dt, _app);
                // A chosen date whose week reports IsTheCurrentWeek is refused; the main form
                // already holds that week.
                if (tw.IsTheCurrentWeek())
                {
                    MessageBox.Show("You cannot open the current week.", "Cannot Open");
                    return;
                }
                if (!tw.DataFileExists())
                {
                    MessageBox.Show("There is no timesheet for that week.", "Cannot Open");
                    return;
                }
                Form f = NewFormViewer(tw);
                f.Show();
            }
        }
        private void menu_file_openTemplate_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Timesheet Templates are not supported in this version.");
        }
        private void menu_file_create_next_Click(object sender, EventArgs e)
        {
            // The panel receives the first day of the following week along with the active week
            // and handles the creation itself.
            _pan.HandleRequestToCreateTimesheet(_activeTaskWeek.FirstDayOfNextWeek(), _activeTaskWeek);
        }
        private void menu_file_create_another_Click(object sender, EventArgs e)
        {
            FormPickWeek fo = new FormPickWeek(WeekPickerPurpose.Create);
            DialogResult dr = fo.ShowDialog();
            if (dr == DialogResult.OK)
            {
                DateTime dt = fo.ChosenDate();
                // The picked date is passed as-is; the panel gets the active week alongside it.
                _pan.HandleRequestToCreateTimesheet(dt, _activeTaskWeek);
            }
        }
        private void menu_file_explore_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting a process on a folder path opens it in the shell; any failure is shown
                // instead of propagating.
                System.Diagnostics.Process.Start(_app.TheCurrentDataFolder);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot open folder." + Environment.NewLine + Environment.NewLine +
                    ex.Message);
            }
        }
        private void menu_file_print_Click(object sender, EventArgs e)
        {
            _pan.HandlePrintRequest();
        }
        private void menu_file_save_Click(object sender, EventArgs e)
        {
            SaveData();
        }
        /// <summary>
        /// calling [x] will exit but Exit is handled in FormMain_FormClosing
        /// </summary>
        private void menu_file_exit_nosave_Click(object sender, EventArgs e)
        {
            // Both flags are set before Close, so FormClosing neither saves the grid nor asks
            // about hours; settings are still persisted.
            _suppressSaveOnExit = true;
            _suppressAreYouSureExit = true;
            this.Close();
        }
        /// <summary>
        /// calling [x] will exit but Exit is handled in FormMain_FormClosing
        /// </summary>
        private void menu_file_exit_Click(object sender, EventArgs e)
        {
            // Goes through the same FormClosing path as the window's close box: save, then the
            // optional hours question.
            this.Close();
        }
        private void menu_edit_DropDownOpening(object sender, EventArgs e)
        {
            // The submenu is rebuilt on every opening, so it always lists the panel's current
            // categories.
            menu_edit_select_category.DropDownItems.Clear();
            List<string> lst = _pan.GetCategories();

            foreach (string s in lst)
            {
                // Every entry shares one handler, and its text is the category name passed to the
                // panel.
                ToolStripMenuItem mins = new ToolStripMenuItem(s, null, this.menu_edit_select_category_Click);
                menu_edit_select_category.DropDownItems.Add(mins);
            }
        }
        private void menu_edit_select_category_Click(object sender, EventArgs e)
        {
            //every item under this menu has the same handler: menu_edit_select_category_Click            
            ToolStripMenuItem which = (ToolStripMenuItem)sender;
            // Reads the category from the clicked item's text, as set when the submenu was built.
            string category = which.Text;
            _pan.HandleSelectCategory(category);
        }
        private void menu_edit_start_time_Click(object sender, EventArgs e)
        {
            editStartTime();
        }
        private void menu_edit_select_notimes_Click(object sender, EventArgs e)
        {
            _pan.HandleSelectRowsWithNoTimes();
        }
        private void menu_edit_unselect_all_Click(object sender, EventArgs e)
        {
            _pan.HandleUnselectAllRows();
        }
        private void menu_edit_deleteSelectedRows_Click(object sender, EventArgs e)
        {
            _pan.HandleDeleteSelectedRows();
        }
        private void menu_edit_delete_notimes_Click(object sender, EventArgs e)
        {
            _pan.HandleDeleteRowsWithNoTimes();
        }
        private void menu_search_search_Click(object sender, EventArgs e)
        {
            FormSearch f = new FormSearch(_app);
            f.Show();
        }
        private void menu_pie_chart_Click(object sender, EventArgs e)
        {
            FormDashboard form = new FormDashboard(_app);
            form.Show();
        }
        private void menu_history_edit_Click(object sender, EventArgs e)
        {
            FormEditHistory form = new FormEditHistory(_app);
            form.Show();
        }
        private void menu_selection_extend_Click(object sender, EventArgs e)
        {
            _pan.HighlightRowsWithNonZeroHoursInTheSelectedColumns();
        }
        private void menu_tools_options_Click(object sender, EventArgs e)
        {
            Settings g = Settings.Default;
            // The colour-controls flag is captured before the dialog so a change made there can be
            // detected afterwards.
            bool cc = g._ColorControls;

            FormOptions f = new FormOptions(_app);
            DialogResult dr = f.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Recolouring and the layout change happen only when the dialog returns OK.
                _pan.Colorize();
                if (cc != g._ColorControls)
                {
                    //display changed
                    ShowColorControls(g._ColorControls);
                }
            }
        }
        private void menu_tools_colors_Click(object sender, EventArgs e)
        {
            Settings g = Settings.Default;
            bool cc = g._ColorControls;

            // The form passes itself so the colours dialog can work against this form; the flag is
            // compared whatever result the dialog returns.
            FormColors f = new FormColors(_app,this);
            f.ShowDialog();

            if (cc != g._ColorControls)
            {
                //display changed
                ShowColorControls(g._ColorControls);
            }
        }
        private void menu_help_about_Click(object sender, EventArgs e)
        {
            FormAbout f = new FormAbout(_app);
            f.ShowDialog();
        }
        #endregion menu handlers...

        #region navigation and editing...
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, this runs before the focused child gets the key.
            HandleFormKeyDown(e);
        }
        private void HandleFormKeyDown(KeyEventArgs e)
        {
            if (_panSs == null)
            {
                _panSs = _pan;
            }

            // Only keys that arrive while the panel is the active control are offered to it;
            // others pass through unchanged.
            if (this.ActiveControl == _pan)
            {
                //give the panel a crack at it
                spit(DebugTopic.Cell, "-------");
                spit(DebugTopic.Cell, "KeyDown with focus on panel " + Environment.TickCount);
                bool handled = _pan.HandleFormKeyDown(e);
                spit(DebugTopic.Cell, "Done.  Handled is " + handled);
                e.Handled = handled;
                // A handled key is also suppressed, so no KeyPress or character reaches the
                // focused child control.
                e.SuppressKeyPress = handled;
            }
            else
            {
                spit(DebugTopic.Cell, "KeyDown with focus not on the panel");
            }
        }
        #endregion navigation and editing...

        #region historical stuff... 
        public void EvaluateDirty(string why)
        {
        }
        #endregion historical stuff... 

    }
}
