/*
 * Edits Program.mediaPlayerVolume and, on Save, persists it to the setting that Program reads at
 * startup.
 */
using System;
using System.Windows.Forms;

namespace Speech_Recog_Test
{
    public partial class Form4 : Form
    {
        public Form4()
        {
            InitializeComponent();
            // The stored volume must lie in the control's default 0 to 100 range, or setting Value
            // throws.
            volumeUpDown.Value = Program.mediaPlayerVolume;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            Program.mediaPlayerVolume = (int)volumeUpDown.Value;
            Properties.Settings.Default.MediaPlayerVolume = Program.mediaPlayerVolume;
            Properties.Settings.Default.Save();
            this.Close();
        }
    }
}
