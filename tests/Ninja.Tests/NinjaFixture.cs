using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Speech_Recog_Test;
using Speech_Recog_Test.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ninja.Tests
{
    /// <summary>
    /// One Ninja for the whole run, started as Program starts it: Form1 signs in at the stub server (the README
    /// test command runs it and sets http_proxy) and listens. Utterances go in on standard input; what the
    /// speech and player stand-ins print comes back from standard output.
    /// </summary>
    public class NinjaFixture : IDisposable
    {
        public const string FeedUrl = "http://www.facebook.com/feeds/notifications.php?format=rss20";
        public static readonly string StubServer = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/server"));

        readonly BlockingCollection<string> typed = new BlockingCollection<string>();
        readonly BlockingCollection<string> spoken = new BlockingCollection<string>();
        readonly BlockingCollection<string> played = new BlockingCollection<string>();
        readonly BlockingCollection<string> power = new BlockingCollection<string>();

        readonly string scratch;

        public NinjaFixture()
        {
            scratch = Path.Combine(Path.GetTempPath(), "ninja-tests-" + Guid.NewGuid());
            Directory.CreateDirectory(scratch);
            // Settings are saved under XDG_DATA_HOME, and the media library is a copy that the moods form may change.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", scratch);
            Library = Path.Combine(scratch, "library.tsv");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "library.tsv"), Library);
            Environment.SetEnvironmentVariable("NINJA_MEDIA_LIBRARY", Library);
            Console.SetIn(new Terminal(typed));
            Console.SetOut(new Screen(this));

            SignInAs("ninja", "shadow");
            Settings.Default.WeatherCity = "London";
            Settings.Default.FacebookEnabled = true;
            Settings.Default.FacebookUrl = FeedUrl;
            Form = new Form1();
            Form.Show();
        }

        public Form1 Form { get; private set; }
        public string Library { get; private set; }

        public static void SignInAs(string username, string password)
        {
            Settings.Default.Username = username;
            Settings.Default.Password = password;
        }

        public void Say(string utterance)
        {
            typed.Add(utterance);
        }

        /// <summary>Clicks through Form1's menu, as a user does, and returns the form that opened.</summary>
        public T OpenFromMenu<T>(params string[] path) where T : Form
        {
            ToolStripItemCollection items = Form.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().Single(candidate => candidate.Text == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>The next text spoken within that many seconds, else null.</summary>
        public string Spoken(int seconds = 30)
        {
            return Next(spoken, seconds);
        }

        /// <summary>The next line of the System.Management stand-in within that many seconds, else null.</summary>
        public string Power(int seconds = 30)
        {
            return Next(power, seconds);
        }

        /// <summary>Whether Form1's output window shows the text within 30 s.</summary>
        public bool Shows(string text)
        {
            return Until(30, () => Form.testoutput.Text.Contains(text));
        }

        static string Next(BlockingCollection<string> lines, int seconds)
        {
            string text = null;
            Until(seconds, () => lines.TryTake(out text, 50));
            return text;
        }

        /// <summary>
        /// Waits up to that many seconds for done to hold, handling the window's messages meanwhile, as
        /// Application.Run does: Ninja's threads write to the window through Invoke, which waits for them.
        /// </summary>
        static bool Until(int seconds, Func<bool> done)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            bool held;
            while (!(held = done()) && DateTime.UtcNow < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return held;
        }

        /// <summary>Waits up to 30 s for the player to print a line that starts so, and returns it.</summary>
        public string Played(string start)
        {
            string line;
            while ((line = Next(played, 30)) != null)
            {
                if (line.StartsWith(start))
                {
                    return line;
                }
            }
            throw new Xunit.Sdk.XunitException("the player never printed " + start);
        }

        /// <summary>Forgets what the player printed so far.</summary>
        public void ClearPlayed()
        {
            string line;
            while (played.TryTake(out line))
            {
            }
        }

        public void Dispose()
        {
            Form.Dispose();
            Directory.Delete(scratch, true);
        }

        class Terminal : TextReader
        {
            readonly BlockingCollection<string> lines;

            public Terminal(BlockingCollection<string> lines)
            {
                this.lines = lines;
            }

            public override string ReadLine()
            {
                return lines.Take();
            }
        }

        class Screen : TextWriter
        {
            readonly NinjaFixture fixture;
            readonly StringBuilder line = new StringBuilder();

            public Screen(NinjaFixture fixture)
            {
                this.fixture = fixture;
            }

            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }

            public override void Write(char value)
            {
                if (value != '\n')
                {
                    line.Append(value);
                    return;
                }
                string text = line.ToString();
                line.Clear();
                if (text.StartsWith("[speech] "))
                {
                    fixture.spoken.Add(text.Substring("[speech] ".Length));
                }
                else if (text.StartsWith("[player] "))
                {
                    fixture.played.Add(text.Substring("[player] ".Length));
                }
                else if (text.StartsWith("[power] "))
                {
                    fixture.power.Add(text.Substring("[power] ".Length));
                }
            }
        }
    }

    [CollectionDefinition("Ninja")]
    public class NinjaCollection : ICollectionFixture<NinjaFixture>
    {
    }
}
