/*
 * Drives Ninja's preferences forms by clicking through the shared Form1's menu, then fills and
 * saves each form and checks two things: the saved setting, read back through a new Settings
 * object, and the effect on what Ninja says or plays. All tests share one running Form1 and one
 * set of settings. So each test that changes a value puts it back in a finally block, keeping
 * later tests on the fixture's defaults.
 */
using System;
using System.IO;
using Speech_Recog_Test;
using Speech_Recog_Test.Properties;
using Xunit;

namespace Ninja.Tests
{
    /// <summary>
    /// The "Ninja" collection hands every test class the same NinjaFixture, and the assembly turns
    /// off parallel runs, so these tests take turns on one Form1.
    /// </summary>
    [Collection("Ninja")]
    public class MenuTests
    {
        readonly NinjaFixture ninja;

        public MenuTests(NinjaFixture ninja)
        {
            this.ninja = ninja;
        }

        [Fact]
        public void NameFromTheMenuIsTheNewWakeWord()
        {
            // OpenFromMenu matches each menu text exactly, and its Single throws if an item is
            // renamed or duplicated.
            Form3 naming = ninja.OpenFromMenu<Form3>("Preferences", "Name your Ninja");
            naming.ninjaNameTextBox.Text = "Shadow";
            naming.saveButton.PerformClick();
            // Reads a new Settings object instead of Settings.Default, so the check rests on what
            // was saved.
            Assert.Equal("Shadow", new Settings().NinjaName);
            try
            {
                // The wake word is joined to text before it in one word, as "heyNinja" is in the
                // voice tests.
                Assert.Equal("What Can I do for you?", SayUnderTheNewName("yoShadow"));
                ninja.Say("cancel");
                Assert.Equal("Cancelling action", ninja.Spoken());
                ninja.Say("Ninja what time is it");
                // The old name must now get no answer; the 3-second wait keeps this silence check
                // short.
                Assert.Null(ninja.Spoken(3));
            }
            finally
            {
                Settings.Default.NinjaName = "Ninja";
                // Uses the retry helper again, since the listener may still hold "Shadow" right
                // after the reset.
                Assert.Equal("Cancelling action", SayUnderTheNewName("Ninja cancel"));
            }
        }

        /// <summary>Ninja may still be listening under its old name, which misses the first phrase.</summary>
        string SayUnderTheNewName(string utterance)
        {
            // The first wait is only 3 s; a null answer means the phrase fell on the old name, so
            // it is said once more with the full 30 s wait.
            ninja.Say(utterance);
            string answer = ninja.Spoken(3);
            if (answer == null)
            {
                ninja.Say(utterance);
                answer = ninja.Spoken();
            }
            return answer;
        }

        [Fact]
        public void VolumeFromTheMenuIsThePlayersVolume()
        {
            Form4 player = ninja.OpenFromMenu<Form4>("Preferences", "Media Player Settings", "Configure Media Player");
            player.volumeUpDown.Value = 30;
            player.saveButton.PerformClick();
            try
            {
                Assert.Equal(30, new Settings().MediaPlayerVolume);
                // Drops player lines left by earlier tests, so Played below cannot match an old
                // one.
                ninja.ClearPlayed();
                ninja.Say("Ninja");
                Assert.Equal("What Can I do for you?", ninja.Spoken());
                ninja.Say("play me some happy music");
                Assert.Equal("Playing happy music", ninja.Spoken());
                // Played skips player lines until one starts with the song title; the end of that
                // line carries the saved volume.
                Assert.EndsWith("(volume 30)", ninja.Played("Playing Walking on Sunshine"));
            }
            finally
            {
                // Only the in-memory player volume is reset to 50 here; the saved setting is left
                // as set above.
                Program.mediaPlayerVolume = 50;
            }
        }

        [Fact]
        public void MoodFromTheMoodsFormPlaysForThatMood()
        {
            MoodCreator moods = ninja.OpenFromMenu<MoodCreator>("Preferences", "Media Player Settings", "Set Up Moods for Music");
            moods.songListBox.SelectedItem = "Passepied - Claude Debussy ()";
            moods.moodComboBox.SelectedItem = "calm";
            moods.saveButton.PerformClick();
            // The library row is tab-separated with the mood in the last column; Library is the
            // fixture's scratch copy, so the edit stays within this run.
            Assert.Contains("Passepied\tClaude Debussy\tSuite bergamasque\tClassical\tcalm", File.ReadAllLines(ninja.Library));

            ninja.ClearPlayed();
            ninja.Say("Ninja play something calm");
            Assert.Equal("Playing calm music", ninja.Spoken());
            // Played throws if no such line appears within 30 s, so its return value is not
            // needed.
            ninja.Played("Playing Passepied");
        }

        [Fact]
        public void FacebookSettingsFromTheMenuAreSaved()
        {
            ConfigureForm facebook = ninja.OpenFromMenu<ConfigureForm>("Preferences", "Facebook", "Configure");
            // The fixture saved these two values before building Form1, so the form opens showing
            // them.
            Assert.True(facebook.facebookEnabledCheckBox.Checked);
            Assert.Equal(NinjaFixture.FeedUrl, facebook.facebookUrlTextBox.Text);
            facebook.facebookEnabledCheckBox.Checked = false;
            facebook.saveButton.PerformClick();
            try
            {
                Assert.False(new Settings().FacebookEnabled);
                Assert.Equal(NinjaFixture.FeedUrl, new Settings().FacebookUrl);
            }
            finally
            {
                Settings.Default.FacebookEnabled = true;
            }
        }

        /// <summary>
        /// OpenFromMenu returns the last open Form1; being the fixture's own form shows that the
        /// click opened no new window and left Ninja running.
        /// </summary>
        [Fact]
        public void TrainMenuStartsTheControlPanelAndNinjaStaysOpen()
        {
            // Process.Start throws where no control.exe is on PATH; the stand-in's own line goes past the fixture.
            Assert.Same(ninja.Form, ninja.OpenFromMenu<Form1>("Preferences", "Train Ninja to Better Understand You"));
        }
    }
}
