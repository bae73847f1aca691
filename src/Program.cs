/*
 * Keeps app-wide state in static fields that the forms read and write, and runs Form1 as the main
 * window.
 */
using System;
using System.Speech.Recognition;
using System.Speech.Synthesis;
using System.Windows.Forms;
using WMPLib;

namespace Speech_Recog_Test
{
    static class Program
    {
        public static string guiMessage;
        public static bool loginState;
        public static bool playMusic;
        /// <summary>
        /// Loaded from the settings when Program is first used; Form4 updates both this field and
        /// the setting.
        /// </summary>
        public static int mediaPlayerVolume = Properties.Settings.Default.MediaPlayerVolume;
        public static RecognizedPhrase[] phraseBook;
        public static SpeechSynthesizer speaker = new SpeechSynthesizer();
        public static WindowsMediaPlayer embeddedPlayer = new WindowsMediaPlayer();
        /// <summary>
        /// Static fields initialize in declaration order, so embeddedPlayer must stay above this
        /// line or it would still be null here.
        /// </summary>
        public static IWMPPlaylist myPlaylist = embeddedPlayer.currentPlaylist;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
