namespace TimesheetSidekick
{
    partial class FormViewer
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
            this._pan = new TimesheetSidekick.TaskPanel();
            this.SuspendLayout();
            // 
            // _pan
            // 
            this._pan.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pan.Location = new System.Drawing.Point(0, 0);
            this._pan.Name = "_pan";
            this._pan.Size = new System.Drawing.Size(807, 518);
            this._pan.TabIndex = 0;
            // 
            // FormViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(807, 518);
            this.Controls.Add(this._pan);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "FormViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Timesheet Sidekick";
            this.Load += new System.EventHandler(this.FormViewer_Load);
            this.Shown += new System.EventHandler(this.FormViewer_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormViewer_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private TaskPanel _pan;
    }
}
