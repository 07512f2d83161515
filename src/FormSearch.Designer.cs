namespace TimesheetSidekick
{
    partial class FormSearch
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearch));
            this.txtSearchTextSingle = new System.Windows.Forms.TextBox();
            this.txtSearchTextMulti = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
            this.chkWithTimesRecorded = new System.Windows.Forms.CheckBox();
            this.radioSingle = new System.Windows.Forms.RadioButton();
            this.radioMulti = new System.Windows.Forms.RadioButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.grid = new System.Windows.Forms.DataGridView();
            this.Col1WeekOf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Col5TotHours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColD1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col3D2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col4D3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDateHelp = new System.Windows.Forms.Button();
            this.btnTimePickEnd = new System.Windows.Forms.Button();
            this.btnTimePickStart = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTimeEnd = new System.Windows.Forms.TextBox();
            this.txtTimeStart = new System.Windows.Forms.TextBox();
            this.radioTimeLimit = new System.Windows.Forms.RadioButton();
            this.radioTimeAll = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSearchTextSingle
            // 
            this.txtSearchTextSingle.Location = new System.Drawing.Point(34, 44);
            this.txtSearchTextSingle.Name = "txtSearchTextSingle";
            this.txtSearchTextSingle.Size = new System.Drawing.Size(209, 20);
            this.txtSearchTextSingle.TabIndex = 1;
            // 
            // txtSearchTextMulti
            // 
            this.txtSearchTextMulti.Location = new System.Drawing.Point(34, 105);
            this.txtSearchTextMulti.Multiline = true;
            this.txtSearchTextMulti.Name = "txtSearchTextMulti";
            this.txtSearchTextMulti.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSearchTextMulti.Size = new System.Drawing.Size(209, 243);
            this.txtSearchTextMulti.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkCaseSensitive);
            this.groupBox1.Controls.Add(this.chkWithTimesRecorded);
            this.groupBox1.Location = new System.Drawing.Point(12, 501);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 76);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Other Search Options";
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.AutoSize = true;
            this.chkCaseSensitive.Location = new System.Drawing.Point(16, 47);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Size = new System.Drawing.Size(94, 17);
            this.chkCaseSensitive.TabIndex = 1;
            this.chkCaseSensitive.Text = "&Case-sensitive";
            this.chkCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // chkWithTimesRecorded
            // 
            this.chkWithTimesRecorded.AutoSize = true;
            this.chkWithTimesRecorded.Checked = true;
            this.chkWithTimesRecorded.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWithTimesRecorded.Location = new System.Drawing.Point(16, 22);
            this.chkWithTimesRecorded.Name = "chkWithTimesRecorded";
            this.chkWithTimesRecorded.Size = new System.Drawing.Size(199, 17);
            this.chkWithTimesRecorded.TabIndex = 0;
            this.chkWithTimesRecorded.Text = "&Only return tasks with times recorded";
            this.chkWithTimesRecorded.UseVisualStyleBackColor = true;
            // 
            // radioSingle
            // 
            this.radioSingle.AutoSize = true;
            this.radioSingle.Checked = true;
            this.radioSingle.Location = new System.Drawing.Point(12, 21);
            this.radioSingle.Name = "radioSingle";
            this.radioSingle.Size = new System.Drawing.Size(144, 17);
            this.radioSingle.TabIndex = 0;
            this.radioSingle.TabStop = true;
            this.radioSingle.Text = "Search for a single string:";
            this.radioSingle.UseVisualStyleBackColor = true;
            this.radioSingle.CheckedChanged += new System.EventHandler(this.radioSingleMulti_CheckedChanged);
            // 
            // radioMulti
            // 
            this.radioMulti.AutoSize = true;
            this.radioMulti.Location = new System.Drawing.Point(12, 82);
            this.radioMulti.Name = "radioMulti";
            this.radioMulti.Size = new System.Drawing.Size(244, 17);
            this.radioMulti.TabIndex = 3;
            this.radioMulti.Text = "Search for any of multiple strings (one per line):";
            this.radioMulti.UseVisualStyleBackColor = true;
            this.radioMulti.CheckedChanged += new System.EventHandler(this.radioSingleMulti_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(272, 42);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col1WeekOf,
            this.Column2,
            this.Col5TotHours,
            this.ColD1,
            this.Col3D2,
            this.Col4D3});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(255)))), ((int)(((byte)(222)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle1;
            this.grid.Location = new System.Drawing.Point(378, 37);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.Size = new System.Drawing.Size(690, 579);
            this.grid.TabIndex = 7;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            // 
            // Col1WeekOf
            // 
            this.Col1WeekOf.FillWeight = 102.4199F;
            this.Col1WeekOf.HeaderText = "Week Of";
            this.Col1WeekOf.Name = "Col1WeekOf";
            this.Col1WeekOf.ReadOnly = true;
            this.Col1WeekOf.Width = 93;
            // 
            // Column2
            // 
            this.Column2.ActiveLinkColor = System.Drawing.Color.Silver;
            this.Column2.FillWeight = 99.70713F;
            this.Column2.HeaderText = "";
            this.Column2.LinkColor = System.Drawing.Color.Green;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.VisitedLinkColor = System.Drawing.Color.Gray;
            this.Column2.Width = 90;
            // 
            // Col5TotHours
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Col5TotHours.DefaultCellStyle = dataGridViewCellStyle2;
            this.Col5TotHours.FillWeight = 100.022F;
            this.Col5TotHours.HeaderText = "Hours";
            this.Col5TotHours.Name = "Col5TotHours";
            this.Col5TotHours.ReadOnly = true;
            this.Col5TotHours.Width = 90;
            // 
            // ColD1
            // 
            this.ColD1.FillWeight = 98.49856F;
            this.ColD1.HeaderText = "Category";
            this.ColD1.Name = "ColD1";
            this.ColD1.ReadOnly = true;
            this.ColD1.Width = 90;
            // 
            // Col3D2
            // 
            this.Col3D2.FillWeight = 99.90495F;
            this.Col3D2.HeaderText = "Task";
            this.Col3D2.Name = "Col3D2";
            this.Col3D2.ReadOnly = true;
            this.Col3D2.Width = 90;
            // 
            // Col4D3
            // 
            this.Col4D3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col4D3.FillWeight = 99.44752F;
            this.Col4D3.HeaderText = "Details";
            this.Col4D3.Name = "Col4D3";
            this.Col4D3.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(375, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "Search Results";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDateHelp);
            this.groupBox2.Controls.Add(this.btnTimePickEnd);
            this.groupBox2.Controls.Add(this.btnTimePickStart);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtTimeEnd);
            this.groupBox2.Controls.Add(this.txtTimeStart);
            this.groupBox2.Controls.Add(this.radioTimeLimit);
            this.groupBox2.Controls.Add(this.radioTimeAll);
            this.groupBox2.Location = new System.Drawing.Point(12, 363);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(231, 132);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Time Period";
            // 
            // btnDateHelp
            // 
            this.btnDateHelp.Location = new System.Drawing.Point(186, 79);
            this.btnDateHelp.Name = "btnDateHelp";
            this.btnDateHelp.Size = new System.Drawing.Size(27, 23);
            this.btnDateHelp.TabIndex = 6;
            this.btnDateHelp.Text = "?";
            this.btnDateHelp.UseVisualStyleBackColor = true;
            this.btnDateHelp.Click += new System.EventHandler(this.btnDateHelp_Click);
            // 
            // btnTimePickEnd
            // 
            this.btnTimePickEnd.Location = new System.Drawing.Point(153, 91);
            this.btnTimePickEnd.Name = "btnTimePickEnd";
            this.btnTimePickEnd.Size = new System.Drawing.Size(27, 23);
            this.btnTimePickEnd.TabIndex = 5;
            this.btnTimePickEnd.Text = "...";
            this.btnTimePickEnd.UseVisualStyleBackColor = true;
            this.btnTimePickEnd.Click += new System.EventHandler(this.btnTimePickEnd_Click);
            // 
            // btnTimePickStart
            // 
            this.btnTimePickStart.Location = new System.Drawing.Point(153, 66);
            this.btnTimePickStart.Name = "btnTimePickStart";
            this.btnTimePickStart.Size = new System.Drawing.Size(27, 23);
            this.btnTimePickStart.TabIndex = 3;
            this.btnTimePickStart.Text = "...";
            this.btnTimePickStart.UseVisualStyleBackColor = true;
            this.btnTimePickStart.Click += new System.EventHandler(this.btnTimePickStart_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "end:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "start:";
            // 
            // txtTimeEnd
            // 
            this.txtTimeEnd.Location = new System.Drawing.Point(72, 92);
            this.txtTimeEnd.Name = "txtTimeEnd";
            this.txtTimeEnd.Size = new System.Drawing.Size(75, 20);
            this.txtTimeEnd.TabIndex = 4;
            // 
            // txtTimeStart
            // 
            this.txtTimeStart.Location = new System.Drawing.Point(72, 67);
            this.txtTimeStart.Name = "txtTimeStart";
            this.txtTimeStart.Size = new System.Drawing.Size(75, 20);
            this.txtTimeStart.TabIndex = 2;
            // 
            // radioTimeLimit
            // 
            this.radioTimeLimit.AutoSize = true;
            this.radioTimeLimit.Location = new System.Drawing.Point(17, 44);
            this.radioTimeLimit.Name = "radioTimeLimit";
            this.radioTimeLimit.Size = new System.Drawing.Size(84, 17);
            this.radioTimeLimit.TabIndex = 1;
            this.radioTimeLimit.TabStop = true;
            this.radioTimeLimit.Text = "Limit search:";
            this.radioTimeLimit.UseVisualStyleBackColor = true;
            this.radioTimeLimit.CheckedChanged += new System.EventHandler(this.radioTime_CheckedChanged);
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
            this.radioTimeAll.CheckedChanged += new System.EventHandler(this.radioTime_CheckedChanged);
            // 
            // FormSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1080, 628);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.radioMulti);
            this.Controls.Add(this.radioSingle);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtSearchTextMulti);
            this.Controls.Add(this.txtSearchTextSingle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 640);
            this.Name = "FormSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSearch_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSearchTextSingle;
        private System.Windows.Forms.TextBox txtSearchTextMulti;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkWithTimesRecorded;
        private System.Windows.Forms.RadioButton radioSingle;
        private System.Windows.Forms.RadioButton radioMulti;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnTimePickEnd;
        private System.Windows.Forms.Button btnTimePickStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTimeEnd;
        private System.Windows.Forms.TextBox txtTimeStart;
        private System.Windows.Forms.RadioButton radioTimeLimit;
        private System.Windows.Forms.RadioButton radioTimeAll;
        private System.Windows.Forms.CheckBox chkCaseSensitive;
        private System.Windows.Forms.Button btnDateHelp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col1WeekOf;
        private System.Windows.Forms.DataGridViewLinkColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col5TotHours;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColD1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col3D2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col4D3;
    }
}
