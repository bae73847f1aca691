// Stand-in for System.Speech.Recognition (Windows only): the default audio device is the terminal,
// and each line on standard input is one utterance. A grammar accepts the phrases it spells out.
// Only what Ninja calls is here.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace System.Speech.Recognition
{
    /// <summary>One of its alternatives.</summary>
    public class Choices
    {
        readonly List<GrammarBuilder> alternatives = new List<GrammarBuilder>();

        public Choices()
        {
        }

        public Choices(params string[] phrases)
        {
            Add(phrases);
        }

        public Choices(params GrammarBuilder[] alternateChoices)
        {
            alternatives.AddRange(alternateChoices);
        }

        public void Add(params string[] phrases)
        {
            foreach (string phrase in phrases)
            {
                alternatives.Add(new GrammarBuilder(phrase));
            }
        }

        internal IEnumerable<string> Phrases()
        {
            return alternatives.SelectMany(alternative => alternative.Phrases());
        }
    }

    /// <summary>Its parts one after another, the words joined by a space.</summary>
    public class GrammarBuilder
    {
        readonly List<Choices> parts = new List<Choices>();
        readonly string phrase;

        public GrammarBuilder()
        {
        }

        public GrammarBuilder(Choices alternateChoices)
        {
            Append(alternateChoices);
        }

        internal GrammarBuilder(string phrase)
        {
            this.phrase = phrase;
        }

        public void Append(Choices alternateChoices)
        {
            parts.Add(alternateChoices);
        }

        public void Append(GrammarBuilder builder)
        {
            parts.Add(new Choices(builder));
        }

        internal IEnumerable<string> Phrases()
        {
            if (phrase != null)
            {
                return new[] { phrase };
            }
            IEnumerable<string> phrases = new[] { "" };
            foreach (Choices part in parts)
            {
                phrases = phrases.SelectMany(head => part.Phrases().Select(tail => (head + " " + tail).Trim())).ToList();
            }
            return phrases;
        }
    }

    public class Grammar
    {
        internal readonly GrammarBuilder builder;

        public Grammar(GrammarBuilder builder)
        {
            this.builder = builder;
        }

        public string Name { get; set; }
    }

    public class RecognizedPhrase
    {
        internal RecognizedPhrase(string text, float confidence)
        {
            Text = text;
            Confidence = confidence;
        }

        public string Text { get; private set; }
        public float Confidence { get; private set; }
    }

    public class RecognitionResult : RecognizedPhrase
    {
        internal RecognitionResult(string text, float confidence, IList<RecognizedPhrase> alternates) : base(text, confidence)
        {
            Alternates = new ReadOnlyCollection<RecognizedPhrase>(alternates);
        }

        public ReadOnlyCollection<RecognizedPhrase> Alternates { get; private set; }
    }

    public class SpeechRecognitionRejectedEventArgs : EventArgs
    {
        internal SpeechRecognitionRejectedEventArgs(RecognitionResult result)
        {
            Result = result;
        }

        public RecognitionResult Result { get; private set; }
    }

    public class SpeechRecognizedEventArgs : EventArgs
    {
        /// <summary>
        /// Result is never set in this stub, so it stays null, unlike the real event arguments,
        /// which carry the recognized result.
        /// </summary>
        public RecognitionResult Result { get; private set; }
    }

    public class SpeechRecognitionEngine : IDisposable
    {
        static BlockingCollection<string> terminal;

        readonly List<Grammar> grammars = new List<Grammar>();
        BlockingCollection<string> input;

        /// <summary>
        /// The culture is ignored in this stub; the real engine picks an installed recognizer for
        /// it and throws when there is none.
        /// </summary>
        public SpeechRecognitionEngine(CultureInfo culture)
        {
        }

        /// <summary>How long Recognize waits for a line; zero waits without limit.</summary>
        public TimeSpan InitialSilenceTimeout { get; set; }

        public event EventHandler<SpeechRecognitionRejectedEventArgs> SpeechRecognitionRejected;

        public void LoadGrammar(Grammar grammar)
        {
            grammars.Add(grammar);
        }

        public void UnloadAllGrammars()
        {
            grammars.Clear();
        }

        /// <summary>Lines are read from standard input by one thread, started on first use, that ends with the input.</summary>
        public void SetInputToDefaultAudioDevice()
        {
            lock (typeof(SpeechRecognitionEngine))
            {
                if (terminal == null)
                {
                    BlockingCollection<string> lines = terminal = new BlockingCollection<string>();
                    new Thread(() =>
                    {
                        string line;
                        while ((line = Console.In.ReadLine()) != null)
                        {
                            lines.Add(line);
                        }
                    }) { IsBackground = true }.Start();
                }
                input = terminal;
            }
        }

        /// <summary>
        /// Returns the phrase that the line says, as the grammar spells it. A line that says none raises
        /// SpeechRecognitionRejected, with the phrases that share a word with it as alternates, and gives null;
        /// so do an empty line and silence, without the event.
        /// </summary>
        public RecognitionResult Recognize()
        {
            string line;
            TimeSpan wait = InitialSilenceTimeout > TimeSpan.Zero ? InitialSilenceTimeout : Timeout.InfiniteTimeSpan;
            if (!input.TryTake(out line, wait))
            {
                return null;
            }
            string[] heard = Words(line);
            if (heard.Length == 0)
            {
                return null;
            }
            List<string> phrases = grammars.SelectMany(grammar => grammar.builder.Phrases()).Distinct().ToList();
            foreach (string phrase in phrases)
            {
                if (Words(phrase).SequenceEqual(heard, StringComparer.OrdinalIgnoreCase))
                {
                    // A match always gets confidence 1 here, while the real engine scores each
                    // result from the audio.
                    return new RecognitionResult(phrase, 1, new List<RecognizedPhrase>());
                }
            }
            List<RecognizedPhrase> alternates = new List<RecognizedPhrase>();
            foreach (string phrase in phrases)
            {
                string[] words = Words(phrase);
                int shared = words.Count(word => heard.Contains(word, StringComparer.OrdinalIgnoreCase));
                if (shared > 0)
                {
                    // Confidence is the share of the phrase's words that were heard: for the
                    // phrase "play some music" and the line "play music", 2 of 3 words give about
                    // 0.67, not a score from audio as in the real engine.
                    alternates.Add(new RecognizedPhrase(phrase, (float)shared / words.Length));
                }
            }
            EventHandler<SpeechRecognitionRejectedEventArgs> rejected = SpeechRecognitionRejected;
            if (rejected != null)
            {
                rejected(this, new SpeechRecognitionRejectedEventArgs(new RecognitionResult(line, 0, alternates)));
            }
            return null;
        }

        /// <summary>
        /// Dispose does nothing in this stub, whereas the real engine releases its audio input and
        /// recognizer.
        /// </summary>
        public void Dispose()
        {
        }

        static string[] Words(string text)
        {
            return text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
