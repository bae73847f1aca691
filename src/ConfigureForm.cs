/*
 * Edits two application settings, the Facebook enabled flag and the feed address: the constructor
 * copies them into the controls, and Save writes them back, persists them and closes the form.
 */
using System;
using System.Windows.Forms;

namespace Speech_Recog_Test
{
    public partial class ConfigureForm : Form
    {
        public ConfigureForm()
        {
            InitializeComponent();
            facebookEnabledCheckBox.Checked = Properties.Settings.Default.FacebookEnabled;
            facebookUrlTextBox.Text = Properties.Settings.Default.FacebookUrl;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.FacebookEnabled = facebookEnabledCheckBox.Checked;
            Properties.Settings.Default.FacebookUrl = facebookUrlTextBox.Text;
            Properties.Settings.Default.Save();
            this.Close();
        }
    }
}
