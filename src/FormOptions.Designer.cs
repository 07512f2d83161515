namespace TimesheetSidekick
{
    partial class FormOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptions));
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkWarnExit = new System.Windows.Forms.CheckBox();
            this.txtWarnHours = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioDataDefault = new System.Windows.Forms.RadioButton();
            this.radioDataCustom = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnOpenCustomFolder = new System.Windows.Forms.LinkLabel();
            this.btnOpenDefaultFolder = new System.Windows.Forms.LinkLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioMidnightStartNewDay = new System.Windows.Forms.RadioButton();
            this.radioMidnightShutDown = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioStartSecondsTruncate = new System.Windows.Forms.RadioButton();
            this.radioStartSecondsRound = new System.Windows.Forms.RadioButton();
            this.radioStartSecondsInclude = new System.Windows.Forms.RadioButton();
            this.cmdDashboardOnly = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFolder
            // 
            this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFolder.Location = new System.Drawing.Point(33, 72);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(322, 20);
            this.txtFolder.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(260, 389);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(341, 389);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkWarnExit
            // 
            this.chkWarnExit.AutoSize = true;
            this.chkWarnExit.Location = new System.Drawing.Point(27, 344);
            this.chkWarnExit.Name = "chkWarnExit";
            this.chkWarnExit.Size = new System.Drawing.Size(185, 17);
            this.chkWarnExit.TabIndex = 3;
            this.chkWarnExit.Text = "&Warn before exiting with less than";
            this.chkWarnExit.UseVisualStyleBackColor = true;
            // 
            // txtWarnHours
            // 
            this.txtWarnHours.Location = new System.Drawing.Point(212, 342);
            this.txtWarnHours.Name = "txtWarnHours";
            this.txtWarnHours.Size = new System.Drawing.Size(34, 20);
            this.txtWarnHours.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(252, 345);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "hours recorded";
            // 
            // radioDataDefault
            // 
            this.radioDataDefault.AutoSize = true;
            this.radioDataDefault.Checked = true;
            this.radioDataDefault.Location = new System.Drawing.Point(15, 52);
            this.radioDataDefault.Name = "radioDataDefault";
            this.radioDataDefault.Size = new System.Drawing.Size(220, 17);
            this.radioDataDefault.TabIndex = 0;
            this.radioDataDefault.TabStop = true;
            this.radioDataDefault.Text = "Default (Documents\\Timesheet Sidekick)";
            this.radioDataDefault.UseVisualStyleBackColor = true;
            // 
            // radioDataCustom
            // 
            this.radioDataCustom.AutoSize = true;
            this.radioDataCustom.Location = new System.Drawing.Point(15, 75);
            this.radioDataCustom.Name = "radioDataCustom";
            this.radioDataCustom.Size = new System.Drawing.Size(14, 13);
            this.radioDataCustom.TabIndex = 2;
            this.radioDataCustom.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmdDashboardOnly);
            this.groupBox1.Controls.Add(this.btnOpenCustomFolder);
            this.groupBox1.Controls.Add(this.btnOpenDefaultFolder);
            this.groupBox1.Controls.Add(this.radioDataCustom);
            this.groupBox1.Controls.Add(this.radioDataDefault);
            this.groupBox1.Controls.Add(this.txtFolder);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(410, 108);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Timesheet Folder";
            // 
            // btnOpenCustomFolder
            // 
            this.btnOpenCustomFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenCustomFolder.AutoSize = true;
            this.btnOpenCustomFolder.Location = new System.Drawing.Point(363, 75);
            this.btnOpenCustomFolder.Name = "btnOpenCustomFolder";
            this.btnOpenCustomFolder.Size = new System.Drawing.Size(41, 13);
            this.btnOpenCustomFolder.TabIndex = 4;
            this.btnOpenCustomFolder.TabStop = true;
            this.btnOpenCustomFolder.Text = "explore";
            this.btnOpenCustomFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnOpenCustomFolder_LinkClicked);
            // 
            // btnOpenDefaultFolder
            // 
            this.btnOpenDefaultFolder.AutoSize = true;
            this.btnOpenDefaultFolder.Location = new System.Drawing.Point(236, 54);
            this.btnOpenDefaultFolder.Name = "btnOpenDefaultFolder";
            this.btnOpenDefaultFolder.Size = new System.Drawing.Size(41, 13);
            this.btnOpenDefaultFolder.TabIndex = 1;
            this.btnOpenDefaultFolder.TabStop = true;
            this.btnOpenDefaultFolder.Text = "explore";
            this.btnOpenDefaultFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnOpenDefaultFolder_LinkClicked);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.radioMidnightStartNewDay);
            this.groupBox3.Controls.Add(this.radioMidnightShutDown);
            this.groupBox3.Location = new System.Drawing.Point(12, 249);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(410, 74);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Behavior at Midnight";
            // 
            // radioMidnightStartNewDay
            // 
            this.radioMidnightStartNewDay.AutoSize = true;
            this.radioMidnightStartNewDay.Location = new System.Drawing.Point(15, 43);
            this.radioMidnightStartNewDay.Name = "radioMidnightStartNewDay";
            this.radioMidnightStartNewDay.Size = new System.Drawing.Size(331, 17);
            this.radioMidnightStartNewDay.TabIndex = 1;
            this.radioMidnightStartNewDay.Text = "Close current day and start a new day (and possibly a new week)";
            this.radioMidnightStartNewDay.UseVisualStyleBackColor = true;
            // 
            // radioMidnightShutDown
            // 
            this.radioMidnightShutDown.AutoSize = true;
            this.radioMidnightShutDown.Checked = true;
            this.radioMidnightShutDown.Location = new System.Drawing.Point(15, 20);
            this.radioMidnightShutDown.Name = "radioMidnightShutDown";
            this.radioMidnightShutDown.Size = new System.Drawing.Size(117, 17);
            this.radioMidnightShutDown.TabIndex = 0;
            this.radioMidnightShutDown.TabStop = true;
            this.radioMidnightShutDown.Text = "Shut program down";
            this.radioMidnightShutDown.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.radioStartSecondsTruncate);
            this.groupBox4.Controls.Add(this.radioStartSecondsRound);
            this.groupBox4.Controls.Add(this.radioStartSecondsInclude);
            this.groupBox4.Location = new System.Drawing.Point(12, 138);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(410, 95);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Start Time";
            // 
            // radioStartSecondsTruncate
            // 
            this.radioStartSecondsTruncate.AutoSize = true;
            this.radioStartSecondsTruncate.Location = new System.Drawing.Point(15, 66);
            this.radioStartSecondsTruncate.Name = "radioStartSecondsTruncate";
            this.radioStartSecondsTruncate.Size = new System.Drawing.Size(111, 17);
            this.radioStartSecondsTruncate.TabIndex = 2;
            this.radioStartSecondsTruncate.Text = "Truncate seconds";
            this.radioStartSecondsTruncate.UseVisualStyleBackColor = true;
            // 
            // radioStartSecondsRound
            // 
            this.radioStartSecondsRound.AutoSize = true;
            this.radioStartSecondsRound.Location = new System.Drawing.Point(15, 43);
            this.radioStartSecondsRound.Name = "radioStartSecondsRound";
            this.radioStartSecondsRound.Size = new System.Drawing.Size(184, 17);
            this.radioStartSecondsRound.TabIndex = 1;
            this.radioStartSecondsRound.Text = "Round seconds to nearest minute";
            this.radioStartSecondsRound.UseVisualStyleBackColor = true;
            // 
            // radioStartSecondsInclude
            // 
            this.radioStartSecondsInclude.AutoSize = true;
            this.radioStartSecondsInclude.Checked = true;
            this.radioStartSecondsInclude.Location = new System.Drawing.Point(15, 20);
            this.radioStartSecondsInclude.Name = "radioStartSecondsInclude";
            this.radioStartSecondsInclude.Size = new System.Drawing.Size(103, 17);
            this.radioStartSecondsInclude.TabIndex = 0;
            this.radioStartSecondsInclude.TabStop = true;
            this.radioStartSecondsInclude.Text = "Include seconds";
            this.radioStartSecondsInclude.UseVisualStyleBackColor = true;
            // 
            // cmdDashboardOnly
            // 
            this.cmdDashboardOnly.ActiveLinkColor = System.Drawing.Color.Gray;
            this.cmdDashboardOnly.AutoSize = true;
            this.cmdDashboardOnly.BackColor = System.Drawing.Color.White;
            this.cmdDashboardOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDashboardOnly.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.cmdDashboardOnly.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.cmdDashboardOnly.Location = new System.Drawing.Point(32, 26);
            this.cmdDashboardOnly.Name = "cmdDashboardOnly";
            this.cmdDashboardOnly.Size = new System.Drawing.Size(324, 13);
            this.cmdDashboardOnly.TabIndex = 5;
            this.cmdDashboardOnly.TabStop = true;
            this.cmdDashboardOnly.Text = "Note:  This can only be changed when running in Dashboard mode";
            this.cmdDashboardOnly.VisitedLinkColor = System.Drawing.Color.Silver;
            this.cmdDashboardOnly.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cmdDashboardOnly_LinkClicked);
            // 
            // FormOptions
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 429);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtWarnHours);
            this.Controls.Add(this.chkWarnExit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(450, 467);
            this.Name = "FormOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkWarnExit;
        private System.Windows.Forms.TextBox txtWarnHours;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioDataCustom;
        private System.Windows.Forms.RadioButton radioDataDefault;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioMidnightStartNewDay;
        private System.Windows.Forms.RadioButton radioMidnightShutDown;
        private System.Windows.Forms.LinkLabel btnOpenCustomFolder;
        private System.Windows.Forms.LinkLabel btnOpenDefaultFolder;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioStartSecondsTruncate;
        private System.Windows.Forms.RadioButton radioStartSecondsRound;
        private System.Windows.Forms.RadioButton radioStartSecondsInclude;
        private System.Windows.Forms.LinkLabel cmdDashboardOnly;
    }
}
