namespace Multi_Wipe_Version_0._4
{
    partial class Options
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
            this.autoRetrySectorLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.autoRetrySectorRadioButton = new System.Windows.Forms.RadioButton();
            this.promptEachTimeRadioButton = new System.Windows.Forms.RadioButton();
            this.verificationOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.normalWipeOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.showSectorNumberinLog = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.timesBeforeContinuingLabel = new System.Windows.Forms.Label();
            this.alwaysRetryBadSectorsRadioButton = new System.Windows.Forms.RadioButton();
            this.alwaysSkipBadSectorsRadioButton = new System.Windows.Forms.RadioButton();
            this.retryLabel = new System.Windows.Forms.Label();
            this.timesToRetryBeforeContinuingNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.verificationOptionsGroupBox.SuspendLayout();
            this.normalWipeOptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timesToRetryBeforeContinuingNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // autoRetrySectorLabel
            // 
            this.autoRetrySectorLabel.AutoSize = true;
            this.autoRetrySectorLabel.Location = new System.Drawing.Point(36, 59);
            this.autoRetrySectorLabel.Name = "autoRetrySectorLabel";
            this.autoRetrySectorLabel.Size = new System.Drawing.Size(197, 14);
            this.autoRetrySectorLabel.TabIndex = 1;
            this.autoRetrySectorLabel.Text = "Always Retry Sector After Verify Error";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "Prompt At Each Verify Error";
            // 
            // autoRetrySectorRadioButton
            // 
            this.autoRetrySectorRadioButton.AutoSize = true;
            this.autoRetrySectorRadioButton.Location = new System.Drawing.Point(13, 59);
            this.autoRetrySectorRadioButton.Name = "autoRetrySectorRadioButton";
            this.autoRetrySectorRadioButton.Size = new System.Drawing.Size(14, 13);
            this.autoRetrySectorRadioButton.TabIndex = 3;
            this.autoRetrySectorRadioButton.TabStop = true;
            this.autoRetrySectorRadioButton.UseVisualStyleBackColor = true;
            this.autoRetrySectorRadioButton.CheckedChanged += new System.EventHandler(this.autoRetrySectorRadioButton_CheckedChanged);
            // 
            // promptEachTimeRadioButton
            // 
            this.promptEachTimeRadioButton.AutoSize = true;
            this.promptEachTimeRadioButton.Location = new System.Drawing.Point(13, 29);
            this.promptEachTimeRadioButton.Name = "promptEachTimeRadioButton";
            this.promptEachTimeRadioButton.Size = new System.Drawing.Size(14, 13);
            this.promptEachTimeRadioButton.TabIndex = 4;
            this.promptEachTimeRadioButton.TabStop = true;
            this.promptEachTimeRadioButton.UseVisualStyleBackColor = true;
            this.promptEachTimeRadioButton.CheckedChanged += new System.EventHandler(this.promptEachTimeRadioButton_CheckedChanged);
            // 
            // verificationOptionsGroupBox
            // 
            this.verificationOptionsGroupBox.Controls.Add(this.label3);
            this.verificationOptionsGroupBox.Controls.Add(this.autoRetrySectorRadioButton);
            this.verificationOptionsGroupBox.Controls.Add(this.promptEachTimeRadioButton);
            this.verificationOptionsGroupBox.Controls.Add(this.autoRetrySectorLabel);
            this.verificationOptionsGroupBox.Location = new System.Drawing.Point(10, 154);
            this.verificationOptionsGroupBox.Name = "verificationOptionsGroupBox";
            this.verificationOptionsGroupBox.Size = new System.Drawing.Size(248, 84);
            this.verificationOptionsGroupBox.TabIndex = 5;
            this.verificationOptionsGroupBox.TabStop = false;
            this.verificationOptionsGroupBox.Text = "Verify Options";
            // 
            // normalWipeOptionsGroupBox
            // 
            this.normalWipeOptionsGroupBox.Controls.Add(this.showSectorNumberinLog);
            this.normalWipeOptionsGroupBox.Controls.Add(this.label4);
            this.normalWipeOptionsGroupBox.Controls.Add(this.timesBeforeContinuingLabel);
            this.normalWipeOptionsGroupBox.Controls.Add(this.alwaysRetryBadSectorsRadioButton);
            this.normalWipeOptionsGroupBox.Controls.Add(this.alwaysSkipBadSectorsRadioButton);
            this.normalWipeOptionsGroupBox.Controls.Add(this.retryLabel);
            this.normalWipeOptionsGroupBox.Controls.Add(this.timesToRetryBeforeContinuingNumericUpDown);
            this.normalWipeOptionsGroupBox.Controls.Add(this.label2);
            this.normalWipeOptionsGroupBox.Controls.Add(this.label1);
            this.normalWipeOptionsGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.normalWipeOptionsGroupBox.Location = new System.Drawing.Point(10, 12);
            this.normalWipeOptionsGroupBox.Name = "normalWipeOptionsGroupBox";
            this.normalWipeOptionsGroupBox.Size = new System.Drawing.Size(248, 136);
            this.normalWipeOptionsGroupBox.TabIndex = 6;
            this.normalWipeOptionsGroupBox.TabStop = false;
            this.normalWipeOptionsGroupBox.Text = "Normal Wipe Options";
            // 
            // showSectorNumberinLog
            // 
            this.showSectorNumberinLog.AutoSize = true;
            this.showSectorNumberinLog.Location = new System.Drawing.Point(8, 27);
            this.showSectorNumberinLog.Name = "showSectorNumberinLog";
            this.showSectorNumberinLog.Size = new System.Drawing.Size(15, 14);
            this.showSectorNumberinLog.TabIndex = 8;
            this.showSectorNumberinLog.UseVisualStyleBackColor = true;
            this.showSectorNumberinLog.CheckedChanged += new System.EventHandler(this.showSectorNumberinLog_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "Verbose Log";
            // 
            // timesBeforeContinuingLabel
            // 
            this.timesBeforeContinuingLabel.AutoSize = true;
            this.timesBeforeContinuingLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timesBeforeContinuingLabel.Location = new System.Drawing.Point(88, 108);
            this.timesBeforeContinuingLabel.Name = "timesBeforeContinuingLabel";
            this.timesBeforeContinuingLabel.Size = new System.Drawing.Size(132, 14);
            this.timesBeforeContinuingLabel.TabIndex = 6;
            this.timesBeforeContinuingLabel.Text = "Time(s) Before Continuing";
            // 
            // alwaysRetryBadSectorsRadioButton
            // 
            this.alwaysRetryBadSectorsRadioButton.AutoSize = true;
            this.alwaysRetryBadSectorsRadioButton.Location = new System.Drawing.Point(8, 80);
            this.alwaysRetryBadSectorsRadioButton.Name = "alwaysRetryBadSectorsRadioButton";
            this.alwaysRetryBadSectorsRadioButton.Size = new System.Drawing.Size(14, 13);
            this.alwaysRetryBadSectorsRadioButton.TabIndex = 5;
            this.alwaysRetryBadSectorsRadioButton.TabStop = true;
            this.alwaysRetryBadSectorsRadioButton.UseVisualStyleBackColor = true;
            this.alwaysRetryBadSectorsRadioButton.CheckedChanged += new System.EventHandler(this.alwaysRetryBadSectorsRadioButton_CheckedChanged);
            // 
            // alwaysSkipBadSectorsRadioButton
            // 
            this.alwaysSkipBadSectorsRadioButton.AutoSize = true;
            this.alwaysSkipBadSectorsRadioButton.Location = new System.Drawing.Point(8, 52);
            this.alwaysSkipBadSectorsRadioButton.Name = "alwaysSkipBadSectorsRadioButton";
            this.alwaysSkipBadSectorsRadioButton.Size = new System.Drawing.Size(14, 13);
            this.alwaysSkipBadSectorsRadioButton.TabIndex = 4;
            this.alwaysSkipBadSectorsRadioButton.TabStop = true;
            this.alwaysSkipBadSectorsRadioButton.UseVisualStyleBackColor = true;
            this.alwaysSkipBadSectorsRadioButton.CheckedChanged += new System.EventHandler(this.alwaysSkipBadSectorsRadioButton_CheckedChanged);
            // 
            // retryLabel
            // 
            this.retryLabel.AutoSize = true;
            this.retryLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.retryLabel.Location = new System.Drawing.Point(5, 108);
            this.retryLabel.Name = "retryLabel";
            this.retryLabel.Size = new System.Drawing.Size(36, 14);
            this.retryLabel.TabIndex = 3;
            this.retryLabel.Text = "Retry ";
            // 
            // timesToRetryBeforeContinuingNumericUpDown
            // 
            this.timesToRetryBeforeContinuingNumericUpDown.Location = new System.Drawing.Point(47, 106);
            this.timesToRetryBeforeContinuingNumericUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.timesToRetryBeforeContinuingNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timesToRetryBeforeContinuingNumericUpDown.Name = "timesToRetryBeforeContinuingNumericUpDown";
            this.timesToRetryBeforeContinuingNumericUpDown.Size = new System.Drawing.Size(32, 20);
            this.timesToRetryBeforeContinuingNumericUpDown.TabIndex = 2;
            this.timesToRetryBeforeContinuingNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timesToRetryBeforeContinuingNumericUpDown.ValueChanged += new System.EventHandler(this.timesToRetryBeforeContinuingNumericUpDown_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(36, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Always Retry Bad Sectors";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(36, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Always Skip Bad Sectors";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(23, 254);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(155, 254);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 288);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.normalWipeOptionsGroupBox);
            this.Controls.Add(this.verificationOptionsGroupBox);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Options";
            this.Text = "Options";
            this.verificationOptionsGroupBox.ResumeLayout(false);
            this.verificationOptionsGroupBox.PerformLayout();
            this.normalWipeOptionsGroupBox.ResumeLayout(false);
            this.normalWipeOptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timesToRetryBeforeContinuingNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label autoRetrySectorLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton autoRetrySectorRadioButton;
        private System.Windows.Forms.RadioButton promptEachTimeRadioButton;
        private System.Windows.Forms.GroupBox verificationOptionsGroupBox;
        private System.Windows.Forms.GroupBox normalWipeOptionsGroupBox;
        private System.Windows.Forms.Label retryLabel;
        private System.Windows.Forms.NumericUpDown timesToRetryBeforeContinuingNumericUpDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label timesBeforeContinuingLabel;
        private System.Windows.Forms.RadioButton alwaysRetryBadSectorsRadioButton;
        private System.Windows.Forms.RadioButton alwaysSkipBadSectorsRadioButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox showSectorNumberinLog;
    }
}
