namespace TimesheetSidekick
{
    partial class FormEditHistory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditHistory));
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.radioCategories = new System.Windows.Forms.RadioButton();
            this.radioTasks = new System.Windows.Forms.RadioButton();
            this.radioDetails = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.txtMultilineInfo = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDateHelp = new System.Windows.Forms.Button();
            this.btnTimePickEnd = new System.Windows.Forms.Button();
            this.btnTimePickStart = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTimeEnd = new System.Windows.Forms.TextBox();
            this.txtTimeStart = new System.Windows.Forms.TextBox();
            this.radioTimeLimit = new System.Windows.Forms.RadioButton();
            this.radioTimeAll = new System.Windows.Forms.RadioButton();
            this.btnDoIt = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOpenFirst = new System.Windows.Forms.Button();
            this.chkCat = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioCatContains = new System.Windows.Forms.RadioButton();
            this.radioCatIs = new System.Windows.Forms.RadioButton();
            this.txtCat = new System.Windows.Forms.TextBox();
            this.chkTsk = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioTskContains = new System.Windows.Forms.RadioButton();
            this.radioTskIs = new System.Windows.Forms.RadioButton();
            this.txtTsk = new System.Windows.Forms.TextBox();
            this.chkDet = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioDetContains = new System.Windows.Forms.RadioButton();
            this.radioDetIs = new System.Windows.Forms.RadioButton();
            this.txtDet = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmdWarnCategories = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnOpenLast = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdWarnAboutCurrent = new System.Windows.Forms.LinkLabel();
            this.chkWarningUnderstood = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFrom
            // 
            this.txtFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFrom.Location = new System.Drawing.Point(78, 196);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(384, 20);
            this.txtFrom.TabIndex = 5;
            // 
            // radioCategories
            // 
            this.radioCategories.AutoSize = true;
            this.radioCategories.Location = new System.Drawing.Point(3, 4);
            this.radioCategories.Name = "radioCategories";
            this.radioCategories.Size = new System.Drawing.Size(75, 17);
            this.radioCategories.TabIndex = 0;
            this.radioCategories.Text = "Categories";
            this.radioCategories.UseVisualStyleBackColor = true;
            this.radioCategories.CheckedChanged += new System.EventHandler(this.radioCategories_CheckedChanged);
            // 
            // radioTasks
            // 
            this.radioTasks.AutoSize = true;
            this.radioTasks.Checked = true;
            this.radioTasks.Location = new System.Drawing.Point(102, 4);
            this.radioTasks.Name = "radioTasks";
            this.radioTasks.Size = new System.Drawing.Size(54, 17);
            this.radioTasks.TabIndex = 2;
            this.radioTasks.TabStop = true;
            this.radioTasks.Text = "Tasks";
            this.radioTasks.UseVisualStyleBackColor = true;
            // 
            // radioDetails
            // 
            this.radioDetails.AutoSize = true;
            this.radioDetails.Location = new System.Drawing.Point(162, 4);
            this.radioDetails.Name = "radioDetails";
            this.radioDetails.Size = new System.Drawing.Size(57, 17);
            this.radioDetails.TabIndex = 3;
            this.radioDetails.Text = "Details";
            this.radioDetails.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "In:";
            // 
            // txtTo
            // 
            this.txtTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTo.Location = new System.Drawing.Point(78, 222);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(384, 20);
            this.txtTo.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 225);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "With:";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(15, 403);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 9;
            this.btnPreview.Text = "&Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // txtMultilineInfo
            // 
            this.txtMultilineInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMultilineInfo.Location = new System.Drawing.Point(15, 432);
            this.txtMultilineInfo.Multiline = true;
            this.txtMultilineInfo.Name = "txtMultilineInfo";
            this.txtMultilineInfo.ReadOnly = true;
            this.txtMultilineInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMultilineInfo.Size = new System.Drawing.Size(466, 97);
            this.txtMultilineInfo.TabIndex = 13;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDateHelp);
            this.groupBox2.Controls.Add(this.btnTimePickEnd);
            this.groupBox2.Controls.Add(this.btnTimePickStart);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtTimeEnd);
            this.groupBox2.Controls.Add(this.txtTimeStart);
            this.groupBox2.Controls.Add(this.radioTimeLimit);
            this.groupBox2.Controls.Add(this.radioTimeAll);
            this.groupBox2.Location = new System.Drawing.Point(15, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(231, 132);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Time Period";
            // 
            // btnDateHelp
            // 
            this.btnDateHelp.Location = new System.Drawing.Point(186, 79);
            this.btnDateHelp.Name = "btnDateHelp";
            this.btnDateHelp.Size = new System.Drawing.Size(27, 23);
            this.btnDateHelp.TabIndex = 5;
            this.btnDateHelp.Text = "?";
            this.btnDateHelp.UseVisualStyleBackColor = true;
            // 
            // btnTimePickEnd
            // 
            this.btnTimePickEnd.Location = new System.Drawing.Point(153, 91);
            this.btnTimePickEnd.Name = "btnTimePickEnd";
            this.btnTimePickEnd.Size = new System.Drawing.Size(27, 23);
            this.btnTimePickEnd.TabIndex = 8;
            this.btnTimePickEnd.Text = "...";
            this.btnTimePickEnd.UseVisualStyleBackColor = true;
            // 
            // btnTimePickStart
            // 
            this.btnTimePickStart.Location = new System.Drawing.Point(153, 66);
            this.btnTimePickStart.Name = "btnTimePickStart";
            this.btnTimePickStart.Size = new System.Drawing.Size(27, 23);
            this.btnTimePickStart.TabIndex = 4;
            this.btnTimePickStart.Text = "...";
            this.btnTimePickStart.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "end:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "start:";
            // 
            // txtTimeEnd
            // 
            this.txtTimeEnd.Location = new System.Drawing.Point(72, 92);
            this.txtTimeEnd.Name = "txtTimeEnd";
            this.txtTimeEnd.Size = new System.Drawing.Size(75, 20);
            this.txtTimeEnd.TabIndex = 7;
            // 
            // txtTimeStart
            // 
            this.txtTimeStart.Location = new System.Drawing.Point(72, 67);
            this.txtTimeStart.Name = "txtTimeStart";
            this.txtTimeStart.Size = new System.Drawing.Size(75, 20);
            this.txtTimeStart.TabIndex = 3;
            // 
            // radioTimeLimit
            // 
            this.radioTimeLimit.AutoSize = true;
            this.radioTimeLimit.Location = new System.Drawing.Point(17, 44);
            this.radioTimeLimit.Name = "radioTimeLimit";
            this.radioTimeLimit.Size = new System.Drawing.Size(49, 17);
            this.radioTimeLimit.TabIndex = 1;
            this.radioTimeLimit.TabStop = true;
            this.radioTimeLimit.Text = "Limit:";
            this.radioTimeLimit.UseVisualStyleBackColor = true;
            // 
            // radioTimeAll
            // 
            this.radioTimeAll.AutoSize = true;
            this.radioTimeAll.Checked = true;
            this.radioTimeAll.Location = new System.Drawing.Point(16, 20);
            this.radioTimeAll.Name = "radioTimeAll";
            this.radioTimeAll.Size = new System.Drawing.Size(125, 17);
            this.radioTimeAll.TabIndex = 0;
            this.radioTimeAll.TabStop = true;
            this.radioTimeAll.Text = "Search all timesheets";
            this.radioTimeAll.UseVisualStyleBackColor = true;
            // 
            // btnDoIt
            // 
            this.btnDoIt.Location = new System.Drawing.Point(324, 403);
            this.btnDoIt.Name = "btnDoIt";
            this.btnDoIt.Size = new System.Drawing.Size(157, 23);
            this.btnDoIt.TabIndex = 12;
            this.btnDoIt.Text = "Make Timesheet Changes";
            this.btnDoIt.UseVisualStyleBackColor = true;
            this.btnDoIt.Click += new System.EventHandler(this.btnDoIt_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(407, 535);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOpenFirst
            // 
            this.btnOpenFirst.Location = new System.Drawing.Point(96, 403);
            this.btnOpenFirst.Name = "btnOpenFirst";
            this.btnOpenFirst.Size = new System.Drawing.Size(108, 23);
            this.btnOpenFirst.TabIndex = 10;
            this.btnOpenFirst.Text = "Open First Example";
            this.btnOpenFirst.UseVisualStyleBackColor = true;
            this.btnOpenFirst.Click += new System.EventHandler(this.btnOpenFirst_Click);
            // 
            // chkCat
            // 
            this.chkCat.AutoSize = true;
            this.chkCat.Checked = true;
            this.chkCat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCat.Location = new System.Drawing.Point(14, 30);
            this.chkCat.Name = "chkCat";
            this.chkCat.Size = new System.Drawing.Size(68, 17);
            this.chkCat.TabIndex = 0;
            this.chkCat.Text = "Category";
            this.chkCat.UseVisualStyleBackColor = true;
            this.chkCat.CheckedChanged += new System.EventHandler(this.chkCategory_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioCatContains);
            this.panel1.Controls.Add(this.radioCatIs);
            this.panel1.Location = new System.Drawing.Point(80, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 30);
            this.panel1.TabIndex = 1;
            // 
            // radioCatContains
            // 
            this.radioCatContains.AutoSize = true;
            this.radioCatContains.Location = new System.Drawing.Point(47, 6);
            this.radioCatContains.Name = "radioCatContains";
            this.radioCatContains.Size = new System.Drawing.Size(65, 17);
            this.radioCatContains.TabIndex = 1;
            this.radioCatContains.Text = "contains";
            this.radioCatContains.UseVisualStyleBackColor = true;
            // 
            // radioCatIs
            // 
            this.radioCatIs.AutoSize = true;
            this.radioCatIs.Checked = true;
            this.radioCatIs.Location = new System.Drawing.Point(9, 6);
            this.radioCatIs.Name = "radioCatIs";
            this.radioCatIs.Size = new System.Drawing.Size(32, 17);
            this.radioCatIs.TabIndex = 0;
            this.radioCatIs.TabStop = true;
            this.radioCatIs.Text = "is";
            this.radioCatIs.UseVisualStyleBackColor = true;
            // 
            // txtCat
            // 
            this.txtCat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCat.Location = new System.Drawing.Point(206, 29);
            this.txtCat.Name = "txtCat";
            this.txtCat.Size = new System.Drawing.Size(241, 20);
            this.txtCat.TabIndex = 2;
            // 
            // chkTsk
            // 
            this.chkTsk.AutoSize = true;
            this.chkTsk.Checked = true;
            this.chkTsk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTsk.Location = new System.Drawing.Point(14, 56);
            this.chkTsk.Name = "chkTsk";
            this.chkTsk.Size = new System.Drawing.Size(50, 17);
            this.chkTsk.TabIndex = 3;
            this.chkTsk.Text = "Task";
            this.chkTsk.UseVisualStyleBackColor = true;
            this.chkTsk.CheckedChanged += new System.EventHandler(this.chkTask_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioTskContains);
            this.panel2.Controls.Add(this.radioTskIs);
            this.panel2.Location = new System.Drawing.Point(80, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 30);
            this.panel2.TabIndex = 4;
            // 
            // radioTskContains
            // 
            this.radioTskContains.AutoSize = true;
            this.radioTskContains.Location = new System.Drawing.Point(47, 6);
            this.radioTskContains.Name = "radioTskContains";
            this.radioTskContains.Size = new System.Drawing.Size(65, 17);
            this.radioTskContains.TabIndex = 1;
            this.radioTskContains.Text = "contains";
            this.radioTskContains.UseVisualStyleBackColor = true;
            // 
            // radioTskIs
            // 
            this.radioTskIs.AutoSize = true;
            this.radioTskIs.Checked = true;
            this.radioTskIs.Location = new System.Drawing.Point(9, 6);
            this.radioTskIs.Name = "radioTskIs";
            this.radioTskIs.Size = new System.Drawing.Size(32, 17);
            this.radioTskIs.TabIndex = 0;
            this.radioTskIs.TabStop = true;
            this.radioTskIs.Text = "is";
            this.radioTskIs.UseVisualStyleBackColor = true;
            // 
            // txtTsk
            // 
            this.txtTsk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTsk.Location = new System.Drawing.Point(206, 55);
            this.txtTsk.Name = "txtTsk";
            this.txtTsk.Size = new System.Drawing.Size(241, 20);
            this.txtTsk.TabIndex = 5;
            // 
            // chkDet
            // 
            this.chkDet.AutoSize = true;
            this.chkDet.Checked = true;
            this.chkDet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDet.Location = new System.Drawing.Point(14, 82);
            this.chkDet.Name = "chkDet";
            this.chkDet.Size = new System.Drawing.Size(58, 17);
            this.chkDet.TabIndex = 6;
            this.chkDet.Text = "Details";
            this.chkDet.UseVisualStyleBackColor = true;
            this.chkDet.CheckedChanged += new System.EventHandler(this.chkDetails_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioDetContains);
            this.panel3.Controls.Add(this.radioDetIs);
            this.panel3.Location = new System.Drawing.Point(80, 76);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(120, 30);
            this.panel3.TabIndex = 7;
            // 
            // radioDetContains
            // 
            this.radioDetContains.AutoSize = true;
            this.radioDetContains.Location = new System.Drawing.Point(47, 6);
            this.radioDetContains.Name = "radioDetContains";
            this.radioDetContains.Size = new System.Drawing.Size(65, 17);
            this.radioDetContains.TabIndex = 1;
            this.radioDetContains.Text = "contains";
            this.radioDetContains.UseVisualStyleBackColor = true;
            // 
            // radioDetIs
            // 
            this.radioDetIs.AutoSize = true;
            this.radioDetIs.Checked = true;
            this.radioDetIs.Location = new System.Drawing.Point(9, 6);
            this.radioDetIs.Name = "radioDetIs";
            this.radioDetIs.Size = new System.Drawing.Size(32, 17);
            this.radioDetIs.TabIndex = 0;
            this.radioDetIs.TabStop = true;
            this.radioDetIs.Text = "is";
            this.radioDetIs.UseVisualStyleBackColor = true;
            // 
            // txtDet
            // 
            this.txtDet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDet.Location = new System.Drawing.Point(206, 81);
            this.txtDet.Name = "txtDet";
            this.txtDet.Size = new System.Drawing.Size(241, 20);
            this.txtDet.TabIndex = 8;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.chkCat);
            this.groupBox3.Controls.Add(this.txtDet);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.panel3);
            this.groupBox3.Controls.Add(this.chkTsk);
            this.groupBox3.Controls.Add(this.txtTsk);
            this.groupBox3.Controls.Add(this.txtCat);
            this.groupBox3.Controls.Add(this.panel2);
            this.groupBox3.Controls.Add(this.chkDet);
            this.groupBox3.Location = new System.Drawing.Point(16, 261);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(466, 120);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Optional Conditions";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cmdWarnCategories);
            this.panel4.Controls.Add(this.radioDetails);
            this.panel4.Controls.Add(this.radioTasks);
            this.panel4.Controls.Add(this.radioCategories);
            this.panel4.Location = new System.Drawing.Point(77, 162);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(260, 24);
            this.panel4.TabIndex = 3;
            // 
            // cmdWarnCategories
            // 
            this.cmdWarnCategories.ActiveLinkColor = System.Drawing.Color.Gray;
            this.cmdWarnCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdWarnCategories.AutoSize = true;
            this.cmdWarnCategories.BackColor = System.Drawing.Color.White;
            this.cmdWarnCategories.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdWarnCategories.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.cmdWarnCategories.LinkColor = System.Drawing.Color.Red;
            this.cmdWarnCategories.Location = new System.Drawing.Point(77, 6);
            this.cmdWarnCategories.Name = "cmdWarnCategories";
            this.cmdWarnCategories.Size = new System.Drawing.Size(19, 13);
            this.cmdWarnCategories.TabIndex = 1;
            this.cmdWarnCategories.TabStop = true;
            this.cmdWarnCategories.Text = "!  ";
            this.cmdWarnCategories.VisitedLinkColor = System.Drawing.Color.Silver;
            this.cmdWarnCategories.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cmdWarnCategories_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 199);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Replace:";
            // 
            // btnOpenLast
            // 
            this.btnOpenLast.Location = new System.Drawing.Point(210, 403);
            this.btnOpenLast.Name = "btnOpenLast";
            this.btnOpenLast.Size = new System.Drawing.Size(108, 23);
            this.btnOpenLast.TabIndex = 11;
            this.btnOpenLast.Text = "Open Last Example";
            this.btnOpenLast.UseVisualStyleBackColor = true;
            this.btnOpenLast.Click += new System.EventHandler(this.btnOpenLast_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdWarnAboutCurrent);
            this.groupBox1.Controls.Add(this.chkWarningUnderstood);
            this.groupBox1.Location = new System.Drawing.Point(252, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 132);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Warning About Open Timesheets";
            // 
            // cmdWarnAboutCurrent
            // 
            this.cmdWarnAboutCurrent.ActiveLinkColor = System.Drawing.Color.Gray;
            this.cmdWarnAboutCurrent.AutoSize = true;
            this.cmdWarnAboutCurrent.BackColor = System.Drawing.Color.White;
            this.cmdWarnAboutCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdWarnAboutCurrent.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.cmdWarnAboutCurrent.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.cmdWarnAboutCurrent.Location = new System.Drawing.Point(38, 33);
            this.cmdWarnAboutCurrent.Name = "cmdWarnAboutCurrent";
            this.cmdWarnAboutCurrent.Size = new System.Drawing.Size(148, 13);
            this.cmdWarnAboutCurrent.TabIndex = 0;
            this.cmdWarnAboutCurrent.TabStop = true;
            this.cmdWarnAboutCurrent.Text = "Click here to read the warning";
            this.cmdWarnAboutCurrent.VisitedLinkColor = System.Drawing.Color.Silver;
            this.cmdWarnAboutCurrent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cmdWarnAboutCurrent_LinkClicked);
            // 
            // chkWarningUnderstood
            // 
            this.chkWarningUnderstood.AutoSize = true;
            this.chkWarningUnderstood.Location = new System.Drawing.Point(22, 66);
            this.chkWarningUnderstood.Name = "chkWarningUnderstood";
            this.chkWarningUnderstood.Size = new System.Drawing.Size(187, 17);
            this.chkWarningUnderstood.TabIndex = 1;
            this.chkWarningUnderstood.Text = "I understand, and wish to proceed";
            this.chkWarningUnderstood.UseVisualStyleBackColor = true;
            // 
            // FormEditHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(496, 571);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnOpenLast);
            this.Controls.Add(this.btnOpenFirst);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDoIt);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMultilineInfo);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.txtFrom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(512, 609);
            this.Name = "FormEditHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search and Replace";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.RadioButton radioCategories;
        private System.Windows.Forms.RadioButton radioTasks;
        private System.Windows.Forms.RadioButton radioDetails;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.TextBox txtMultilineInfo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnDateHelp;
        private System.Windows.Forms.Button btnTimePickEnd;
        private System.Windows.Forms.Button btnTimePickStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTimeEnd;
        private System.Windows.Forms.TextBox txtTimeStart;
        private System.Windows.Forms.RadioButton radioTimeLimit;
        private System.Windows.Forms.RadioButton radioTimeAll;
        private System.Windows.Forms.Button btnDoIt;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOpenFirst;
        private System.Windows.Forms.CheckBox chkCat;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioCatContains;
        private System.Windows.Forms.RadioButton radioCatIs;
        private System.Windows.Forms.TextBox txtCat;
        private System.Windows.Forms.CheckBox chkTsk;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioTskContains;
        private System.Windows.Forms.RadioButton radioTskIs;
        private System.Windows.Forms.TextBox txtTsk;
        private System.Windows.Forms.CheckBox chkDet;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioDetContains;
        private System.Windows.Forms.RadioButton radioDetIs;
        private System.Windows.Forms.TextBox txtDet;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnOpenLast;
        private System.Windows.Forms.LinkLabel cmdWarnCategories;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel cmdWarnAboutCurrent;
        private System.Windows.Forms.CheckBox chkWarningUnderstood;
    }
}
