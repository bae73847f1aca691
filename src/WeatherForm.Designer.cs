namespace Speech_Recog_Test
{
    partial class WeatherForm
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
            this.cityLabel = new System.Windows.Forms.Label();
            this.cityTextBox = new System.Windows.Forms.TextBox();
            this.celsiusCheckBox = new System.Windows.Forms.CheckBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cityLabel
            // 
            this.cityLabel.AutoSize = true;
            this.cityLabel.Text = "City";
            this.cityLabel.Location = new System.Drawing.Point(12, 15);
            this.cityLabel.Name = "cityLabel";
            this.cityLabel.Size = new System.Drawing.Size(80, 13);
            this.cityLabel.TabIndex = 0;
            // 
            // cityTextBox
            // 
            this.cityTextBox.Location = new System.Drawing.Point(110, 12);
            this.cityTextBox.Name = "cityTextBox";
            this.cityTextBox.Size = new System.Drawing.Size(160, 20);
            this.cityTextBox.TabIndex = 1;
            // 
            // celsiusCheckBox
            // 
            this.celsiusCheckBox.AutoSize = true;
            this.celsiusCheckBox.Text = "Degrees Celsius";
            this.celsiusCheckBox.UseVisualStyleBackColor = true;
            this.celsiusCheckBox.Location = new System.Drawing.Point(12, 42);
            this.celsiusCheckBox.Name = "celsiusCheckBox";
            this.celsiusCheckBox.Size = new System.Drawing.Size(105, 17);
            this.celsiusCheckBox.TabIndex = 2;
            // 
            // saveButton
            // 
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Location = new System.Drawing.Point(197, 69);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 3;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // WeatherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 104);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.celsiusCheckBox);
            this.Controls.Add(this.cityTextBox);
            this.Controls.Add(this.cityLabel);
            this.Name = "WeatherForm";
            this.Text = "Weather Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label cityLabel;
        internal System.Windows.Forms.TextBox cityTextBox;
        internal System.Windows.Forms.CheckBox celsiusCheckBox;
        internal System.Windows.Forms.Button saveButton;
    }
}
