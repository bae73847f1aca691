/*
 * Edits the stored username and password: the constructor loads both from the application settings
 * into the text boxes, and Save writes both back, persists them and closes the form.
 */
using System;
using System.Windows.Forms;

namespace Speech_Recog_Test
{
    public partial class Form5 : Form
    {
        public Form5()
        {
            InitializeComponent();
            usernameTextBox.Text = Properties.Settings.Default.Username;
            passwordTextBox.Text = Properties.Settings.Default.Password;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Username = usernameTextBox.Text;
            Properties.Settings.Default.Password = passwordTextBox.Text;
            Properties.Settings.Default.Save();
            this.Close();
        }
    }
}
