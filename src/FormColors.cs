/*
 * A color dialog that previews changes as the user makes them: every radio button's CheckedChanged
 * is passed straight to the main form's RadioChangeInFormColors. The constructor snapshots the
 * application's scheme, three colors and intensity, then initFromApp checks the matching radio
 * buttons. Cancel writes that snapshot back into the app and runs initFromApp again to resync the
 * controls. OK only copies the checkbox into the settings; it writes no color values itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TimesheetSidekick
{
    public class FormColors : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupColor3;
        private System.Windows.Forms.RadioButton radColor3Green;
        private System.Windows.Forms.RadioButton radColor3Ivory;
        private System.Windows.Forms.RadioButton radColor3Orange;
        private System.Windows.Forms.RadioButton radColor3Salmon;
        private System.Windows.Forms.RadioButton radColor3Lavender;
        private System.Windows.Forms.RadioButton radColor3Blue;
        private System.Windows.Forms.GroupBox groupColor2;
        private System.Windows.Forms.RadioButton radColor2Green;
        private System.Windows.Forms.RadioButton radColor2Ivory;
        private System.Windows.Forms.RadioButton radColor2Orange;
        private System.Windows.Forms.RadioButton radColor2Salmon;
        private System.Windows.Forms.RadioButton radColor2Lavender;
        private System.Windows.Forms.RadioButton radColor2Blue;
        private System.Windows.Forms.GroupBox groupColor1;
        private System.Windows.Forms.RadioButton radColor1Green;
        private System.Windows.Forms.RadioButton radColor1Ivory;
        private System.Windows.Forms.RadioButton radColor1Orange;
        private System.Windows.Forms.RadioButton radColor1Salmon;
        private System.Windows.Forms.RadioButton radColor1Lavender;
        private System.Windows.Forms.RadioButton radColor1Blue;
        private System.Windows.Forms.GroupBox groupColorScheme;
        private System.Windows.Forms.RadioButton radioSchemeAllWhite;
        private System.Windows.Forms.RadioButton radioSchemeLedger1;
        private System.Windows.Forms.RadioButton radioSchemeLedger2;
        private System.Windows.Forms.RadioButton radioSchemeLedger3;
        private System.Windows.Forms.GroupBox groupColorIntensity;
        private System.Windows.Forms.RadioButton radioColorIntensityDark;
        private System.Windows.Forms.RadioButton radioColorIntensityMedium;
        private System.Windows.Forms.RadioButton radioColorIntensityLight;
        private System.Windows.Forms.CheckBox chkColorControlsOnMain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;

        private TimesheetSidekickApp _app;
        private FormMain _main;
        /// <summary>
        /// Values captured once in the constructor and read only by btnCancel_Click to undo
        /// whatever the preview changed.
        /// </summary>
        private ColorScheme _origScheme;
        private ColorName  _origC1;
        private ColorName  _origC2;
        private ColorName  _origC3;
        private ColorIntensity _origIntensity;



        protected override void Dispose(bool disposing )
        {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupColor3 = new System.Windows.Forms.GroupBox();
            this.radColor3Green = new System.Windows.Forms.RadioButton();
            this.radColor3Ivory = new System.Windows.Forms.RadioButton();
            this.radColor3Orange = new System.Windows.Forms.RadioButton();
            this.radColor3Salmon = new System.Windows.Forms.RadioButton();
            this.radColor3Lavender = new System.Windows.Forms.RadioButton();
            this.radColor3Blue = new System.Windows.Forms.RadioButton();
            this.groupColor2 = new System.Windows.Forms.GroupBox();
            this.radColor2Green = new System.Windows.Forms.RadioButton();
            this.radColor2Ivory = new System.Windows.Forms.RadioButton();
            this.radColor2Orange = new System.Windows.Forms.RadioButton();
            this.radColor2Salmon = new System.Windows.Forms.RadioButton();
            this.radColor2Lavender = new System.Windows.Forms.RadioButton();
            this.radColor2Blue = new System.Windows.Forms.RadioButton();
            this.groupColor1 = new System.Windows.Forms.GroupBox();
            this.radColor1Green = new System.Windows.Forms.RadioButton();
            this.radColor1Ivory = new System.Windows.Forms.RadioButton();
            this.radColor1Orange = new System.Windows.Forms.RadioButton();
            this.radColor1Salmon = new System.Windows.Forms.RadioButton();
            this.radColor1Lavender = new System.Windows.Forms.RadioButton();
            this.radColor1Blue = new System.Windows.Forms.RadioButton();
            this.groupColorScheme = new System.Windows.Forms.GroupBox();
            this.radioSchemeAllWhite = new System.Windows.Forms.RadioButton();
            this.radioSchemeLedger1 = new System.Windows.Forms.RadioButton();
            this.radioSchemeLedger2 = new System.Windows.Forms.RadioButton();
            this.radioSchemeLedger3 = new System.Windows.Forms.RadioButton();
            this.groupColorIntensity = new System.Windows.Forms.GroupBox();
            this.radioColorIntensityDark = new System.Windows.Forms.RadioButton();
            this.radioColorIntensityMedium = new System.Windows.Forms.RadioButton();
            this.radioColorIntensityLight = new System.Windows.Forms.RadioButton();
            this.chkColorControlsOnMain = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupColor3.SuspendLayout();
            this.groupColor2.SuspendLayout();
            this.groupColor1.SuspendLayout();
            this.groupColorScheme.SuspendLayout();
            this.groupColorIntensity.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupColor3
            // 
            this.groupColor3.Controls.Add(this.radColor3Green);
            this.groupColor3.Controls.Add(this.radColor3Ivory);
            this.groupColor3.Controls.Add(this.radColor3Orange);
            this.groupColor3.Controls.Add(this.radColor3Salmon);
            this.groupColor3.Controls.Add(this.radColor3Lavender);
            this.groupColor3.Controls.Add(this.radColor3Blue);
            this.groupColor3.Location = new System.Drawing.Point(323, 12);
            this.groupColor3.Name = "groupColor3";
            this.groupColor3.Size = new System.Drawing.Size(98, 152);
            this.groupColor3.TabIndex = 11;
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
            // groupColor2
            // 
            this.groupColor2.Controls.Add(this.radColor2Green);
            this.groupColor2.Controls.Add(this.radColor2Ivory);
            this.groupColor2.Controls.Add(this.radColor2Orange);
            this.groupColor2.Controls.Add(this.radColor2Salmon);
            this.groupColor2.Controls.Add(this.radColor2Lavender);
            this.groupColor2.Controls.Add(this.radColor2Blue);
            this.groupColor2.Location = new System.Drawing.Point(219, 12);
            this.groupColor2.Name = "groupColor2";
            this.groupColor2.Size = new System.Drawing.Size(98, 152);
            this.groupColor2.TabIndex = 10;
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
            // groupColor1
            // 
            this.groupColor1.Controls.Add(this.radColor1Green);
            this.groupColor1.Controls.Add(this.radColor1Ivory);
            this.groupColor1.Controls.Add(this.radColor1Orange);
            this.groupColor1.Controls.Add(this.radColor1Salmon);
            this.groupColor1.Controls.Add(this.radColor1Lavender);
            this.groupColor1.Controls.Add(this.radColor1Blue);
            this.groupColor1.Location = new System.Drawing.Point(115, 12);
            this.groupColor1.Name = "groupColor1";
            this.groupColor1.Size = new System.Drawing.Size(98, 152);
            this.groupColor1.TabIndex = 9;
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
            // groupColorScheme
            // 
            this.groupColorScheme.Controls.Add(this.radioSchemeAllWhite);
            this.groupColorScheme.Controls.Add(this.radioSchemeLedger1);
            this.groupColorScheme.Controls.Add(this.radioSchemeLedger2);
            this.groupColorScheme.Controls.Add(this.radioSchemeLedger3);
            this.groupColorScheme.Location = new System.Drawing.Point(12, 12);
            this.groupColorScheme.Name = "groupColorScheme";
            this.groupColorScheme.Size = new System.Drawing.Size(97, 152);
            this.groupColorScheme.TabIndex = 8;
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
            // groupColorIntensity
            // 
            this.groupColorIntensity.Controls.Add(this.radioColorIntensityDark);
            this.groupColorIntensity.Controls.Add(this.radioColorIntensityMedium);
            this.groupColorIntensity.Controls.Add(this.radioColorIntensityLight);
            this.groupColorIntensity.Location = new System.Drawing.Point(427, 12);
            this.groupColorIntensity.Name = "groupColorIntensity";
            this.groupColorIntensity.Size = new System.Drawing.Size(97, 152);
            this.groupColorIntensity.TabIndex = 12;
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
            // chkColorControlsOnMain
            // 
            this.chkColorControlsOnMain.AutoSize = true;
            this.chkColorControlsOnMain.Location = new System.Drawing.Point(27, 178);
            this.chkColorControlsOnMain.Name = "chkColorControlsOnMain";
            this.chkColorControlsOnMain.Size = new System.Drawing.Size(199, 17);
            this.chkColorControlsOnMain.TabIndex = 14;
            this.chkColorControlsOnMain.Text = "Show &Color controls on main window";
            this.chkColorControlsOnMain.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(449, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(368, 174);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormColors
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(536, 209);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkColorControlsOnMain);
            this.Controls.Add(this.groupColor3);
            this.Controls.Add(this.groupColor2);
            this.Controls.Add(this.groupColor1);
            this.Controls.Add(this.groupColorScheme);
            this.Controls.Add(this.groupColorIntensity);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormColors";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Colors";
            this.groupColor3.ResumeLayout(false);
            this.groupColor3.PerformLayout();
            this.groupColor2.ResumeLayout(false);
            this.groupColor2.PerformLayout();
            this.groupColor1.ResumeLayout(false);
            this.groupColor1.PerformLayout();
            this.groupColorScheme.ResumeLayout(false);
            this.groupColorScheme.PerformLayout();
            this.groupColorIntensity.ResumeLayout(false);
            this.groupColorIntensity.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion




        public FormColors(TimesheetSidekickApp app, FormMain main)
        {
            _app  = app;
            _main = main;
            // _main is assigned before this and before initFromApp because checking radio buttons
            // raises CheckedChanged, whose handlers call _main.
            InitializeComponent();

            Properties.Settings s = Properties.Settings.Default;

            this.chkColorControlsOnMain.Checked = s._ColorControls;

            // The snapshot is taken before initFromApp, so it holds the app's values from before
            // any of this dialog's radio events reach the main form.
            _origScheme = _app.ColorScheme;
            _origC1     = _app.Color1;
            _origC2     = _app.Color2;
            _origC3     = _app.Color3;
            _origIntensity = _app.ColorIntensity;

            // Setting Checked here fires the change handlers, so the main form is notified and the
            // color groups get their enabled state during construction.
            initFromApp();
        }


        /// <summary>
        /// An unknown scheme throws, but an unknown intensity is ignored and leaves the intensity
        /// buttons as they were.
        /// </summary>
        private void initFromApp()
        {
            // Set controls according to the application settings.
            switch (_app.ColorScheme) {
                case ColorScheme.AllWhite:
                    this.radioSchemeAllWhite.Checked = true;
                    break;
                case ColorScheme.Ledger1:
                    this.radioSchemeLedger1.Checked  = true;
                    break;
                case ColorScheme.Ledger2:
                    this.radioSchemeLedger2.Checked  = true;
                    break;
                case ColorScheme.Ledger3:
                    this.radioSchemeLedger3.Checked  = true;
                    break;
                default:
                    throw new Exception("unhandled color scheme: "+_app.ColorScheme.ToString());
            }

            // Color radios are matched by caption text, not by Tag.
            SelectColorRadio(groupColor1, _app.Color1);
            SelectColorRadio(groupColor2, _app.Color2);
            SelectColorRadio(groupColor3, _app.Color3);

            switch (_app.ColorIntensity)
            {
                case ColorIntensity.Light:
                    this.radioColorIntensityLight.Checked  = true;
                    break;
                case ColorIntensity.Medium:
                    this.radioColorIntensityMedium.Checked  = true;
                    break;
                case ColorIntensity.Dark:
                    this.radioColorIntensityDark.Checked  = true;
                    break;
            }
        }

        /// <summary>
        /// Checks the first radio button in the group whose Text equals the enum's ToString(); for
        /// example, a value that prints as "Salmon" checks the Salmon button. If nothing matches,
        /// no button changes and the earlier selection stays.
        /// </summary>
        private void SelectColorRadio(GroupBox group, ColorName cn)
        {
            string colorName = cn.ToString();
            foreach(Control c in group.Controls) {
                if(c is RadioButton) {
                    RadioButton r = c as RadioButton;
                    if(r.Text == colorName) {
                        r.Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The button's DialogResult closes the dialog after this runs. The checkbox is stored in
        /// the in-memory default settings, and no Save call is made here.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            Properties.Settings s = Properties.Settings.Default;
            s._ColorControls = this.chkColorControlsOnMain.Checked;
        }

        /// <summary>
        /// Also runs for Escape, since this is the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // On cancel, restore original colors
            _app.ColorScheme = _origScheme;
            _app.Color1      = _origC1;
            _app.Color2      = _origC2;
            _app.Color3      = _origC3;
            _app.ColorIntensity = _origIntensity;
            // Re-checking the radios fires CheckedChanged again, so the main form is sent the
            // restored values as well.
            initFromApp(); // Set controls according to restored application settings.
        }

        /// <summary>
        /// CheckedChanged fires for the button being unchecked and again for the one being checked.
        /// The enable state is worked out from the current Checked flags, so the last call's result
        /// wins.
        /// </summary>
        private void radioColorSchemeChange(object sender, System.EventArgs e)
        {
            _main.RadioChangeInFormColors(sender,e);
            // Enable/disable controls
            const bool e1 = true;
            const bool e2 = true;
            const bool e3 = true;
            bool enable1 = false; // Swatch 1 enabled only for ledger 1, 2, 3
            bool enable2 = false; // Swatch 2 enabled only for ledger 2, 3
            bool enable3 = false; // Swatch 3 enabled only for ledger 3

            // For example, Ledger 2 enables color groups 1 and 2 and disables 3, while All White
            // disables all three.
            if(this.radioSchemeLedger3.Checked) {
                enable1 = e1;
                enable2 = e2;
                enable3 = e3;
            }
            else if(this.radioSchemeLedger2.Checked) {
                enable1 = e1;
                enable2 = e2;
            }
            else if(this.radioSchemeLedger1.Checked) {
                enable1 = e1;
            }

            groupColor1.Enabled = enable1;
            groupColor2.Enabled = enable2;
            groupColor3.Enabled = enable3;
        }

        /// <summary>
        /// Like the scheme handler, this runs twice per switch within a group, once for the old
        /// button and once for the new one. The sender's Tag holds its group number, "1" to "3".
        /// </summary>
        private void radioColorChange(object sender, System.EventArgs e)
        {
            _main.RadioChangeInFormColors(sender,e);
        }

        /// <summary>
        /// The forwarding is the same as for colors: no local state changes, and the intensity is
        /// only restored by Cancel.
        /// </summary>
        private void radioColorIntensityChange(object sender, System.EventArgs e)
        {
            _main.RadioChangeInFormColors(sender,e);
        }
    }
}
