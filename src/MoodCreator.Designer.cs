namespace Speech_Recog_Test
{
    partial class MoodCreator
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
            this.songListBox = new System.Windows.Forms.ListBox();
            this.moodLabel = new System.Windows.Forms.Label();
            this.moodComboBox = new System.Windows.Forms.ComboBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // songListBox
            // 
            this.songListBox.FormattingEnabled = true;
            this.songListBox.Location = new System.Drawing.Point(12, 12);
            this.songListBox.Name = "songListBox";
            this.songListBox.Size = new System.Drawing.Size(360, 160);
            this.songListBox.TabIndex = 0;
            // 
            // moodLabel
            // 
            this.moodLabel.AutoSize = true;
            this.moodLabel.Text = "Mood";
            this.moodLabel.Location = new System.Drawing.Point(12, 185);
            this.moodLabel.Name = "moodLabel";
            this.moodLabel.Size = new System.Drawing.Size(80, 13);
            this.moodLabel.TabIndex = 1;
            // 
            // moodComboBox
            // 
            this.moodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.moodComboBox.FormattingEnabled = true;
            this.moodComboBox.Location = new System.Drawing.Point(110, 182);
            this.moodComboBox.Name = "moodComboBox";
            this.moodComboBox.Size = new System.Drawing.Size(160, 21);
            this.moodComboBox.TabIndex = 2;
            // 
            // saveButton
            // 
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Location = new System.Drawing.Point(297, 213);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 3;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // MoodCreator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 248);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.moodComboBox);
            this.Controls.Add(this.moodLabel);
            this.Controls.Add(this.songListBox);
            this.Name = "MoodCreator";
            this.Text = "Set Up Moods for Music";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.ListBox songListBox;
        private System.Windows.Forms.Label moodLabel;
        internal System.Windows.Forms.ComboBox moodComboBox;
        internal System.Windows.Forms.Button saveButton;
    }
}
