namespace CSharpDemo
{
    partial class MainForm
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
            this.linkLabelWebsite = new System.Windows.Forms.LinkLabel();
            this.labelInput = new System.Windows.Forms.Label();
            this.textBoxInput = new System.Windows.Forms.RichTextBox();
            this.labelOutput = new System.Windows.Forms.Label();
            this.textBoxOutput = new System.Windows.Forms.TextBox();
            this.labelLastFailure = new System.Windows.Forms.Label();
            this.labelBTB = new System.Windows.Forms.Label();
            this.textBoxBTB = new System.Windows.Forms.TextBox();
            this.labelSCT = new System.Windows.Forms.Label();
            this.textBoxSCT = new System.Windows.Forms.TextBox();
            this.checkBox28xxInput = new System.Windows.Forms.CheckBox();
            this.checkBox28xxOutput = new System.Windows.Forms.CheckBox();
            this.labelInstallation = new System.Windows.Forms.Label();
            this.textBoxInstallation = new System.Windows.Forms.TextBox();
            this.labelAPI = new System.Windows.Forms.Label();
            this.comboBoxAPI = new System.Windows.Forms.ComboBox();
            this.labelBelowInput = new System.Windows.Forms.Label();
            this.labelAboveInput = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // linkLabelWebsite
            // 
            this.linkLabelWebsite.AutoSize = true;
            this.linkLabelWebsite.Location = new System.Drawing.Point(343, 19);
            this.linkLabelWebsite.Name = "linkLabelWebsite";
            this.linkLabelWebsite.Size = new System.Drawing.Size(131, 13);
            this.linkLabelWebsite.TabIndex = 0;
            this.linkLabelWebsite.TabStop = true;
            this.linkLabelWebsite.Text = "www.braille-vendor.example";
            this.linkLabelWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebsite_LinkClicked);
            // 
            // labelInput
            // 
            this.labelInput.AutoSize = true;
            this.labelInput.Location = new System.Drawing.Point(51, 276);
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new System.Drawing.Size(34, 13);
            this.labelInput.TabIndex = 11;
            this.labelInput.Text = "Input:";
            // 
            // textBoxInput
            // 
            this.textBoxInput.Enabled = false;
            this.textBoxInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInput.Location = new System.Drawing.Point(93, 261);
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new System.Drawing.Size(695, 34);
            this.textBoxInput.TabIndex = 12;
            this.textBoxInput.TextChanged += new System.EventHandler(this.textBoxInput_TextChanged);
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.Location = new System.Drawing.Point(51, 326);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(42, 13);
            this.labelOutput.TabIndex = 13;
            this.labelOutput.Text = "Output:";
            // 
            // textBoxOutput
            // 
            this.textBoxOutput.Enabled = false;
            this.textBoxOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxOutput.Location = new System.Drawing.Point(93, 311);
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxOutput.Size = new System.Drawing.Size(695, 33);
            this.textBoxOutput.TabIndex = 14;
            this.textBoxOutput.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxOutput_MouseClick);
            this.textBoxOutput.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxOutput_KeyUp);
            // 
            // labelLastFailure
            // 
            this.labelLastFailure.AutoSize = true;
            this.labelLastFailure.Location = new System.Drawing.Point(118, 387);
            this.labelLastFailure.Name = "labelLastFailure";
            this.labelLastFailure.Size = new System.Drawing.Size(80, 13);
            this.labelLastFailure.TabIndex = 15;
            this.labelLastFailure.Text = "labelLastFailure";
            this.labelLastFailure.Visible = false;
            // 
            // labelBTB
            // 
            this.labelBTB.AutoSize = true;
            this.labelBTB.Location = new System.Drawing.Point(51, 114);
            this.labelBTB.Name = "labelBTB";
            this.labelBTB.Size = new System.Drawing.Size(31, 13);
            this.labelBTB.TabIndex = 3;
            this.labelBTB.Text = "BTB:";
            // 
            // textBoxBTB
            // 
            this.textBoxBTB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxBTB.Location = new System.Drawing.Point(114, 103);
            this.textBoxBTB.Name = "textBoxBTB";
            this.textBoxBTB.Size = new System.Drawing.Size(267, 29);
            this.textBoxBTB.TabIndex = 4;
            this.textBoxBTB.TextChanged += new System.EventHandler(this.textBoxBTB_TextChanged);
            // 
            // labelSCT
            // 
            this.labelSCT.AutoSize = true;
            this.labelSCT.Location = new System.Drawing.Point(51, 153);
            this.labelSCT.Name = "labelSCT";
            this.labelSCT.Size = new System.Drawing.Size(31, 13);
            this.labelSCT.TabIndex = 5;
            this.labelSCT.Text = "SCT:";
            // 
            // textBoxSCT
            // 
            this.textBoxSCT.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSCT.Location = new System.Drawing.Point(114, 142);
            this.textBoxSCT.Name = "textBoxSCT";
            this.textBoxSCT.Size = new System.Drawing.Size(267, 29);
            this.textBoxSCT.TabIndex = 6;
            this.textBoxSCT.TextChanged += new System.EventHandler(this.textBoxSCT_TextChanged);
            // 
            // checkBox28xxInput
            // 
            this.checkBox28xxInput.AutoSize = true;
            this.checkBox28xxInput.Enabled = false;
            this.checkBox28xxInput.Location = new System.Drawing.Point(54, 208);
            this.checkBox28xxInput.Name = "checkBox28xxInput";
            this.checkBox28xxInput.Size = new System.Drawing.Size(139, 17);
            this.checkBox28xxInput.TabIndex = 9;
            this.checkBox28xxInput.Text = "Accept input as U+28xx";
            this.checkBox28xxInput.UseVisualStyleBackColor = true;
            this.checkBox28xxInput.CheckedChanged += new System.EventHandler(this.checkBox28xxInput_CheckedChanged);
            // 
            // checkBox28xxOutput
            // 
            this.checkBox28xxOutput.AutoSize = true;
            this.checkBox28xxOutput.Enabled = false;
            this.checkBox28xxOutput.Location = new System.Drawing.Point(54, 225);
            this.checkBox28xxOutput.Name = "checkBox28xxOutput";
            this.checkBox28xxOutput.Size = new System.Drawing.Size(149, 17);
            this.checkBox28xxOutput.TabIndex = 10;
            this.checkBox28xxOutput.Text = "Convert Output to U+28xx";
            this.checkBox28xxOutput.UseVisualStyleBackColor = true;
            this.checkBox28xxOutput.CheckedChanged += new System.EventHandler(this.checkBox28xxOutput_CheckedChanged);
            // 
            // labelInstallation
            // 
            this.labelInstallation.AutoSize = true;
            this.labelInstallation.Location = new System.Drawing.Point(54, 58);
            this.labelInstallation.Name = "labelInstallation";
            this.labelInstallation.Size = new System.Drawing.Size(60, 13);
            this.labelInstallation.TabIndex = 1;
            this.labelInstallation.Text = "Installation:";
            // 
            // textBoxInstallation
            // 
            this.textBoxInstallation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInstallation.Location = new System.Drawing.Point(114, 47);
            this.textBoxInstallation.Name = "textBoxInstallation";
            this.textBoxInstallation.Size = new System.Drawing.Size(674, 29);
            this.textBoxInstallation.TabIndex = 2;
            this.textBoxInstallation.TextChanged += new System.EventHandler(this.textBoxInstallation_TextChanged);
            // 
            // labelAPI
            // 
            this.labelAPI.AutoSize = true;
            this.labelAPI.Location = new System.Drawing.Point(51, 180);
            this.labelAPI.Name = "labelAPI";
            this.labelAPI.Size = new System.Drawing.Size(27, 13);
            this.labelAPI.TabIndex = 7;
            this.labelAPI.Text = "API:";
            // 
            // comboBoxAPI
            // 
            this.comboBoxAPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAPI.FormattingEnabled = true;
            this.comboBoxAPI.Items.AddRange(new object[] {
            "ANSI (8-bit)",
            "Unicode",
            "Fixed Buffer",
            "Dynamic Buffer"});
            this.comboBoxAPI.Location = new System.Drawing.Point(114, 177);
            this.comboBoxAPI.Name = "comboBoxAPI";
            this.comboBoxAPI.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAPI.TabIndex = 8;
            this.comboBoxAPI.SelectedIndexChanged += new System.EventHandler(this.comboBoxAPI_SelectedIndexChanged);
            // 
            // labelBelowInput
            // 
            this.labelBelowInput.AutoSize = true;
            this.labelBelowInput.Location = new System.Drawing.Point(90, 295);
            this.labelBelowInput.Name = "labelBelowInput";
            this.labelBelowInput.Size = new System.Drawing.Size(16, 13);
            this.labelBelowInput.TabIndex = 16;
            this.labelBelowInput.Text = "▲";
            // 
            // labelAboveInput
            // 
            this.labelAboveInput.AutoSize = true;
            this.labelAboveInput.Location = new System.Drawing.Point(90, 245);
            this.labelAboveInput.Name = "labelAboveInput";
            this.labelAboveInput.Size = new System.Drawing.Size(16, 13);
            this.labelAboveInput.TabIndex = 17;
            this.labelAboveInput.Text = "▼";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.labelAboveInput);
            this.Controls.Add(this.labelBelowInput);
            this.Controls.Add(this.comboBoxAPI);
            this.Controls.Add(this.labelAPI);
            this.Controls.Add(this.textBoxInstallation);
            this.Controls.Add(this.labelInstallation);
            this.Controls.Add(this.checkBox28xxOutput);
            this.Controls.Add(this.checkBox28xxInput);
            this.Controls.Add(this.textBoxSCT);
            this.Controls.Add(this.labelSCT);
            this.Controls.Add(this.textBoxBTB);
            this.Controls.Add(this.labelBTB);
            this.Controls.Add(this.labelLastFailure);
            this.Controls.Add(this.textBoxOutput);
            this.Controls.Add(this.labelOutput);
            this.Controls.Add(this.textBoxInput);
            this.Controls.Add(this.labelInput);
            this.Controls.Add(this.linkLabelWebsite);
            this.Name = "MainForm";
            this.Text = "Fenmeno DLL Demo";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel linkLabelWebsite;
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.RichTextBox textBoxInput;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.TextBox textBoxOutput;
        private System.Windows.Forms.Label labelLastFailure;
        private System.Windows.Forms.Label labelBTB;
        private System.Windows.Forms.TextBox textBoxBTB;
        private System.Windows.Forms.Label labelSCT;
        private System.Windows.Forms.TextBox textBoxSCT;
        private System.Windows.Forms.CheckBox checkBox28xxInput;
        private System.Windows.Forms.CheckBox checkBox28xxOutput;
        private System.Windows.Forms.Label labelInstallation;
        private System.Windows.Forms.TextBox textBoxInstallation;
        private System.Windows.Forms.Label labelAPI;
        private System.Windows.Forms.ComboBox comboBoxAPI;
        private System.Windows.Forms.Label labelBelowInput;
        private System.Windows.Forms.Label labelAboveInput;
    }
}
