/*
 * Says commands to the shared Form1 through the fixture and checks the spoken replies, player
 * lines and power lines in the order they arrive. The tests cover the forms the wake word can
 * take, telling the time, asking again after a missed phrase, mood and music dialogs, player
 * control, loading programs, power commands that need a spoken yes, and the speaker's completion
 * handler. Spoken always returns the next reply in the queue. So a test that leaves a reply unread
 * passes it on to the next test, which is why these tests read the replies their commands cause
 * before moving on.
 */
using System;
using Speech_Recog_Test;
using Xunit;

namespace Ninja.Tests
{
    [Collection("Ninja")]
    public class VoiceTests
    {
        /// <summary>
        /// A 12-hour time has no leading zero on the hour, two digits of minutes and "A.M." or
        /// "P.M." with no space, for example "The current time is: 3:07P.M.".
        /// </summary>
        const string Clock = @"^The current time is: (1[0-2]|[1-9]):[0-5][0-9][AP]\.M\.$";
        const string Confirm = "Please confirm that you want to do this";
        const string WhatKind = "What type of music do you want me to play? Should I play everything, or a specific genre, artist or album ?";

        readonly NinjaFixture ninja;

        public VoiceTests(NinjaFixture ninja)
        {
            this.ninja = ninja;
        }

        [Fact]
        public void WakeWordThenCommandOrBothInOneBreathTellTheTime()
        {
            // The wake word said alone gets a prompt, and the next phrase is then taken as the
            // command.
            ninja.Say("Ninja");
            Assert.Equal("What Can I do for you?", ninja.Spoken());
            ninja.Say("what time is it");
            Assert.Matches(Clock, ninja.Spoken());

            // The wake word joined to text before it, then a command with a double space and mixed
            // case, still works.
            ninja.Say("heyNinja");
            Assert.Equal("What Can I do for you?", ninja.Spoken());
            ninja.Say("What  is the TIME");
            Assert.Matches(Clock, ninja.Spoken());

            ninja.Say("Ninja what time is it");
            string time = ninja.Spoken();
            Assert.Matches(Clock, time);
            // Shows waits until the window's output also holds the spoken time.
            Assert.True(ninja.Shows(time));
        }

        [Fact]
        public void TimeInTheHourAfterMidnightIsTwelveAM()
        {
            string zone = Environment.GetEnvironmentVariable("TZ");
            // This is the offset that puts local time in the hour after midnight. At 21:xx UTC the
            // offset is (24 - 21) % 24 = 3, the zone is "Etc/GMT-3", and local time is 00:xx. At
            // 05:xx the offset is 19, which is above 14, so it becomes -5, the zone is
            // "Etc/GMT+5", and local time is again 00:xx. The Etc zones reach only 14 hours ahead,
            // so larger offsets wrap to behind.
            int offset = (24 - DateTime.UtcNow.Hour) % 24;
            if (offset > 14)
            {
                offset -= 24;
            }
            // The Etc zones count their sign the POSIX way: Etc/GMT-3 is three hours ahead of UTC.
            Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (offset > 0 ? "-" + offset : "+" + -offset));
            // Drops the cached local zone so the new TZ is read.
            TimeZoneInfo.ClearCachedData();
            try
            {
                ninja.Say("Ninja what time is it");
                Assert.Matches(@"^The current time is: 12:[0-5][0-9]A\.M\.$", ninja.Spoken());
            }
            finally
            {
                // Restores the earlier TZ; if it was unset, the null removes the variable again.
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void MisheardCommandIsAskedForAgain()
        {
            ninja.Say("Ninja");
            Assert.Equal("What Can I do for you?", ninja.Spoken());
            // An incomplete phrase gets the repeat prompt, and the dialog waits for the whole
            // phrase.
            ninja.Say("what time");
            Assert.Equal("Sorry I missed what you said, please repeat what you just said", ninja.Spoken());
            ninja.Say("what time is it");
            Assert.Matches(Clock, ninja.Spoken());
        }

        [Fact]
        public void MoodPhrasePlaysASongOfThatMood()
        {
            ninja.ClearPlayed();
            ninja.Say("Ninja play me some sad music");
            Assert.Equal("Playing sad music", ninja.Spoken());
            // Played skips any other player lines until the mood's song starts.
            ninja.Played("Playing Blue in Green by Miles Davis");
        }

        [Fact]
        public void MoodWithNoSongIsStillNamedAndNinjaKeepsListening()
        {
            ninja.Say("Ninja play me some funny music");
            // The mood is named even with no song for it, and the next command is still heard.
            Assert.Equal("Playing funny music", ninja.Spoken());
            ninja.Say("Ninja what time is it");
            Assert.Matches(Clock, ninja.Spoken());
        }

        [Fact]
        public void PlayMusicAsksForAGenreAnArtistOrAnAlbum()
        {
            ninja.Say("Ninja play music");
            Assert.Equal(WhatKind, ninja.Spoken());
            ninja.Say("genre");
            Assert.Equal("which genre should I play?", ninja.Spoken());
            ninja.Say("classical");
            // Either of two names may be played, so the reply is matched with a pattern.
            Assert.Matches("^Playing (Clair de Lune|Passepied) from the genre Classical$", ninja.Spoken());

            ninja.Say("Ninja play music");
            Assert.Equal(WhatKind, ninja.Spoken());
            ninja.Say("artist");
            Assert.Equal("Which artist do you want to hear?", ninja.Spoken());
            ninja.Say("Rage Against the Machine");
            Assert.Matches("^Playing (Killing in the Name|Bullet in the Head) by the artist Rage Against the Machine$", ninja.Spoken());

            ninja.Say("Ninja play music");
            Assert.Equal(WhatKind, ninja.Spoken());
            ninja.Say("album");
            Assert.Equal("Which album do you want to hear?", ninja.Spoken());
            ninja.Say("Mezzanine");
            Assert.Matches("^Playing (Teardrop|Angel) on the album Mezzanine$", ninja.Spoken());

            ninja.Say("Ninja play music");
            Assert.Equal(WhatKind, ninja.Spoken());
            // "cancel" ends the music dialog from its first question.
            ninja.Say("cancel");
            Assert.Equal("Cancelling action", ninja.Spoken());

            ninja.Say("Ninja play music");
            Assert.Equal(WhatKind, ninja.Spoken());
            ninja.Say("play all");
            // "play all" gets "Everything" with a capital E; the fallback below speaks lower case
            // first.
            Assert.Equal("Playing Everything", ninja.Spoken());
        }

        [Fact]
        public void MissedAnswerIsRetriedFromItsAlternatesThenFallsBackToEverything()
        {
            ninja.Say("Ninja play music");
            Assert.Equal(WhatKind, ninja.Spoken());
            ninja.Say("artist");
            Assert.Equal("Which artist do you want to hear?", ninja.Spoken());
            ninja.Say("Miles");
            Assert.Equal("Sorry I missed what you said, please repeat the artist you want to hear", ninja.Spoken());
            // A part of a name gets the repeat prompt, and the full name is then accepted.
            ninja.Say("Miles Davis");
            Assert.Matches("^Playing .+ by the artist Miles Davis$", ninja.Spoken());

            ninja.Say("Ninja play music");
            Assert.Equal(WhatKind, ninja.Spoken());
            ninja.Say("album");
            Assert.Equal("Which album do you want to hear?", ninja.Spoken());
            ninja.Say("nothing like it");
            Assert.Equal("Sorry I missed what you said, please repeat the album you want to hear", ninja.Spoken());
            // An album that is never understood gives these four replies in this order, ending in
            // playing everything.
            Assert.Equal("Sorry I could not understand what you said", ninja.Spoken());
            Assert.Equal("Playing everything", ninja.Spoken());
            Assert.Equal("Sorry I could not understand you: Playing Everything", ninja.Spoken());
        }

        [Fact]
        public void PauseUnpauseResumeAndNextSongActOnThePlayer()
        {
            ninja.Say("Ninja play me some jazzy music");
            Assert.Equal("Playing jazzy music", ninja.Spoken());
            ninja.Played("Playing So What");

            ninja.Say("Ninja pause");
            // Pause and "stop music" give the same reply and the same paused player line; unpause
            // and resume are checked only on the player.
            Assert.Equal("Stopping Music", ninja.Spoken());
            ninja.Played("Paused So What");
            ninja.Say("Ninja unpause");
            ninja.Played("Playing So What");

            ninja.Say("Ninja stop music");
            Assert.Equal("Stopping Music", ninja.Spoken());
            ninja.Played("Paused So What");
            ninja.Say("Ninja resume music");
            ninja.Played("Playing So What");

            ninja.Say("Ninja next song");
            Assert.Equal("Skipping this song", ninja.Spoken());
            // Ninja speaks "Skipping this song", and the player prints a line for the next song.
            ninja.Played("Next song: So What");
            ninja.Say("Ninja stop playing");
            Assert.Equal("Stopping Music", ninja.Spoken());
        }

        [Fact]
        public void LoadingAProgramThatIsNotInstalledSaysSo()
        {
            ninja.Say("Ninja load word");
            // Two verbs, for two different programs, both end in the same refusal.
            Assert.Equal("Sorry, I could not load this program", ninja.Spoken());
            ninja.Say("Ninja start excel");
            Assert.Equal("Sorry, I could not load this program", ninja.Spoken());
        }

        [Fact]
        public void PowerCommandsWaitForASpokenYes()
        {
            ninja.Say("Ninja turn off my computer");
            Assert.Equal(Confirm, ninja.Spoken());
            // After "no", the next command is answered as usual.
            ninja.Say("no");
            ninja.Say("Ninja what time is it");
            Assert.Matches(Clock, ninja.Spoken());
            // Power(0) checks once, with TryTake's 50 ms wait, that no power line was printed.
            Assert.Null(ninja.Power(0));

            // The user32 stand-in prints past the fixture: Ninja answering after it shows that the lock reached it.
            ninja.Say("Ninja lock computer");
            Assert.Equal(Confirm, ninja.Spoken());
            ninja.Say("yes");
            ninja.Say("Ninja what time is it");
            Assert.Matches(Clock, ninja.Spoken());

            ninja.Say("Ninja restart computer");
            Assert.Equal(Confirm, ninja.Spoken());
            ninja.Say("yes");
            // A spoken yes is followed by one exact power line that names the action and its
            // flags.
            Assert.Equal("Win32Shutdown: restart (Flags 2)", ninja.Power());
            ninja.Say("Ninja turn off my computer");
            Assert.Equal(Confirm, ninja.Spoken());
            ninja.Say("yes");
            Assert.Equal("Win32Shutdown: shut down (Flags 1)", ninja.Power());
            ninja.Say("Ninja what time is it");
            Assert.Matches(Clock, ninja.Spoken());
        }

        [Fact]
        public void SpeakerHoldsOneCompletionHandlerWhateverIsSaid()
        {
            // Said twice so that the speaker has spoken more than once before its handlers are
            // counted.
            ninja.Say("Ninja cancel");
            Assert.Equal("Cancelling action", ninja.Spoken());
            ninja.Say("Ninja cancel");
            Assert.Equal("Cancelling action", ninja.Spoken());
            // Reads the event's private delegate field by reflection, since the event itself can
            // be read only from inside its class.
            Delegate completed = (Delegate)typeof(System.Speech.Synthesis.SpeechSynthesizer)
                .GetField("SpeakCompleted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .GetValue(Program.speaker);
            // Exactly one handler means that speaking again did not add another completion
            // handler.
            Assert.Single(completed.GetInvocationList());
        }
    }
}
