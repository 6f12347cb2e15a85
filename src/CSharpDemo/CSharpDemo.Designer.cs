namespace CSharpDemo
{
    partial class CSharpDemo
    {
        /// <summary>
        /// Clean up resources used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region System.Windows.Form Format Codes

        /// <summary>
        /// Required method for Designer support - do not  use editor to
        /// modify the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSharpDemo));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabSystemSetting = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnInventory = new System.Windows.Forms.Button();
            this.groupBoxCommand = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnCloseRF = new System.Windows.Forms.Button();
            this.btnOpenRF = new System.Windows.Forms.Button();
            this.btnInventoryEx = new System.Windows.Forms.Button();
            this.textVerEx = new System.Windows.Forms.TextBox();
            this.btnGetReaderVerEx = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textWriteNum = new System.Windows.Forms.TextBox();
            this.textWriteArea = new System.Windows.Forms.TextBox();
            this.cbWriteFlag = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnWrite = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textWriteData = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbReadFlag = new System.Windows.Forms.ComboBox();
            this.textReadArea = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textReadNum = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxComSet = new System.Windows.Forms.GroupBox();
            this.btnSetLed = new System.Windows.Forms.Button();
            this.textSetSerNum = new System.Windows.Forms.TextBox();
            this.btnSetSerNum = new System.Windows.Forms.Button();
            this.btnSetBuzzer = new System.Windows.Forms.Button();
            this.textSerNum = new System.Windows.Forms.TextBox();
            this.btnGetVersionNum = new System.Windows.Forms.Button();
            this.textReaderVers = new System.Windows.Forms.TextBox();
            this.btnReadSerNum = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textRespons = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.TabSystemSetting.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxCommand.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxComSet.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TabSystemSetting);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(470, 562);
            this.tabControl1.TabIndex = 0;
            // 
            // TabSystemSetting
            // 
            this.TabSystemSetting.Controls.Add(this.groupBox2);
            this.TabSystemSetting.Controls.Add(this.groupBoxCommand);
            this.TabSystemSetting.Controls.Add(this.groupBoxComSet);
            this.TabSystemSetting.Location = new System.Drawing.Point(4, 22);
            this.TabSystemSetting.Name = "TabSystemSetting";
            this.TabSystemSetting.Padding = new System.Windows.Forms.Padding(3);
            this.TabSystemSetting.Size = new System.Drawing.Size(462, 536);
            this.TabSystemSetting.TabIndex = 0;
            this.TabSystemSetting.Text = "Demo";
            this.TabSystemSetting.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnInventory);
            this.groupBox2.Location = new System.Drawing.Point(4, 164);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(449, 55);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            // 
            // btnInventory
            // 
            this.btnInventory.Location = new System.Drawing.Point(340, 18);
            this.btnInventory.Name = "btnInventory";
            this.btnInventory.Size = new System.Drawing.Size(98, 23);
            this.btnInventory.TabIndex = 0;
            this.btnInventory.Text = "Inventory";
            this.btnInventory.UseVisualStyleBackColor = true;
            this.btnInventory.Click += new System.EventHandler(this.btnInventory_Click);
            // 
            // groupBoxCommand
            // 
            this.groupBoxCommand.Controls.Add(this.groupBox5);
            this.groupBoxCommand.Controls.Add(this.groupBox4);
            this.groupBoxCommand.Controls.Add(this.groupBox3);
            this.groupBoxCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCommand.Location = new System.Drawing.Point(3, 153);
            this.groupBoxCommand.Name = "groupBoxCommand";
            this.groupBoxCommand.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBoxCommand.Size = new System.Drawing.Size(456, 380);
            this.groupBoxCommand.TabIndex = 1;
            this.groupBoxCommand.TabStop = false;
            this.groupBoxCommand.Text = "ISO15693 Command";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnCloseRF);
            this.groupBox5.Controls.Add(this.btnOpenRF);
            this.groupBox5.Controls.Add(this.btnInventoryEx);
            this.groupBox5.Controls.Add(this.textVerEx);
            this.groupBox5.Controls.Add(this.btnGetReaderVerEx);
            this.groupBox5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox5.Location = new System.Drawing.Point(3, 262);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(447, 95);
            this.groupBox5.TabIndex = 23;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "LongDistanse";
            // 
            // btnCloseRF
            // 
            this.btnCloseRF.Location = new System.Drawing.Point(338, 56);
            this.btnCloseRF.Name = "btnCloseRF";
            this.btnCloseRF.Size = new System.Drawing.Size(98, 23);
            this.btnCloseRF.TabIndex = 4;
            this.btnCloseRF.Text = "CloseRF";
            this.btnCloseRF.UseVisualStyleBackColor = true;
            this.btnCloseRF.Click += new System.EventHandler(this.btnCloseRF_Click);
            // 
            // btnOpenRF
            // 
            this.btnOpenRF.Location = new System.Drawing.Point(6, 56);
            this.btnOpenRF.Name = "btnOpenRF";
            this.btnOpenRF.Size = new System.Drawing.Size(98, 23);
            this.btnOpenRF.TabIndex = 3;
            this.btnOpenRF.Text = "OpenRF";
            this.btnOpenRF.UseVisualStyleBackColor = true;
            this.btnOpenRF.Click += new System.EventHandler(this.btnOpenRF_Click);
            // 
            // btnInventoryEx
            // 
            this.btnInventoryEx.Location = new System.Drawing.Point(338, 20);
            this.btnInventoryEx.Name = "btnInventoryEx";
            this.btnInventoryEx.Size = new System.Drawing.Size(98, 23);
            this.btnInventoryEx.TabIndex = 2;
            this.btnInventoryEx.Text = "InventoryEx";
            this.btnInventoryEx.UseVisualStyleBackColor = true;
            this.btnInventoryEx.Click += new System.EventHandler(this.btnInventoryEx_Click);
            // 
            // textVerEx
            // 
            this.textVerEx.Location = new System.Drawing.Point(110, 22);
            this.textVerEx.Name = "textVerEx";
            this.textVerEx.Size = new System.Drawing.Size(165, 21);
            this.textVerEx.TabIndex = 1;
            // 
            // btnGetReaderVerEx
            // 
            this.btnGetReaderVerEx.Location = new System.Drawing.Point(6, 20);
            this.btnGetReaderVerEx.Name = "btnGetReaderVerEx";
            this.btnGetReaderVerEx.Size = new System.Drawing.Size(98, 23);
            this.btnGetReaderVerEx.TabIndex = 0;
            this.btnGetReaderVerEx.Text = "GetReaderVerEx";
            this.btnGetReaderVerEx.UseVisualStyleBackColor = true;
            this.btnGetReaderVerEx.Click += new System.EventHandler(this.btnGetReaderVerEx_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textWriteNum);
            this.groupBox4.Controls.Add(this.textWriteArea);
            this.groupBox4.Controls.Add(this.cbWriteFlag);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.btnWrite);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.textWriteData);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Location = new System.Drawing.Point(1, 122);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(449, 100);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            // 
            // textWriteNum
            // 
            this.textWriteNum.Location = new System.Drawing.Point(312, 40);
            this.textWriteNum.Name = "textWriteNum";
            this.textWriteNum.Size = new System.Drawing.Size(22, 21);
            this.textWriteNum.TabIndex = 7;
            this.textWriteNum.Text = "01";
            // 
            // textWriteArea
            // 
            this.textWriteArea.Location = new System.Drawing.Point(237, 35);
            this.textWriteArea.Name = "textWriteArea";
            this.textWriteArea.Size = new System.Drawing.Size(22, 21);
            this.textWriteArea.TabIndex = 6;
            this.textWriteArea.Text = "05";
            // 
            // cbWriteFlag
            // 
            this.cbWriteFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWriteFlag.FormattingEnabled = true;
            this.cbWriteFlag.Items.AddRange(new object[] {
            "PHILIPS(Flag=0x42)",
            "TI(Flag=0x02)"});
            this.cbWriteFlag.Location = new System.Drawing.Point(39, 35);
            this.cbWriteFlag.Name = "cbWriteFlag";
            this.cbWriteFlag.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbWriteFlag.Size = new System.Drawing.Size(110, 20);
            this.cbWriteFlag.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(166, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "Start Area";
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(340, 33);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(98, 23);
            this.btnWrite.TabIndex = 8;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 15;
            this.label7.Text = "Flag";
            // 
            // textWriteData
            // 
            this.textWriteData.AcceptsReturn = true;
            this.textWriteData.Location = new System.Drawing.Point(36, 74);
            this.textWriteData.Name = "textWriteData";
            this.textWriteData.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textWriteData.Size = new System.Drawing.Size(85, 21);
            this.textWriteData.TabIndex = 9;
            this.textWriteData.Text = "11 11 11 11";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(237, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(149, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "The Data wanted to Write";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(265, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "Number";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnRead);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cbReadFlag);
            this.groupBox3.Controls.Add(this.textReadArea);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.textReadNum);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(1, 58);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(449, 72);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(340, 26);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(98, 23);
            this.btnRead.TabIndex = 4;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "Flag";
            // 
            // cbReadFlag
            // 
            this.cbReadFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReadFlag.FormattingEnabled = true;
            this.cbReadFlag.Items.AddRange(new object[] {
            "PHILIPS(Flag=0x42)",
            "TI(Flag=0x02)"});
            this.cbReadFlag.Location = new System.Drawing.Point(39, 28);
            this.cbReadFlag.Name = "cbReadFlag";
            this.cbReadFlag.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbReadFlag.Size = new System.Drawing.Size(110, 20);
            this.cbReadFlag.TabIndex = 1;
            // 
            // textReadArea
            // 
            this.textReadArea.Location = new System.Drawing.Point(237, 28);
            this.textReadArea.Name = "textReadArea";
            this.textReadArea.Size = new System.Drawing.Size(22, 21);
            this.textReadArea.TabIndex = 2;
            this.textReadArea.Text = "01";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(166, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "Start Area";
            // 
            // textReadNum
            // 
            this.textReadNum.Location = new System.Drawing.Point(312, 28);
            this.textReadNum.Name = "textReadNum";
            this.textReadNum.Size = new System.Drawing.Size(22, 21);
            this.textReadNum.TabIndex = 3;
            this.textReadNum.Text = "05";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(265, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "Number";
            // 
            // groupBoxComSet
            // 
            this.groupBoxComSet.Controls.Add(this.btnSetLed);
            this.groupBoxComSet.Controls.Add(this.textSerNum);
            this.groupBoxComSet.Controls.Add(this.textReaderVers);
            this.groupBoxComSet.Controls.Add(this.btnReadSerNum);
            this.groupBoxComSet.Controls.Add(this.btnSetBuzzer);
            this.groupBoxComSet.Controls.Add(this.btnGetVersionNum);
            this.groupBoxComSet.Controls.Add(this.textSetSerNum);
            this.groupBoxComSet.Controls.Add(this.btnSetSerNum);
            this.groupBoxComSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxComSet.Location = new System.Drawing.Point(3, 3);
            this.groupBoxComSet.Name = "groupBoxComSet";
            this.groupBoxComSet.Size = new System.Drawing.Size(456, 150);
            this.groupBoxComSet.TabIndex = 0;
            this.groupBoxComSet.TabStop = false;
            this.groupBoxComSet.Text = "System Command";
            // 
            // btnSetLed
            // 
            this.btnSetLed.Location = new System.Drawing.Point(341, 107);
            this.btnSetLed.Name = "btnSetLed";
            this.btnSetLed.Size = new System.Drawing.Size(98, 23);
            this.btnSetLed.TabIndex = 2;
            this.btnSetLed.Text = "Mistake Hints";
            this.btnSetLed.UseVisualStyleBackColor = true;
            this.btnSetLed.Click += new System.EventHandler(this.btnSetLed_Click);
            // 
            // textSetSerNum
            // 
            this.textSetSerNum.Location = new System.Drawing.Point(113, 51);
            this.textSetSerNum.Name = "textSetSerNum";
            this.textSetSerNum.Size = new System.Drawing.Size(165, 21);
            this.textSetSerNum.TabIndex = 0;
            this.textSetSerNum.Text = "AA BB AA BB AA BB AA BB";
            // 
            // btnSetSerNum
            // 
            this.btnSetSerNum.Location = new System.Drawing.Point(9, 49);
            this.btnSetSerNum.Name = "btnSetSerNum";
            this.btnSetSerNum.Size = new System.Drawing.Size(98, 23);
            this.btnSetSerNum.TabIndex = 1;
            this.btnSetSerNum.Text = "SetSerNum";
            this.btnSetSerNum.UseVisualStyleBackColor = true;
            this.btnSetSerNum.Click += new System.EventHandler(this.btnSetSerNum_Click);
            // 
            // btnSetBuzzer
            // 
            this.btnSetBuzzer.Location = new System.Drawing.Point(9, 107);
            this.btnSetBuzzer.Name = "btnSetBuzzer";
            this.btnSetBuzzer.Size = new System.Drawing.Size(98, 23);
            this.btnSetBuzzer.TabIndex = 3;
            this.btnSetBuzzer.Text = "Succeed Hints";
            this.btnSetBuzzer.UseVisualStyleBackColor = true;
            this.btnSetBuzzer.Click += new System.EventHandler(this.btnSetBuzzer_Click);
            // 
            // textSerNum
            // 
            this.textSerNum.Location = new System.Drawing.Point(113, 80);
            this.textSerNum.Name = "textSerNum";
            this.textSerNum.Size = new System.Drawing.Size(165, 21);
            this.textSerNum.TabIndex = 12;
            // 
            // btnGetVersionNum
            // 
            this.btnGetVersionNum.Location = new System.Drawing.Point(9, 20);
            this.btnGetVersionNum.Name = "btnGetVersionNum";
            this.btnGetVersionNum.Size = new System.Drawing.Size(98, 23);
            this.btnGetVersionNum.TabIndex = 1;
            this.btnGetVersionNum.Text = "GetrReaderVersion";
            this.btnGetVersionNum.UseVisualStyleBackColor = true;
            this.btnGetVersionNum.Click += new System.EventHandler(this.btnGetVersionNum_Click);
            // 
            // textReaderVers
            // 
            this.textReaderVers.Location = new System.Drawing.Point(113, 20);
            this.textReaderVers.Name = "textReaderVers";
            this.textReaderVers.Size = new System.Drawing.Size(165, 21);
            this.textReaderVers.TabIndex = 11;
            this.textReaderVers.Visible = false;
            // 
            // btnReadSerNum
            // 
            this.btnReadSerNum.Location = new System.Drawing.Point(9, 78);
            this.btnReadSerNum.Name = "btnReadSerNum";
            this.btnReadSerNum.Size = new System.Drawing.Size(98, 23);
            this.btnReadSerNum.TabIndex = 0;
            this.btnReadSerNum.Text = "ReadSerNum";
            this.btnReadSerNum.UseVisualStyleBackColor = true;
            this.btnReadSerNum.Click += new System.EventHandler(this.btnReadSerNum_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textRespons);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(470, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(337, 562);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Log Window( Double Click To Clear Window )";
            // 
            // textRespons
            // 
            this.textRespons.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textRespons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textRespons.Location = new System.Drawing.Point(3, 17);
            this.textRespons.Multiline = true;
            this.textRespons.Name = "textRespons";
            this.textRespons.ReadOnly = true;
            this.textRespons.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textRespons.Size = new System.Drawing.Size(331, 542);
            this.textRespons.TabIndex = 0;
            this.toolTip1.SetToolTip(this.textRespons, "双击清除内容");
            this.textRespons.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textRespons_MouseDoubleClick);
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // CSharpDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 562);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CSharpDemo";
            this.Text = "CSharpDemo";
            this.Load += new System.EventHandler(this.CSharpDemo_Load);
            this.tabControl1.ResumeLayout(false);
            this.TabSystemSetting.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBoxCommand.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxComSet.ResumeLayout(false);
            this.groupBoxComSet.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TabSystemSetting;
        private System.Windows.Forms.GroupBox groupBoxCommand;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textRespons;
        private System.Windows.Forms.TextBox textSetSerNum;
        private System.Windows.Forms.Button btnSetSerNum;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBoxComSet;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textReadNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textReadArea;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnInventory;
        private System.Windows.Forms.ComboBox cbReadFlag;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.TextBox textWriteData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textWriteNum;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textWriteArea;
        private System.Windows.Forms.ComboBox cbWriteFlag;
        private System.Windows.Forms.Button btnReadSerNum;
        private System.Windows.Forms.Button btnGetVersionNum;
        private System.Windows.Forms.Button btnSetLed;
        private System.Windows.Forms.Button btnSetBuzzer;
        private System.Windows.Forms.TextBox textReaderVers;
        private System.Windows.Forms.TextBox textSerNum;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnInventoryEx;
        private System.Windows.Forms.TextBox textVerEx;
        private System.Windows.Forms.Button btnGetReaderVerEx;
        private System.Windows.Forms.Button btnCloseRF;
        private System.Windows.Forms.Button btnOpenRF;
    }
}
