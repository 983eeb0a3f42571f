namespace Multi_Wipe_Version_0._4
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multipleWipesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verificationOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.driveBox = new System.Windows.Forms.GroupBox();
            this.refreshButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.verifyCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numberOfWipesGroupBox = new System.Windows.Forms.GroupBox();
            this.numberOfWipesLabel = new System.Windows.Forms.Label();
            this.numberofWipesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.newPatternGroupBox = new System.Windows.Forms.GroupBox();
            this.newPatternTextBox = new System.Windows.Forms.TextBox();
            this.zeroRadioButton = new System.Windows.Forms.RadioButton();
            this.randomRadioButton = new System.Windows.Forms.RadioButton();
            this.customRadioButton = new System.Windows.Forms.RadioButton();
            this.newPatternLabel = new System.Windows.Forms.Label();
            this.wipeButton = new System.Windows.Forms.Button();
            this.driveComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MultiWipeIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.statusLabel = new System.Windows.Forms.Label();
            this.randomToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.driveBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.numberOfWipesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberofWipesNumericUpDown)).BeginInit();
            this.newPatternGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(681, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multipleWipesToolStripMenuItem,
            this.verificationOptionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // multipleWipesToolStripMenuItem
            // 
            this.multipleWipesToolStripMenuItem.Name = "multipleWipesToolStripMenuItem";
            this.multipleWipesToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.multipleWipesToolStripMenuItem.Text = "&Multiple Wipes";
            this.multipleWipesToolStripMenuItem.Click += new System.EventHandler(this.multipleWipesToolStripMenuItem_Click);
            // 
            // verificationOptionsToolStripMenuItem
            // 
            this.verificationOptionsToolStripMenuItem.Name = "verificationOptionsToolStripMenuItem";
            this.verificationOptionsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.verificationOptionsToolStripMenuItem.Text = "&Options";
            this.verificationOptionsToolStripMenuItem.Click += new System.EventHandler(this.verificationOptionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registerToolStripMenuItem,
            this.aboutToolStripMenuItem1});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.registerToolStripMenuItem.Text = "&Register";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.aboutToolStripMenuItem1.Text = "&About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // driveBox
            // 
            this.driveBox.Controls.Add(this.refreshButton);
            this.driveBox.Controls.Add(this.exitButton);
            this.driveBox.Controls.Add(this.groupBox1);
            this.driveBox.Controls.Add(this.numberOfWipesGroupBox);
            this.driveBox.Controls.Add(this.newPatternGroupBox);
            this.driveBox.Controls.Add(this.wipeButton);
            this.driveBox.Controls.Add(this.driveComboBox);
            this.driveBox.Controls.Add(this.label1);
            this.driveBox.Location = new System.Drawing.Point(12, 29);
            this.driveBox.Name = "driveBox";
            this.driveBox.Size = new System.Drawing.Size(657, 227);
            this.driveBox.TabIndex = 1;
            this.driveBox.TabStop = false;
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(582, 14);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(60, 23);
            this.refreshButton.TabIndex = 2;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(567, 200);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(75, 23);
            this.exitButton.TabIndex = 5;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.verifyCheckBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(242, 188);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(165, 33);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // verifyCheckBox
            // 
            this.verifyCheckBox.AutoSize = true;
            this.verifyCheckBox.Location = new System.Drawing.Point(135, 15);
            this.verifyCheckBox.Name = "verifyCheckBox";
            this.verifyCheckBox.Size = new System.Drawing.Size(15, 14);
            this.verifyCheckBox.TabIndex = 8;
            this.verifyCheckBox.UseVisualStyleBackColor = true;
            this.verifyCheckBox.CheckedChanged += new System.EventHandler(this.verifyCheckBox_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Verify Wipe";
            // 
            // numberOfWipesGroupBox
            // 
            this.numberOfWipesGroupBox.Controls.Add(this.numberOfWipesLabel);
            this.numberOfWipesGroupBox.Controls.Add(this.numberofWipesNumericUpDown);
            this.numberOfWipesGroupBox.Location = new System.Drawing.Point(242, 145);
            this.numberOfWipesGroupBox.Name = "numberOfWipesGroupBox";
            this.numberOfWipesGroupBox.Size = new System.Drawing.Size(165, 40);
            this.numberOfWipesGroupBox.TabIndex = 5;
            this.numberOfWipesGroupBox.TabStop = false;
            // 
            // numberOfWipesLabel
            // 
            this.numberOfWipesLabel.AutoSize = true;
            this.numberOfWipesLabel.Location = new System.Drawing.Point(15, 16);
            this.numberOfWipesLabel.Name = "numberOfWipesLabel";
            this.numberOfWipesLabel.Size = new System.Drawing.Size(93, 14);
            this.numberOfWipesLabel.TabIndex = 3;
            this.numberOfWipesLabel.Text = "Number of Wipes:";
            // 
            // numberofWipesNumericUpDown
            // 
            this.numberofWipesNumericUpDown.Location = new System.Drawing.Point(124, 14);
            this.numberofWipesNumericUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numberofWipesNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberofWipesNumericUpDown.Name = "numberofWipesNumericUpDown";
            this.numberofWipesNumericUpDown.ReadOnly = true;
            this.numberofWipesNumericUpDown.Size = new System.Drawing.Size(36, 20);
            this.numberofWipesNumericUpDown.TabIndex = 7;
            this.numberofWipesNumericUpDown.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // newPatternGroupBox
            // 
            this.newPatternGroupBox.Controls.Add(this.newPatternTextBox);
            this.newPatternGroupBox.Controls.Add(this.zeroRadioButton);
            this.newPatternGroupBox.Controls.Add(this.randomRadioButton);
            this.newPatternGroupBox.Controls.Add(this.customRadioButton);
            this.newPatternGroupBox.Controls.Add(this.newPatternLabel);
            this.newPatternGroupBox.Location = new System.Drawing.Point(9, 97);
            this.newPatternGroupBox.Name = "newPatternGroupBox";
            this.newPatternGroupBox.Size = new System.Drawing.Size(187, 124);
            this.newPatternGroupBox.TabIndex = 4;
            this.newPatternGroupBox.TabStop = false;
            this.newPatternGroupBox.Text = "Pattern";
            // 
            // newPatternTextBox
            // 
            this.newPatternTextBox.Location = new System.Drawing.Point(166, 94);
            this.newPatternTextBox.MaxLength = 1;
            this.newPatternTextBox.Name = "newPatternTextBox";
            this.newPatternTextBox.Size = new System.Drawing.Size(15, 20);
            this.newPatternTextBox.TabIndex = 8;
            // 
            // zeroRadioButton
            // 
            this.zeroRadioButton.AutoSize = true;
            this.zeroRadioButton.Location = new System.Drawing.Point(9, 21);
            this.zeroRadioButton.Name = "zeroRadioButton";
            this.zeroRadioButton.Size = new System.Drawing.Size(48, 18);
            this.zeroRadioButton.TabIndex = 5;
            this.zeroRadioButton.TabStop = true;
            this.zeroRadioButton.Text = "Zero";
            this.zeroRadioButton.UseVisualStyleBackColor = true;
            this.zeroRadioButton.CheckedChanged += new System.EventHandler(this.zeroRadioButton_CheckedChanged);
            // 
            // randomRadioButton
            // 
            this.randomRadioButton.AutoSize = true;
            this.randomRadioButton.Location = new System.Drawing.Point(9, 45);
            this.randomRadioButton.Name = "randomRadioButton";
            this.randomRadioButton.Size = new System.Drawing.Size(64, 18);
            this.randomRadioButton.TabIndex = 6;
            this.randomRadioButton.TabStop = true;
            this.randomRadioButton.Text = "Random";
            this.randomRadioButton.UseVisualStyleBackColor = true;
            this.randomRadioButton.CheckedChanged += new System.EventHandler(this.randomRadioButton_CheckedChanged);
            // 
            // customRadioButton
            // 
            this.customRadioButton.AutoSize = true;
            this.customRadioButton.Location = new System.Drawing.Point(9, 70);
            this.customRadioButton.Name = "customRadioButton";
            this.customRadioButton.Size = new System.Drawing.Size(61, 18);
            this.customRadioButton.TabIndex = 7;
            this.customRadioButton.TabStop = true;
            this.customRadioButton.Text = "Custom";
            this.customRadioButton.UseVisualStyleBackColor = true;
            this.customRadioButton.CheckedChanged += new System.EventHandler(this.customRadioButton_CheckedChanged);
            // 
            // newPatternLabel
            // 
            this.newPatternLabel.AutoSize = true;
            this.newPatternLabel.Location = new System.Drawing.Point(7, 97);
            this.newPatternLabel.Name = "newPatternLabel";
            this.newPatternLabel.Size = new System.Drawing.Size(155, 14);
            this.newPatternLabel.TabIndex = 2;
            this.newPatternLabel.Text = "Enter Single Character Pattern:";
            // 
            // wipeButton
            // 
            this.wipeButton.Location = new System.Drawing.Point(275, 63);
            this.wipeButton.Name = "wipeButton";
            this.wipeButton.Size = new System.Drawing.Size(75, 24);
            this.wipeButton.TabIndex = 3;
            this.wipeButton.Text = "Wipe!";
            this.wipeButton.UseVisualStyleBackColor = true;
            this.wipeButton.Click += new System.EventHandler(this.wipeButton_Click);
            // 
            // driveComboBox
            // 
            this.driveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.driveComboBox.FormattingEnabled = true;
            this.driveComboBox.Location = new System.Drawing.Point(91, 14);
            this.driveComboBox.Name = "driveComboBox";
            this.driveComboBox.Size = new System.Drawing.Size(469, 22);
            this.driveComboBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select Drive:";
            // 
            // MultiWipeIcon
            // 
            this.MultiWipeIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("MultiWipeIcon.Icon")));
            this.MultiWipeIcon.Text = "Multi-Wipe";
            this.MultiWipeIcon.Visible = true;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(13, 259);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(195, 14);
            this.statusLabel.TabIndex = 2;
            this.statusLabel.Text = "Loading Disk Information, Please Wait...";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 281);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.driveBox);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.Text = "Multi-Wipe";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Main_Closing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.driveBox.ResumeLayout(false);
            this.driveBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.numberOfWipesGroupBox.ResumeLayout(false);
            this.numberOfWipesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberofWipesNumericUpDown)).EndInit();
            this.newPatternGroupBox.ResumeLayout(false);
            this.newPatternGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.GroupBox driveBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox driveComboBox;
        private System.Windows.Forms.Button wipeButton;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.Label newPatternLabel;
        private System.Windows.Forms.GroupBox newPatternGroupBox;
        private System.Windows.Forms.ToolStripMenuItem multipleWipesToolStripMenuItem;
        private System.Windows.Forms.Label numberOfWipesLabel;
        private System.Windows.Forms.GroupBox numberOfWipesGroupBox;
        private System.Windows.Forms.RadioButton zeroRadioButton;
        private System.Windows.Forms.RadioButton randomRadioButton;
        private System.Windows.Forms.RadioButton customRadioButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox verifyCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numberofWipesNumericUpDown;
        private System.Windows.Forms.NotifyIcon MultiWipeIcon;
        private System.Windows.Forms.ToolStripMenuItem verificationOptionsToolStripMenuItem;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.TextBox newPatternTextBox;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;
        private System.Windows.Forms.ToolTip randomToolTip;
    }
}
