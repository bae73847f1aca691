// Stand-in for System.Speech.Synthesis (Windows only): the voice is the terminal. Each spoken text
// is written to standard output as one line marked "[speech]". Only what Ninja calls is here.
using System;
using System.Threading;

namespace System.Speech.Synthesis
{
    public enum VoiceGender { NotSet, Male, Female, Neutral }

    public class SpeakCompletedEventArgs : EventArgs
    {
    }

    public class SpeechSynthesizer : IDisposable
    {
        public int Rate { get; set; }
        public int Volume { get; set; }

        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        public void SelectVoiceByHints(VoiceGender gender)
        {
        }

        public void Speak(string textToSpeak)
        {
            Console.Out.WriteLine("[speech] " + textToSpeak.Trim().Replace('\n', ' ').Replace("\r", ""));
        }

        /// <summary>Speaks at once, then raises SpeakCompleted on another thread, as the real voice does when it ends.</summary>
        public void SpeakAsync(string textToSpeak)
        {
            Speak(textToSpeak);
            ThreadPool.QueueUserWorkItem(state =>
            {
                EventHandler<SpeakCompletedEventArgs> completed = SpeakCompleted;
                if (completed != null)
                {
                    completed(this, new SpeakCompletedEventArgs());
                }
            });
        }

        /// <summary>Nothing is ever queued: each text is written as soon as it is given.</summary>
        public void SpeakAsyncCancelAll()
        {
        }

        /// <summary>The terminal holds nothing to release.</summary>
        public void Dispose()
        {
        }
    }
}
