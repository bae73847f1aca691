/*
 * Lists every audio item in the embedded player's library with its current mood, and fills a
 * picker with the known moods; Save writes the picked mood to the selected song's WM/Mood
 * attribute.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WMPLib;

namespace Speech_Recog_Test
{
    /// <summary>
    /// Tags a song of the media library with a mood, which makeMoodPlaylist reads back.
    /// </summary>
    public partial class MoodCreator : Form
    {
        private IWMPPlaylist songs = Program.embeddedPlayer.mediaCollection.getByAttribute("MediaType", "Audio");

        public MoodCreator()
        {
            InitializeComponent();
            for (int i = 0; i < songs.count; i++)
            {
                // Rows are added in playlist order, so a row's SelectedIndex is also that song's
                // index in songs.
                songListBox.Items.Add(songs[i].name + " - " + songs[i].getItemInfo("Artist") + " (" + songs[i].getItemInfo("WM/Mood") + ")");
            }
            // Distinct keeps each mood once in the picker even if the list repeats it.
            moodComboBox.Items.AddRange(speechRecogClass.moods.Distinct().ToArray());
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // With no song or no mood picked, the form closes without changing any song.
            if (songListBox.SelectedIndex >= 0 && moodComboBox.SelectedItem != null)
            {
                songs[songListBox.SelectedIndex].setItemInfo("WM/Mood", (string)moodComboBox.SelectedItem);
            }
            this.Close();
        }
    }
}
