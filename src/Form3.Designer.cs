namespace Speech_Recog_Test
{
    partial class Form3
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
            this.ninjaNameLabel = new System.Windows.Forms.Label();
            this.ninjaNameTextBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ninjaNameLabel
            // 
            this.ninjaNameLabel.AutoSize = true;
            this.ninjaNameLabel.Location = new System.Drawing.Point(12, 15);
            this.ninjaNameLabel.Name = "ninjaNameLabel";
            this.ninjaNameLabel.Size = new System.Drawing.Size(65, 13);
            this.ninjaNameLabel.TabIndex = 0;
            this.ninjaNameLabel.Text = "Ninja\'s name";
            // 
            // ninjaNameTextBox
            // 
            this.ninjaNameTextBox.Location = new System.Drawing.Point(100, 12);
            this.ninjaNameTextBox.Name = "ninjaNameTextBox";
            this.ninjaNameTextBox.Size = new System.Drawing.Size(160, 20);
            this.ninjaNameTextBox.TabIndex = 1;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(185, 45);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 80);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.ninjaNameTextBox);
            this.Controls.Add(this.ninjaNameLabel);
            this.Name = "Form3";
            this.Text = "Name your Ninja";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label ninjaNameLabel;
        internal System.Windows.Forms.TextBox ninjaNameTextBox;
        internal System.Windows.Forms.Button saveButton;
    }
}
