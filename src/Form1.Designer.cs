namespace Speech_Recog_Test
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.exitbutton = new System.Windows.Forms.Button();
            this.testoutput = new System.Windows.Forms.TextBox();
            this.Ninja_Restart_Button = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.facebookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediaPlayerSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setUpMoodsForMusisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.weatherSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameYourNinjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loginDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trainNinjaToBetterUnderstandYouToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateNinjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // exitbutton
            // 
            this.exitbutton.Location = new System.Drawing.Point(250, 448);
            this.exitbutton.Name = "exitbutton";
            this.exitbutton.Size = new System.Drawing.Size(93, 23);
            this.exitbutton.TabIndex = 1;
            this.exitbutton.Text = "Exit";
            this.exitbutton.UseVisualStyleBackColor = true;
            this.exitbutton.Click += new System.EventHandler(this.exitbutton_Click);
            // 
            // testoutput
            // 
            this.testoutput.Location = new System.Drawing.Point(12, 48);
            this.testoutput.Multiline = true;
            this.testoutput.Name = "testoutput";
            this.testoutput.Size = new System.Drawing.Size(331, 394);
            this.testoutput.TabIndex = 2;
            this.testoutput.TextChanged += new System.EventHandler(this.testoutput_TextChanged);
            // 
            // Ninja_Restart_Button
            // 
            this.Ninja_Restart_Button.Location = new System.Drawing.Point(12, 447);
            this.Ninja_Restart_Button.Name = "Ninja_Restart_Button";
            this.Ninja_Restart_Button.Size = new System.Drawing.Size(102, 23);
            this.Ninja_Restart_Button.TabIndex = 3;
            this.Ninja_Restart_Button.Text = "Restart Ninja";
            this.Ninja_Restart_Button.UseVisualStyleBackColor = true;
            this.Ninja_Restart_Button.Click += new System.EventHandler(this.button1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.modulesToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.updateNinjaToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(360, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restartToolStripMenuItem,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // restartToolStripMenuItem
            // 
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            this.restartToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.restartToolStripMenuItem.Text = "Restart";
            this.restartToolStripMenuItem.Click += new System.EventHandler(this.restartToolStripMenuItem_Click);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // modulesToolStripMenuItem
            // 
            this.modulesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.facebookToolStripMenuItem,
            this.mediaPlayerSettingsToolStripMenuItem,
            this.weatherSettingsToolStripMenuItem,
            this.nameYourNinjaToolStripMenuItem,
            this.loginDetailsToolStripMenuItem,
            this.trainNinjaToBetterUnderstandYouToolStripMenuItem1});
            this.modulesToolStripMenuItem.Name = "modulesToolStripMenuItem";
            this.modulesToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.modulesToolStripMenuItem.Text = "Preferences";
            // 
            // facebookToolStripMenuItem
            // 
            this.facebookToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureToolStripMenuItem});
            this.facebookToolStripMenuItem.Name = "facebookToolStripMenuItem";
            this.facebookToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.facebookToolStripMenuItem.Text = "Facebook";
            // 
            // configureToolStripMenuItem
            // 
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            this.configureToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.configureToolStripMenuItem.Text = "Configure";
            this.configureToolStripMenuItem.Click += new System.EventHandler(this.configureToolStripMenuItem_Click);
            // 
            // mediaPlayerSettingsToolStripMenuItem
            // 
            this.mediaPlayerSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureToolStripMenuItem1,
            this.setUpMoodsForMusisToolStripMenuItem});
            this.mediaPlayerSettingsToolStripMenuItem.Name = "mediaPlayerSettingsToolStripMenuItem";
            this.mediaPlayerSettingsToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.mediaPlayerSettingsToolStripMenuItem.Text = "Media Player Settings";
            // 
            // configureToolStripMenuItem1
            // 
            this.configureToolStripMenuItem1.Name = "configureToolStripMenuItem1";
            this.configureToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
            this.configureToolStripMenuItem1.Text = "Configure Media Player";
            this.configureToolStripMenuItem1.Click += new System.EventHandler(this.configureToolStripMenuItem1_Click);
            // 
            // setUpMoodsForMusisToolStripMenuItem
            // 
            this.setUpMoodsForMusisToolStripMenuItem.Name = "setUpMoodsForMusisToolStripMenuItem";
            this.setUpMoodsForMusisToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.setUpMoodsForMusisToolStripMenuItem.Text = "Set Up Moods for Music";
            this.setUpMoodsForMusisToolStripMenuItem.Click += new System.EventHandler(this.setUpMoodsForMusisToolStripMenuItem_Click);
            // 
            // weatherSettingsToolStripMenuItem
            // 
            this.weatherSettingsToolStripMenuItem.Name = "weatherSettingsToolStripMenuItem";
            this.weatherSettingsToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.weatherSettingsToolStripMenuItem.Text = "Weather Settings";
            this.weatherSettingsToolStripMenuItem.Click += new System.EventHandler(this.weatherSettingsToolStripMenuItem_Click);
            // 
            // nameYourNinjaToolStripMenuItem
            // 
            this.nameYourNinjaToolStripMenuItem.Name = "nameYourNinjaToolStripMenuItem";
            this.nameYourNinjaToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.nameYourNinjaToolStripMenuItem.Text = "Name your Ninja";
            this.nameYourNinjaToolStripMenuItem.Click += new System.EventHandler(this.nameYourNinjaToolStripMenuItem_Click);
            // 
            // loginDetailsToolStripMenuItem
            // 
            this.loginDetailsToolStripMenuItem.Name = "loginDetailsToolStripMenuItem";
            this.loginDetailsToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.loginDetailsToolStripMenuItem.Text = "Login Details";
            this.loginDetailsToolStripMenuItem.Click += new System.EventHandler(this.loginDetailsToolStripMenuItem_Click);
            // 
            // trainNinjaToBetterUnderstandYouToolStripMenuItem1
            // 
            this.trainNinjaToBetterUnderstandYouToolStripMenuItem1.Name = "trainNinjaToBetterUnderstandYouToolStripMenuItem1";
            this.trainNinjaToBetterUnderstandYouToolStripMenuItem1.Size = new System.Drawing.Size(268, 22);
            this.trainNinjaToBetterUnderstandYouToolStripMenuItem1.Text = "Train Ninja to Better Understand You";
            this.trainNinjaToBetterUnderstandYouToolStripMenuItem1.Click += new System.EventHandler(this.trainNinjaToBetterUnderstandYouToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.helpToolStripMenuItem.Text = "Help!";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // updateNinjaToolStripMenuItem
            // 
            this.updateNinjaToolStripMenuItem.Name = "updateNinjaToolStripMenuItem";
            this.updateNinjaToolStripMenuItem.Size = new System.Drawing.Size(91, 20);
            this.updateNinjaToolStripMenuItem.Text = "Update Ninja!";
            this.updateNinjaToolStripMenuItem.Click += new System.EventHandler(this.updateNinjaToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 482);
            this.Controls.Add(this.Ninja_Restart_Button);
            this.Controls.Add(this.testoutput);
            this.Controls.Add(this.exitbutton);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Ninja";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button exitbutton;
        public System.Windows.Forms.TextBox testoutput;
        private System.Windows.Forms.Button Ninja_Restart_Button;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modulesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem facebookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nameYourNinjaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediaPlayerSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem weatherSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setUpMoodsForMusisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loginDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trainNinjaToBetterUnderstandYouToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateNinjaToolStripMenuItem;
    }
}
