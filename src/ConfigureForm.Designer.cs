namespace Speech_Recog_Test
{
    partial class ConfigureForm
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
            this.facebookEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.facebookUrlLabel = new System.Windows.Forms.Label();
            this.facebookUrlTextBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // facebookEnabledCheckBox
            // 
            this.facebookEnabledCheckBox.AutoSize = true;
            this.facebookEnabledCheckBox.Text = "Read my new Facebook notifications aloud";
            this.facebookEnabledCheckBox.UseVisualStyleBackColor = true;
            this.facebookEnabledCheckBox.Location = new System.Drawing.Point(12, 12);
            this.facebookEnabledCheckBox.Name = "facebookEnabledCheckBox";
            this.facebookEnabledCheckBox.Size = new System.Drawing.Size(230, 17);
            this.facebookEnabledCheckBox.TabIndex = 0;
            // 
            // facebookUrlLabel
            // 
            this.facebookUrlLabel.AutoSize = true;
            this.facebookUrlLabel.Text = "Notifications feed";
            this.facebookUrlLabel.Location = new System.Drawing.Point(12, 42);
            this.facebookUrlLabel.Name = "facebookUrlLabel";
            this.facebookUrlLabel.Size = new System.Drawing.Size(80, 13);
            this.facebookUrlLabel.TabIndex = 1;
            // 
            // facebookUrlTextBox
            // 
            this.facebookUrlTextBox.Location = new System.Drawing.Point(110, 39);
            this.facebookUrlTextBox.Name = "facebookUrlTextBox";
            this.facebookUrlTextBox.Size = new System.Drawing.Size(260, 20);
            this.facebookUrlTextBox.TabIndex = 2;
            // 
            // saveButton
            // 
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Location = new System.Drawing.Point(297, 69);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 3;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // ConfigureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 104);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.facebookUrlTextBox);
            this.Controls.Add(this.facebookUrlLabel);
            this.Controls.Add(this.facebookEnabledCheckBox);
            this.Name = "ConfigureForm";
            this.Text = "Facebook";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.CheckBox facebookEnabledCheckBox;
        private System.Windows.Forms.Label facebookUrlLabel;
        internal System.Windows.Forms.TextBox facebookUrlTextBox;
        internal System.Windows.Forms.Button saveButton;
    }
}
