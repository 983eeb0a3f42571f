namespace Multi_Wipe_Version_0._4
{
    partial class Register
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
            this.label1 = new System.Windows.Forms.Label();
            this.licenseTextBox = new System.Windows.Forms.TextBox();
            this.enterButton = new System.Windows.Forms.Button();
            this.registerLaterButton = new System.Windows.Forms.Button();
            this.buyLicenseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please Enter Your License Key:";
            // 
            // licenseTextBox
            // 
            this.licenseTextBox.Location = new System.Drawing.Point(65, 68);
            this.licenseTextBox.Name = "licenseTextBox";
            this.licenseTextBox.Size = new System.Drawing.Size(157, 20);
            this.licenseTextBox.TabIndex = 1;
            // 
            // enterButton
            // 
            this.enterButton.Location = new System.Drawing.Point(12, 122);
            this.enterButton.Name = "enterButton";
            this.enterButton.Size = new System.Drawing.Size(75, 23);
            this.enterButton.TabIndex = 2;
            this.enterButton.Text = "Enter";
            this.enterButton.UseVisualStyleBackColor = true;
            this.enterButton.Click += new System.EventHandler(this.enterButton_Click);
            // 
            // registerLaterButton
            // 
            this.registerLaterButton.AutoSize = true;
            this.registerLaterButton.Location = new System.Drawing.Point(97, 122);
            this.registerLaterButton.Name = "registerLaterButton";
            this.registerLaterButton.Size = new System.Drawing.Size(90, 24);
            this.registerLaterButton.TabIndex = 3;
            this.registerLaterButton.Text = "Register Later";
            this.registerLaterButton.UseVisualStyleBackColor = true;
            this.registerLaterButton.Click += new System.EventHandler(this.registerLaterButton_Click);
            // 
            // buyLicenseButton
            // 
            this.buyLicenseButton.Location = new System.Drawing.Point(200, 122);
            this.buyLicenseButton.Name = "buyLicenseButton";
            this.buyLicenseButton.Size = new System.Drawing.Size(80, 23);
            this.buyLicenseButton.TabIndex = 4;
            this.buyLicenseButton.Text = "Buy License";
            this.buyLicenseButton.UseVisualStyleBackColor = true;
            this.buyLicenseButton.Click += new System.EventHandler(this.buyLicenseButton_Click);
            // 
            // Register
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 164);
            this.ControlBox = false;
            this.Controls.Add(this.buyLicenseButton);
            this.Controls.Add(this.registerLaterButton);
            this.Controls.Add(this.enterButton);
            this.Controls.Add(this.licenseTextBox);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Register";
            this.Text = "Multi-Wipe License";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox licenseTextBox;
        private System.Windows.Forms.Button enterButton;
        private System.Windows.Forms.Button registerLaterButton;
        private System.Windows.Forms.Button buyLicenseButton;
    }
}
