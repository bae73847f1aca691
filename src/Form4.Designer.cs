namespace Speech_Recog_Test
{
    partial class Form4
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
            this.volumeLabel = new System.Windows.Forms.Label();
            this.volumeUpDown = new System.Windows.Forms.NumericUpDown();
            this.saveButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.volumeUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // volumeLabel
            // 
            this.volumeLabel.AutoSize = true;
            this.volumeLabel.Text = "Volume (0-100)";
            this.volumeLabel.Location = new System.Drawing.Point(12, 15);
            this.volumeLabel.Name = "volumeLabel";
            this.volumeLabel.Size = new System.Drawing.Size(80, 13);
            this.volumeLabel.TabIndex = 0;
            // 
            // volumeUpDown
            // 
            this.volumeUpDown.Location = new System.Drawing.Point(110, 12);
            this.volumeUpDown.Name = "volumeUpDown";
            this.volumeUpDown.Size = new System.Drawing.Size(60, 20);
            this.volumeUpDown.TabIndex = 1;
            // 
            // saveButton
            // 
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Location = new System.Drawing.Point(197, 42);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 77);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.volumeUpDown);
            this.Controls.Add(this.volumeLabel);
            this.Name = "Form4";
            this.Text = "Media Player Settings";
            ((System.ComponentModel.ISupportInitialize)(this.volumeUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label volumeLabel;
        internal System.Windows.Forms.NumericUpDown volumeUpDown;
        internal System.Windows.Forms.Button saveButton;
    }
}
