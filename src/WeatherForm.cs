/*
 * Edits the weather city and the Celsius flag: the constructor copies both from the application
 * settings into the controls, and Save writes them back, persists them and closes the form.
 */
using System;
using System.Windows.Forms;

namespace Speech_Recog_Test
{
    public partial class WeatherForm : Form
    {
        public WeatherForm()
        {
            InitializeComponent();
            cityTextBox.Text = Properties.Settings.Default.WeatherCity;
            celsiusCheckBox.Checked = Properties.Settings.Default.WeatherCelsius;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.WeatherCity = cityTextBox.Text;
            Properties.Settings.Default.WeatherCelsius = celsiusCheckBox.Checked;
            Properties.Settings.Default.Save();
            this.Close();
        }
    }
}
