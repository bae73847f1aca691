/*
 * Edits the stored ninja name: the constructor fills the text box from the settings, and Save
 * writes it back, persists it and closes the form.
 */
using System;
using System.Windows.Forms;

namespace Speech_Recog_Test
{
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
            ninjaNameTextBox.Text = Properties.Settings.Default.NinjaName;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.NinjaName = ninjaNameTextBox.Text;
            Properties.Settings.Default.Save();
            this.Close();
        }
    }
}
