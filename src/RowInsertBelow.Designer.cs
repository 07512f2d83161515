namespace TimesheetSidekick
{
    partial class RowInsertBelow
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkInsert = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // linkInsert
            // 
            this.linkInsert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkInsert.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkInsert.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkInsert.Location = new System.Drawing.Point(0, 0);
            this.linkInsert.Name = "linkInsert";
            this.linkInsert.Size = new System.Drawing.Size(8, 12);
            this.linkInsert.TabIndex = 0;
            this.linkInsert.TabStop = true;
            this.linkInsert.Text = "+";
            this.linkInsert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkInsert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInsert_LinkClicked);
            // 
            // RowInsertBelow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkInsert);
            this.Name = "RowInsertBelow";
            this.Size = new System.Drawing.Size(8, 12);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.LinkLabel linkInsert;
    }
}
