/*
 * Runs a spoken assistant: it listens on the default microphone through System.Speech grammars,
 * sends each recognised phrase to keyword handlers, and answers aloud through a shared
 * synthesizer. The handlers drive the embedded Windows Media Player, open sites and programs,
 * lock, sleep, hibernate, restart or shut down the machine, and speak the time or the weather. All
 * state lives in static fields on Program: the player, the current playlist, the playMusic flag,
 * the synthesizer, the GUI message and the phrase book of rejected alternates. To start music,
 * createPlaylist must fill Program.myPlaylist before PlayPlaylist plays it. When a recognition is
 * rejected, its alternates become a second, narrower grammar for one more try.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Speech.Recognition;
using System.Speech.Synthesis;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Diagnostics;
using MessageBox = System.Windows.Forms.MessageBox;
using Application = System.Windows.Forms.Application;
using WMPLib;
using Speech_Recog_Test;

namespace Speech_Recog_Test
{
    /// <summary>
    /// Declares no instance fields, so instances are interchangeable. The static helpers create
    /// throwaway instances just to call say, and every instance reads and writes the same Program
    /// state.
    /// </summary>
    public class speechRecogClass
    {
        
        /// <summary>
        /// Win32 import that locks the interactive session at once; handleShutdown calls it for any
        /// request containing "lock".
        /// </summary>
        [DllImport("user32.dll")]
        public static extern void LockWorkStation();

        /// <summary>
        /// Never returns. Each pass sleeps 600000 ms (ten minutes) before it fetches, so the first
        /// message is spoken ten minutes after the call, and the calling thread is held for good.
        /// </summary>
        public void getAd()
        {
            while (true)
            {
                Thread.Sleep(600000);
                // Any failure inside, such as a network error, an error status thrown by
                // GetResponse, or a speech error, is swallowed by the empty catch, and the loop
                // goes on to the next ten-minute wait.
                try
                {

                    // One Read may return only part of the body, so the builder collects every
                    // chunk until the stream ends.
                    StringBuilder sb = new StringBuilder();
                    byte[] byteArray = new byte[8192];
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://www.assistant-messages.example/getad.php");
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                    Stream resStream = response.GetResponseStream();

                    string tmpString = null;

                    int count = 0;

                    do
                    {
                        // Read returns 0 only at the end of the stream, which ends the do-while.
                        // Each chunk is decoded on its own; ASCII maps one byte to one character,
                        // so a chunk boundary cannot split a character.
                        count = resStream.Read(byteArray, 0, byteArray.Length);
                        if (count != 0)
                        {
                            tmpString = Encoding.ASCII.GetString(byteArray, 0, count);
                            sb.Append(tmpString);
                        }
                    } while (count > 0);

                    string result = sb.ToString();
                    // The response is closed before the text is spoken, so the connection is not
                    // held through speech or the next ten-minute sleep.
                    response.Close();

                    // The whole body is spoken as it is. say also pauses the music and copies the
                    // text to the main window.
                    say(result);
                    
                    
                }
                catch { }

            }

        }

        /// <summary>
        /// Never returns: it is the assistant's main listening loop and keeps the calling thread
        /// for good.
        /// </summary>
        public void listenLoop()
        {
            
            // Applies the shared volume once before the first listen; later handlers reapply it
            // after they pause or resume.
            Program.embeddedPlayer.settings.volume = Program.mediaPlayerVolume;
            while (true)
            {
                // Each pass builds a fresh engine with the name grammar and waits for one phrase.
                // The 0 becomes InitialSilenceTimeout through TimeSpan.FromSeconds. A null result
                // means nothing was recognised, even after any disambiguation attempt.
                RecognitionResult sayThis = loadGrammar("AINameGrammar", 0);
                if (sayThis != null)
                { 
                    
                    // The full text goes on, including an action that follows the name, such as
                    // the name followed by "next song"; handleAIAdress decides whether it is a
                    // bare call or a command.
                    handleAIAdress(sayThis.Text); 
                }
                
                
            }
            
        }

        /// <summary>
        /// Returns true only when the whole phrase equals a greeting glued to the name or to
        /// "computer" with no space, or equals the name alone. With a name such as Rex, the 7 leads
        /// times 2 specials give 14 candidates, such as "heyRex", "yocomputer" and "RexRex".
        /// "heyRex next song" matches none of them, so it returns false. The == comparison is exact
        /// and case-sensitive.
        /// </summary>
        public bool isAddressAi(string sayString)
        {
            
            //create string arrays of the different wake up strings
            string[] leadString = { "hey", "hello", "sup", "greetings", "yo", "ninja", Properties.Settings.Default.NinjaName };
            // "computer" combinations are accepted here, but CreateAINameGrammar only offers
            // greetings joined to the name, so those forms cannot come from the name grammar.
            string[] specials = { Properties.Settings.Default.NinjaName, "computer" };
            foreach (string leadIn in leadString)
            {
                foreach (string special in specials)
                {
                    string test = leadIn + special;
                    // The concatenation has no separator, matching how CreateAINameGrammar builds
                    // its phrases.
                    if (sayString == test)
                    {
                        return true;
                    }
                }
            }
                //also it could be just calling its name, still fine so check that too
            if (sayString == Speech_Recog_Test.Properties.Settings.Default.NinjaName)
                {
                        return true; //call the second phase of VUI
                };
            
            // Any longer phrase, including a name followed by a command, falls through to here.
            return false;
            
        }

        /// <summary>
        /// Routes a command by keyword. The order of the checks matters because they use Contains:
        /// "stop"/"pause" is tested first, so "stop playing music" pauses instead of falling
        /// through to the media branch; "unpause" is left to the resume branch. Anything unmatched
        /// is treated as a music request.
        /// </summary>
        public void handleVoiceInput(string sayString)
        {
            // Null or empty input skips all routing but still reaches the resume step at the end
            // of the method.
            if (sayString != null)
            {
                if (sayString != "")
                {
                    ////////////////
                    ///Stop Music///
                    ////////////////
                    if ((sayString.Contains("stop")) || (sayString.Contains("pause") && !sayString.Contains("unpause")))
                    {
                        
                        Program.playMusic = false;
                        Program.embeddedPlayer.controls.pause();
                        say("Stopping Music");
                    }
                    else if (sayString.Contains("resume music") || sayString.Contains("unpause"))
                    {
                        
                        Program.playMusic = true;
                    }
                    //////////////
                    ///Shutdown///
                    //////////////
                    else if (sayString.Contains("lock") || sayString.Contains("sleep") || sayString.Contains("hibernate") || sayString.Contains("restart")
                        || sayString.Contains("reboot") || sayString.Contains("shutdown") || sayString.Contains("turn off"))
                    {
                        // Every power action needs a spoken yes first. Silence, an unmatched reply
                        // or "no" makes confirm return false, and nothing happens. This branch
                        // comes before the load/start branch because "restart" contains "start";
                        // otherwise "restart computer" would reach handleLoads.
                        if (confirm() == true)
                        {
                            handleShutdown(sayString);
                        }

                    }
                    /////////////////////
                    ///Skip to Next song/
                    ///Play Following song
                    ///Skip this song/Skip song
                    /////////////////////
                    else if (sayString.Contains("next song") || sayString.Contains("play next song") || sayString.Contains("skip this song")
                        || sayString.Contains("skip song"))
                    {
                        // The flag is set before playback so that the speech-completed handler and
                        // the resume step at the end both keep the music going.
                        Program.playMusic = true;
                        say("Skipping this song\n");
                        Program.embeddedPlayer.controls.next();
                        // PlayPlaylist reapplies Program.myPlaylist as the current playlist, turns
                        // shuffle on and starts playback. The previous createPlaylist call decides
                        // what that list holds.
                        this.PlayPlaylist(); //Start playing the media
                        
                    }
                    /////////////////
                    ///Load Program///
                    /////////////////
                    else if (sayString.Contains("load") || sayString.Contains("start"))
                    {
                        // "load" and "start" are checked before the site keyword, so a phrase that
                        // names a site together with load reaches here, and handleLoads opens the
                        // site itself.
                        handleLoads(sayString);

                    }

                    ////////////////////////
                    ///Check Facebook///////
                    ////////////////////////
                    else if (sayString.Contains("facebook"))
                    {
                        // Only phrases without load or start arrive here, such as the "check ..."
                        // forms in the action grammar.
                        handleFacebook(sayString);
                    }

                    /////////////
                    ///Weather///
                    /////////////
                    else if (sayString.Contains("weather") || sayString.Contains("what's it like outside") || sayString.Contains("forecast"))
                    {
                        // "tell me about tomorrows weather" lands here through "weather", and
                        // handleWeather then finds "tomorrow" in it.
                        handleWeather(sayString);
                    }

                    //////////
                    ///Time///
                    //////////
                    else if (sayString.Contains("time"))
                    {
                        // Reached by "what is the time" and "what time is it". The weather phrases
                        // never contain "time", so their earlier branch cannot take these.
                        handleTime(sayString);
                    }
                    /////////
                    ///Pause/Cancel/////
                    /////////
                    else if (sayString.Contains("cancel"))
                    {
                        // playMusic is left unchanged, so if music was playing, the resume step
                        // below restarts it after the cancel.
                        say("Cancelling action");
                    }
                    /////MEDIA/////
                    /////MEDIA/////
                    /////MEDIA/////
                    else
                    {

                        // Everything else lands here, including "play music" and every mood phrase
                        // from getMoodCommandString, since none of them holds an earlier keyword.
                        handlePlayMusic(sayString);
                    }
                }
            }
            // Runs after every input, whether it was routed or skipped. The stop branch cleared
            // the flag, so only a stop leaves the music paused.
            if (Program.playMusic == true)
            {
                //resume the music
                quickResumeMediaPlayer();
                Program.embeddedPlayer.settings.volume = Program.mediaPlayerVolume;
            }
        }

        /// <summary>
        /// Separates a bare call, which gets a spoken prompt and a second listen, from a phrase
        /// that already carries a command, which is routed at once.
        /// </summary>
        public void handleAIAdress(string sayString)
        {
            if (isAddressAi(sayString))
            {
                // Music is paused before the prompt. Because say also pauses it and
                // MySpeakCompleted plays it again when playMusic is true, music may resume once
                // the prompt ends.
                quickPauseMediaPlayer();
                say("What Can I do for you?");
                // Listens for one command with a 4-second initial silence window. If nothing is
                // recognised, the method ends without routing anything.
                RecognitionResult sayThis = loadGrammar("actionGrammar",4);
                if (sayThis != null)
                {
                    handleVoiceInput(sayThis.Text);
                }

            }
            else
            {
                // A name followed by a command fails the equality test and comes here whole.
                // Contains-based routing finds the command inside it.
                handleVoiceInput(sayString);
            }

        }

        /// <summary>
        /// The first keyword in this order wins: hibernate, lock, sleep, restart or reboot,
        /// shutdown or turn off. "lock my computer" locks, and "put computer to sleep" suspends.
        /// Callers reach it only after confirm returned true.
        /// </summary>
        public void handleShutdown(string sayString)
        {
            if (sayString.Contains("hibernate"))
            {
                // The arguments are the state, force = true and disableWakeEvent = true:
                // applications are not asked first, and wake events stay off while suspended.
                Application.SetSuspendState(PowerState.Hibernate, true, true);

            }
            else if (sayString.Contains("lock"))
            {
                // Returns at once; the session locks while the program keeps running behind the
                // lock screen.
                LockWorkStation();

            }
            else if (sayString.Contains("sleep"))
            {

                // Same forced suspend as hibernate, but to sleep, so memory stays powered.
                Application.SetSuspendState(PowerState.Suspend, true, true);

            }
            
            else if (sayString.Contains("restart") || sayString.Contains("reboot"))
            {
                    // Uses WMI instead of a process: it loads the Win32_OperatingSystem class,
                    // enables privileges on its scope, then invokes Win32Shutdown.
                    ManagementBaseObject mboShutdown = null;
                    ManagementClass mcWin32 = new ManagementClass("Win32_OperatingSystem");
                    mcWin32.Get();

                    // You can't shutdown without security privileges
                    mcWin32.Scope.Options.EnablePrivileges = true;
                    // The parameter object is filled once and passed to each instance below.
                    ManagementBaseObject mboShutdownParams = mcWin32.GetMethodParameters("Win32Shutdown");

                    // Flag 1 means we want to shut down the system. Use "2" to reboot.
                    mboShutdownParams["Flags"] = "2";
                    mboShutdownParams["Reserved"] = "0";
                    // Win32Shutdown is invoked on every instance GetInstances returns, with the
                    // reboot flag set above.
                    foreach (ManagementObject manObj in mcWin32.GetInstances())
                    {
                        mboShutdown = manObj.InvokeMethod("Win32Shutdown", mboShutdownParams, null);
                    }

            }

            else if (sayString.Contains("shutdown") || sayString.Contains("turn off"))
            {


                    // Same WMI sequence as the restart branch. Only the Flags value differs: 1
                    // instead of 2.
                    ManagementBaseObject mboShutdown = null;
                    ManagementClass mcWin32 = new ManagementClass("Win32_OperatingSystem");
                    mcWin32.Get();

                    // You can't shutdown without security privileges
                    mcWin32.Scope.Options.EnablePrivileges = true;
                    ManagementBaseObject mboShutdownParams = mcWin32.GetMethodParameters("Win32Shutdown");

                    // Flag 1 means we want to shut down the system. Use "2" to reboot.
                    mboShutdownParams["Flags"] = "1";
                    mboShutdownParams["Reserved"] = "0";
                    foreach (ManagementObject manObj in mcWin32.GetInstances())
                    {
                        mboShutdown = manObj.InvokeMethod("Win32Shutdown", mboShutdownParams, null);
                    }



            }
        }


        /// <summary>
        /// Site keywords are tested first, then the office program names. A phrase matching none of
        /// them does nothing and says nothing.
        /// </summary>
        public void handleLoads(string sayString)
        {
            if (sayString.Contains("facebook"))
            {
                // Starting a URL hands it to the shell, which opens it in the default browser.
                // These branches have no try, so a failure propagates to the caller.
                Process.Start("http://www.facebook.com");
            }

            else if (sayString.Contains("youtube"))
            {
                Process.Start("http://www.youtube.com");
            }
            else if (sayString.Contains("twitter"))
            {
                Process.Start("http://www.twitter.com");
            }

            else
            {

                // Each program is started by its bare executable file name and left for the system
                // to locate. If the start fails, the exception is caught and an apology is spoken.
                if (sayString.Contains("word"))
                {
                    ProcessStartInfo oInfo = new ProcessStartInfo();
                    oInfo.FileName = "WINWORD.EXE";
                    try
                    {
                        Process.Start(oInfo);
                    }
                    catch
                    {
                        say("Sorry, I could not load this program\n");
                    }
                }
                else if (sayString.Contains("excel"))
                {
                    ProcessStartInfo oInfo = new ProcessStartInfo();
                    oInfo.FileName = "EXCEL.EXE";
                    try
                    {
                        Process.Start(oInfo);
                    }
                    catch
                    {
                        say("Sorry, I could not load this program\n");
                    }
                }
                else if (sayString.Contains("outlook"))
                {
                    ProcessStartInfo oInfo = new ProcessStartInfo();
                    oInfo.FileName = "OUTLOOK.EXE";
                    try
                    {
                        Process.Start(oInfo);
                    }
                    catch
                    {
                        say("Sorry, I could not load this program\n");
                    }
                }
                else if (sayString.Contains("powerpoint"))
                {
                    ProcessStartInfo oInfo = new ProcessStartInfo();
                    oInfo.FileName = "POWERPNT.EXE";
                    try
                    {
                        Process.Start(oInfo);
                    }
                    catch
                    {
                        say("Sorry, I could not load this program\n");
                    }
                }
            }
        }

        public void handleWeather(string sayString)
        {
            // The city comes from saved settings. Whatever string the reader returns is spoken
            // unchanged.
            WeatherReader weather = new WeatherReader();
            try
            {
                //test if tomorrow
                if (sayString.Contains("tomorrow"))
                {
                    // "tomorrow" anywhere in the phrase selects the next-day report; every other
                    // phrase gets the current one.
                    say(weather.getWeatherTomorrow(Properties.Settings.Default.WeatherCity));
                }
                
                else
                {


                    say(weather.getWeather(Properties.Settings.Default.WeatherCity));
                }
            }
            catch // no city is set, or the weather service doesn't know it
            {
                say("Sorry, I could not get the weather\n");
            }
        }

        /// <summary>
        /// Builds a 12-hour clock. For example 13:05 becomes "1:05P.M." and 12:40 becomes
        /// "12:40P.M."; hour 0 becomes 12, so 00:15 is spoken as "12:15A.M.". Minutes below 10 get a
        /// leading zero.
        /// </summary>
        public void handleTime(string sayString)
        {
            // The clock is read once, so the hour and the minutes come from the same instant.
            DateTime d = DateTime.Now;
            string AMOrPM = "";
            // TimeOfDay.Hours runs from 0 to 23, and the branches below fold it into 1 to 12.
            int hours = d.TimeOfDay.Hours;
            if (d.TimeOfDay.Hours >= 12)
            {
                AMOrPM = "P.M.";
                hours = hours - 12;
                if (hours == 0)
                {
                    hours = 12;
                }
                
            }
            else
            {
                AMOrPM = "A.M.";
                if (hours == 0)
                {
                    hours = 12;
                }
            }
            // Minutes are spoken as numbers, so values 0 to 9 need the explicit ":0". For example,
            // 7 minutes becomes ":07".
            if (d.TimeOfDay.Minutes < 10)
            {
                say("The current time is: " + hours + ":0" + d.TimeOfDay.Minutes + AMOrPM);
            }
            else
            {
                say("The current time is: " + hours + ":" + d.TimeOfDay.Minutes + AMOrPM);
            }
        }

        public void handleFacebook(string sayString)
        {
            // Both branches open the same page, so the exact wording changes nothing.
            if (sayString.Equals("check facebook") || sayString.Equals("check my facebook") || sayString.Equals("do i have facebook notifications"))
            {
                
                Process.Start("http://www.facebook.com");
                
            }
            else
            {
                Process.Start("http://www.facebook.com");
            }
        }
        

        /// <summary>
        /// Builds a list of every audio item whose mood tag contains the given word. The result may
        /// be empty when no item carries a matching tag.
        /// </summary>
        public IWMPPlaylist makeMoodPlaylist(string mood)
        {
            // This query supplies the items to scan.
            IWMPPlaylist playList = Program.embeddedPlayer.mediaCollection.getByAttribute("MediaType", "Audio");
            // A second result of the same query serves as the container. It is emptied below and
            // then refilled with only the matching items.
            IWMPPlaylist newPlayList = Program.embeddedPlayer.mediaCollection.getByAttribute("MediaType", "Audio");
            if (newPlayList.count > 0)
            {
                newPlayList.clear();
            }
            for (int i = 0; i < playList.count; i++)
            {
                
                // getItemInfo returns the tag text, and Contains is an ordinal, case-sensitive
                // substring test. A tag "mellow; sad" matches "sad", a tag "Sad" does not, and
                // "fun" also matches a tag holding "funny".
                if (playList[i].getItemInfo("WM/Mood").Contains(mood))
                {
                    newPlayList.appendItem(playList[i]);
                }
            }
            return newPlayList;
        }
        /// <summary>
        /// One retry after 500 ms; if the second attempt throws too, the exception reaches the
        /// caller.
        /// </summary>
        public void quickPauseMediaPlayer()
        {
            try
            {
                Program.embeddedPlayer.controls.pause();
                // The shared volume is reapplied so that a pause never leaves the player at a
                // different level.
                Program.embeddedPlayer.settings.volume = Program.mediaPlayerVolume;
                
            }
            catch
            {
                Thread.Sleep(500);
                Program.embeddedPlayer.controls.pause();
                Program.embeddedPlayer.settings.volume = Program.mediaPlayerVolume;
                
            }
        }

        public void quickResumeMediaPlayer()
        {

            // The volume drops to 0 before the try, so it is restored to the shared level only
            // when the try or its retry gets that far.
            Program.embeddedPlayer.settings.volume = 0;
            try
            {
                Program.embeddedPlayer.settings.volume = Program.mediaPlayerVolume;
                Program.embeddedPlayer.controls.play();
            }
            catch
            {
                // Same single retry as the pause: it waits 500 ms, and a second failure
                // propagates.
                Thread.Sleep(500);
                Program.embeddedPlayer.settings.volume = Program.mediaPlayerVolume;
                Program.embeddedPlayer.controls.play();
                
            }
        }

        /// <summary>
        /// Returns the first mood word found in the phrase, in this fixed order, or "" when none
        /// appears. "funny" is tested before "fun", so "play funny music" yields "funny", and "fun"
        /// is returned only when no other word matched. handlePlayMusic treats "" as having no
        /// mood.
        /// </summary>
        private string containsMood(string mood)
        {
            if (mood.Contains("mellow"))
            {
                return "mellow";
            }
            else if (mood.Contains("sad"))
            {
                return "sad";
            }
            else if (mood.Contains("relaxing"))
            {
                return "relaxing";
            }
            else if (mood.Contains("sexy"))
            {
                return "sexy";
            }
            else if (mood.Contains("upbeat"))
            {
                return "upbeat";
            }
            else if (mood.Contains("romantic"))
            {
                return "romantic";
            }
            else if (mood.Contains("happy"))
            {
                return "happy";
            }
            else if (mood.Contains("dark"))
            {
                return "dark";
            }
            else if (mood.Contains("cool"))
            {
                return "cool";
            }
            else if (mood.Contains("melancholy"))
            {
                return "melancholy";
            }
            else if (mood.Contains("funny"))
            {
                return "funny";
            }
            else if (mood.Contains("angry"))
            {
                return "angry";
            }
            else if (mood.Contains("political"))
            {
                return "political";
            }
            else if (mood.Contains("aggressive"))
            {
                return "aggressive";
            }
            else if (mood.Contains("powerful"))
            {
                return "powerful";
            }
            else if (mood.Contains("emotional"))
            {
                return "emotional";
            }
            else if (mood.Contains("soft"))
            {
                return "soft";
            }
            else if (mood.Contains("energetic"))
            {
                return "energetic";
            }
            else if (mood.Contains("calm"))
            {
                return "calm";
            }
            else if (mood.Contains("depressing"))
            {
                return "depressing";
            }
            else if (mood.Contains("comedic"))
            {
                return "comedic";
            }
            else if (mood.Contains("sinister"))
            {
                return "sinister";
            }
            else if (mood.Contains("creepy"))
            {
                return "creepy";
            }
            else if (mood.Contains("groovy"))
            {
                return "groovy";
            }
            else if (mood.Contains("jazzy"))
            {
                return "jazzy";
            }
            else if (mood.Contains("inspirational"))
            {
                return "inspirational";
            }
            else if (mood.Contains("chill"))
            {
                return "chill";
            }
            else if (mood.Contains("fun"))
            {
                return "fun";
            }
            else
            {
                // An empty string is the no-mood signal; handlePlayMusic compares against it.
                return "";
            }
        }

        /// <summary>
        /// A phrase with a mood word plays that mood at once. Otherwise it asks what to play,
        /// listens again, and may ask a third question for a genre, artist or album. Every path
        /// that plays builds Program.myPlaylist before it calls PlayPlaylist.
        /// </summary>
        public void handlePlayMusic(string sayString)
        {
            //contains a mood, play songs by mood now
            if (containsMood(sayString) != "")
            {
                // containsMood is called again for the same input and gives the same word each
                // time.
                say("Playing " + containsMood(sayString) + " music\n");
                // Must come before PlayPlaylist, which plays whatever Program.myPlaylist holds.
                createPlaylist("mood", containsMood(sayString));
                PlayPlaylist(); //Start playing the media
            }
            else
            {

                say("What type of music do you want me to play? Should I play everything, or a specific genre, artist or album ?");

                // The answer must be one of the media type grammar's phrases, or a disambiguated
                // alternate. Null ends the method without playing.
                RecognitionResult typeSomething = loadGrammar("mediaTypeGrammar", 0);
                if (typeSomething != null)
                {


                    //Play music
                    Program.playMusic = true;

                    // playMusic was set true just above for every answer, cancel included, so
                    // after a cancel the resume step in handleVoiceInput still restarts any paused
                    // music.
                    if (typeSomething.Text.Contains("everything"))
                    {
                        say("Playing Everything");

                        
                        this.createPlaylist("everything", "everything");
                        this.PlayPlaylist(); //Start playing the media
                        // "Playing Everything" is spoken twice. say cancels queued speech first,
                        // so the second call cuts off the first if it is still speaking.
                        say("Playing Everything");
                    }

                    else if (typeSomething.Text.Contains("cancel"))
                    {
                        say("Cancelling action");
                    }
                    else
                    {
                        if (typeSomething.Text.Contains("cancel"))
                        {
                            say("Cancelling action");
                        }
                        else
                        {

                            // "genre", "artist" and "album" are distinct words, so at most one of
                            // these branches applies.
                            if (typeSomething.Text.Contains("genre"))
                            {
                                say("which genre should I play?");
                                // The genre grammar's choices come from the library's own genre
                                // list, so a recognised text matches a stored value exactly.
                                RecognitionResult typeGenre = loadGrammar("genreGrammar", 0);
                                // Null means no genre was understood even after the retry with
                                // alternates; the method falls back to the whole library.
                                if (typeGenre == null)
                                {
                                    this.createPlaylist("everything", "everything");
                                    this.PlayPlaylist(); //Start playing the media
                                    
                                    say("Sorry I could not understand you: Playing Everything");
                                }
                                else
                                {
                                    if (typeGenre.Text.Contains("cancel"))
                                    {
                                        say("Cancelling action");
                                    }
                                    else
                                    {
                                        // The recognised text goes unchanged to getByGenre.
                                        this.createPlaylist("genre", typeGenre.Text);
                                        string songPlayed = this.PlayPlaylist(); //Start playing the media
                                        // PlayPlaylist returns "" when nothing is current, so an
                                        // empty result reads "Playing  from the genre X".
                                        say("Playing " + songPlayed + " from the genre " + typeGenre.Text);
                                        
                                    }
                                }
                            }
                            else if (typeSomething.Text.Contains("artist"))
                            {
                                say("Which artist do you want to hear?");
                                // The choices are the library's artist names plus "cancel".
                                RecognitionResult artist = loadGrammar("artistGrammar", 0);
                                if (artist == null)
                                {
                                    this.createPlaylist("everything", "everything");
                                    this.PlayPlaylist(); //Start playing the media
                                    say("Sorry I could not understand you: Playing Everything");
                                }
                                else
                                {
                                    if (artist.Text.Contains("cancel"))
                                    {
                                        say("Cancelling action");
                                    }
                                    else
                                    {
                                        // Artists are matched with getByAttribute on "Artist"
                                        // rather than a dedicated query.
                                        this.createPlaylist("artist", artist.Text);
                                        string songPlayed = this.PlayPlaylist(); //Start playing the media
                                        say("Playing " + songPlayed + " by the artist " + artist.Text);
                                    }

                                }
                            }
                            else if (typeSomething.Text.Contains("album"))
                            {
                                say("Which album do you want to hear?");
                                // The choices are the library's album names plus "cancel".
                                RecognitionResult album = loadGrammar("albumGrammar", 0);
                                if (album == null)
                                {
                                    // The second say below cancels this one if it is still being
                                    // spoken.
                                    say("Playing everything");
                                    this.createPlaylist("everything", "everything");
                                    this.PlayPlaylist(); //Start playing the media
                                    say("Sorry I could not understand you: Playing Everything");
                                }
                                else
                                {
                                    if (album.Text.Contains("cancel"))
                                    {
                                        say("Cancelling action");
                                    }
                                    else
                                    {
                                        this.createPlaylist("album", album.Text);
                                        string songPlayed = this.PlayPlaylist(); //Start playing the media
                                        say("Playing " + songPlayed + " on the album " + album.Text);
                                        
                                    }
                                }
                            }
                            else //"play all" or "playlist"
                            {
                                // Reached by "play all" and "playlist". "play everything" already
                                // matched the "everything" branch above.
                                this.createPlaylist("everything", "everything");
                                this.PlayPlaylist(); //Start playing the media
                                say("Playing Everything");
                            }
                        }
                    }


                }



            }
        }


        /// <summary>
        /// Stores the new list in Program.myPlaylist and also returns it. An unknown context keeps
        /// the full collection set on the first line.
        /// </summary>
        public IWMPPlaylist createPlaylist(string context, string specifics)
        {
            // Default for any context not matched below.
            Program.myPlaylist = Program.embeddedPlayer.mediaCollection.getAll();
            if (context == "everything")
            {
                Program.myPlaylist = Program.embeddedPlayer.mediaCollection.getAll();
            }
            else if (context == "genre")
            {
                Program.myPlaylist = Program.embeddedPlayer.mediaCollection.getByGenre(specifics);
            }
            else if (context == "artist")
            {
                Program.myPlaylist = Program.embeddedPlayer.mediaCollection.getByAttribute("Artist", specifics);
            }
            else if (context == "album")
            {
                Program.myPlaylist = Program.embeddedPlayer.mediaCollection.getByAlbum(specifics);
            }
            else if (context == "playlist")
            {
                // Looks up items by an attribute named "Playlist" with the given value.
                Program.myPlaylist = Program.embeddedPlayer.mediaCollection.getByAttribute("Playlist", specifics);
            }
            else if (context == "mood")
            {
                // Mood lists are built by scanning tags rather than by a direct collection query.
                Program.myPlaylist = makeMoodPlaylist(specifics);
            }
            return Program.myPlaylist;
        }

        /// <summary>
        /// Plays Program.myPlaylist shuffled and returns the name of the current item, or "" when
        /// there is none.
        /// </summary>
        public string PlayPlaylist()
        {

            //Set the currentPlaylist to myPlaylist
            Program.embeddedPlayer.currentPlaylist = Program.myPlaylist;

            //Shuffle the media in myPlaylist
            try
            {
                // If the first attempt throws, it waits 1 second and tries once more; a second
                // failure propagates.
                Program.embeddedPlayer.settings.setMode("shuffle", true);
            }
            catch
            {
                Thread.Sleep(1000);
                Program.embeddedPlayer.settings.setMode("shuffle", true);
            }
            // Set before play, so the speech-completed handler and the resume step in
            // handleVoiceInput keep the music going.
            Program.playMusic = true;
            //Play media
            try
            {
                Program.embeddedPlayer.controls.play();
            }
            catch
            {
                // The play retry waits 5 seconds, longer than the shuffle retry, before its single
                // second attempt.
                Thread.Sleep(5000);
                Program.embeddedPlayer.controls.play();
            }
            // currentMedia is null when the playlist is empty.
            if (Program.embeddedPlayer.currentMedia != null && Program.embeddedPlayer.currentMedia.name != "")
            {
                return Program.embeddedPlayer.currentMedia.name;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Reads one attribute's distinct values for audio items through a separate player
        /// instance, without touching the embedded one. The type may be capitalised or lower case,
        /// and any other value falls back to Genre.
        /// </summary>
        public static string[] MediaGetSpecific(string specific)
        {
            WMPLib.WindowsMediaPlayer wmp = new WMPLib.WindowsMediaPlayer();

            // Genre is the default for an unmatched type.
            WMPLib.IWMPStringCollection stringCollection = wmp.mediaCollection.getAttributeStringCollection("Genre", "Audio");

            if (specific == "Genre" || specific == "genre")
            {
                stringCollection = wmp.mediaCollection.getAttributeStringCollection("Genre", "Audio");
            }
            else if (specific == "Artist" || specific == "artist")
            {
                stringCollection = wmp.mediaCollection.getAttributeStringCollection("Artist", "Audio");
            }
            else if (specific == "Album" || specific == "album")
            {
                stringCollection = wmp.mediaCollection.getAttributeStringCollection("Album", "Audio");
            }
            
            // The array has one slot per collection entry. It can contain empty strings, which
            // CreateMediaSpecificGrammar filters out.
            string[] newArray = new string[stringCollection.count];
            //Loop through the contents of string collection
            for (int i = 0; i < stringCollection.count; i++)
            {
 
                 newArray[i] = stringCollection.Item(i);
            }
            return newArray;
        }

        /// <summary>
        /// Supplies the mood words for the spoken command phrases. containsMood keeps its own list
        /// in its own order.
        /// </summary>
        public static readonly string[] moods = { "mellow", "sad", "relaxing", "sexy", "upbeat", "romantic", "happy", "dark",
                                 "cool", "melancholy", "funny", "angry", "political", "aggressive", "powerful",
                                 "emotional", "soft", "energetic", "calm", "depressing", "comedic", "sinister", 
                                 "creepy", "groovy", "jazzy", "romantic","inspirational", "chill", "fun" };

        /// <summary>
        /// Builds one phrase per mood from one of five templates. Types 3 and 5 give identical
        /// strings, and any type other than 1 to 4 gets template 5. For moods[0] = "mellow": type 1
        /// gives "play me some mellow music", 2 gives "play me something mellow", 3 and 5 give
        /// "play mellow music", and 4 gives "play something mellow".
        /// </summary>
        public static string[] getMoodCommandString(int type)
        {

            // All five arrays are sized to the mood count and filled on every call, though only
            // one is returned.
            string[] moodCommand = new string[moods.Count()];
            string[] moodCommand2 = new string[moods.Count()];
            string[] moodCommand3 = new string[moods.Count()];
            string[] moodCommand4 = new string[moods.Count()];
            string[] moodCommand5 = new string[moods.Count()];
            for (int i = 0; i < moods.Count(); i++)
            {
                moodCommand[i] = "play me some " + moods[i] + " music";
                moodCommand2[i] = "play me something " + moods[i];
                moodCommand3[i] = "play " + moods[i] + " music";
                moodCommand4[i] = "play something " + moods[i];
                moodCommand5[i] = "play " + moods[i] + " music";
            }
            if (type == 1)
            {
                return moodCommand;
            }
            else if (type == 2)
            {
                return moodCommand2;
            }
            else if (type == 3)
            {
                return moodCommand3;
            }
            else if (type == 4)
            {
                return moodCommand4;
            }
            else
            {
                return moodCommand5;
            }
}
        /// <summary>
        /// Collects every command phrase the recogniser may return. Each phrase must contain a
        /// keyword that handleVoiceInput routes on, or it falls through to music.
        /// </summary>
        public static Choices addActions()
        {
                Choices actions = new Choices();
                // "cancel" is accepted at the top level too and reaches the cancel branch in
                // handleVoiceInput.
                actions.Add(new string[]{"cancel"});
                actions.Add(new string[]{"check facebook","do i have facebook notifications","load facebook","load my facebook", "check my facebook"});
                // "stop playing", "stop music" and "pause" reach the stop branch. "play my music"
                // has no mood word, so it leads to the "what type" question.
                actions.Add(new string[] { "next song", "play next song", "skip this song", "skip song","play my music","play music","play some music","stop playing","stop playing music","pause music","pause","stop music","resume music","unpause" });
                // Mood phrases for templates 1 to 5. Because 3 and 5 match, the same phrases are
                // added twice.
                actions.Add(getMoodCommandString(1));
                actions.Add(getMoodCommandString(2));
                actions.Add(getMoodCommandString(3));
                actions.Add(getMoodCommandString(4));
                actions.Add(getMoodCommandString(5));
                // Each phrase holds "load" or "start" plus a target; handleLoads picks the target.
                actions.Add(new string[] { "load youtube", "load word", "start youtube", "start word","start excel", "load excel",
                                           "load outlook", "start outlook","load powerpoint", "start powerpoint","load twitter", "start twitter" });
                // Every phrase holds "weather", "forecast" or "what's it like outside", so
                // handleVoiceInput sends all of them to handleWeather.
                actions.Add(new string[] { "what is the weather like tomorrow", "tell me about tomorrows weather", "what is tomorrows forecast", "what is the forecast for tomorrow", "what is the weather like", "what's it like outside", "tell me about the weather" });
                actions.Add(new string[] { "what is the time", "what time is it" });
                // All of these hold a keyword of the power branch. "restart ..." reaches it before
                // the start check.
                actions.Add(new string[] { "lock my computer", "lock my workstation", "lock computer", "put computer to sleep", "hibernate computer", "restart computer", "restart my computer", "reboot computer", "reboot my computer", "shutdown my computer", "shutdown computer", "turn off computer", "turn off my computer" });
                return actions;
        }

        /// <summary>
        /// This method creates a Grammar that recognises the assistant's name, alone or followed by an action command
        /// </summary>
        /// <returns></returns>
        public static Grammar CreateAINameGrammar()
        {

            GrammarBuilder nameGrammarBuilder = new GrammarBuilder();

            GrammarBuilder ninjaName = new GrammarBuilder();

            // Seven greeting forms, with the greeting glued to the saved name without a space,
            // exactly as isAddressAi compares them.
            ninjaName.Append(new Choices(new String[] { "hey" + Speech_Recog_Test.Properties.Settings.Default.NinjaName, "hello" + Speech_Recog_Test.Properties.Settings.Default.NinjaName, "sup" + Speech_Recog_Test.Properties.Settings.Default.NinjaName, "greetings" + Speech_Recog_Test.Properties.Settings.Default.NinjaName, "yo" + Speech_Recog_Test.Properties.Settings.Default.NinjaName, "ninja" + Speech_Recog_Test.Properties.Settings.Default.NinjaName, Speech_Recog_Test.Properties.Settings.Default.NinjaName }));
            Choices actions = addActions();
            nameGrammarBuilder.Append(ninjaName);
            // Name followed by one action phrase. The recognised text is the name token, then the
            // phrase.
            nameGrammarBuilder.Append(actions);

            GrammarBuilder nameOnly = new GrammarBuilder();
            // Lets the name alone be recognised, so handleAIAdress can prompt for the command.
            nameOnly.Append(ninjaName);

            // Build a Choices object containing the nameGrammarBuilder.
            Choices nameChoices = new Choices(
              new GrammarBuilder[] { nameGrammarBuilder, nameOnly });
            // Build a GrammarBuilder object from the Choices object.
            GrammarBuilder gbNames = new GrammarBuilder(nameChoices);

            //return a grammar
            return new Grammar(gbNames) { Name = "AI Name Grammar" };
        }

        public static Grammar CreateMediaSpecificGrammar(string specific)
        {

            // Builds a grammar from the library's values of one attribute plus "cancel".
            GrammarBuilder mediaSpecificGrammarBuilder = new GrammarBuilder();

            int i = 0;
            string[] specificArray = MediaGetSpecific(specific);

            //Add the media values to choices object
            Choices mediaSpecificChoices = new Choices();
            for (i = 0; i < specificArray.Count(); i++)
            {
                // Empty values are skipped so that no blank alternative enters the Choices.
                if (specificArray[i] != "")
                {
                    mediaSpecificChoices.Add(new string[] { specificArray[i] });
                }
            }

            // "cancel" is always added, so the Choices is never empty, even for an empty library,
            // and the cancel checks in handlePlayMusic stay reachable.
            mediaSpecificChoices.Add(new string[] { "cancel" });
            //Build the grammar using the Choices object
            mediaSpecificGrammarBuilder.Append(mediaSpecificChoices);


            //Build Grammar
            GrammarBuilder gbMedia = new GrammarBuilder(
              new Choices(new GrammarBuilder[] { mediaSpecificGrammarBuilder }));
            // Return the Grammar
            return new Grammar(gbMedia) { Name = "Media Specific Grammar" };
        }
        public static Grammar CreateConfirmGrammar()
        {
            // confirm only looks for "yes" or "affirmative" in the result, so every "no" phrase
            // here counts as a refusal.
            GrammarBuilder yesNo = new GrammarBuilder();
            //Choices with main commands
            Choices yesNoChoices = new Choices(new string[] { "yes", "no", "affirmative", "negative", "yes i want to do this", "no i do not want to do this","no i dont want to do this" });

            yesNo.Append(yesNoChoices);

            // Return the new Grammar Rule
            GrammarBuilder gbYesNo = new GrammarBuilder(
            new Choices(new GrammarBuilder[] { yesNo }));

            return new Grammar(gbYesNo) { Name = "YesNo Type Grammar" };
        }

        public static Grammar CreateMediaTypeGrammar()
        {

            // Each phrase maps to a branch of handlePlayMusic: "everything" or "play everything"
            // plays all, "genre", "artist" and "album" ask again, "cancel" stops, and "play all"
            // and "playlist" fall to the final else.
            GrammarBuilder mediaChoiceType = new GrammarBuilder();

            //Add Main Media System Actions
            Choices mediaTypeChoices = new Choices(new string[] { "genre", "playlist", "artist", "album", "play all", "everything", "play everything","cancel" });


            //Build the grammar using the Choices object
            mediaChoiceType.Append(mediaTypeChoices);


            //Build Grammar
            GrammarBuilder gbMedia = new GrammarBuilder(
              new Choices(new GrammarBuilder[] { mediaChoiceType }));
            // Return the Grammar
            return new Grammar(gbMedia) { Name = "Media Type Grammar" };
        }

        /// <summary>
        /// This method creates a Grammar combining all the curent action grammars ("next song", "stop playing", "play something with") 
        /// Shutdown Grammar, Weather Grammar and Internet Grammar
        /// </summary>
        /// <returns></returns>
        public static Grammar CreateMediaGrammar()
        {
            //Add Main Media System Actions
            GrammarBuilder acts = new GrammarBuilder();
            // The same action list as the name grammar but without the name, since it is used
            // after the assistant has already asked for a command.
            Choices actions = addActions();
            acts.Append(actions);


            //Build Grammar
            GrammarBuilder gbMedia = new GrammarBuilder(
            new Choices(new GrammarBuilder[] { acts }));

            // Return the Grammar
            return new Grammar(gbMedia) { Name = "Media Grammar" };
        }

        /// <summary>
        /// Returns true only for a recognised reply containing "yes" or "affirmative"; silence or
        /// rejection gives false. Example: "yes i want to do this" returns true.
        /// </summary>
        public bool confirm()
        {
            say("Please confirm that you want to do this");
            // Zero is passed as the silence timeout, the same value listenLoop uses.
            RecognitionResult sayThis = loadGrammar("confirmGrammar", 0);
            if (sayThis != null)
            {
                if (sayThis.Text.Contains("yes") || sayThis.Text.Contains("affirmative"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// This method loads the grammar named grammarName into a speech recognition engine and recognises one phrase
        /// </summary>
        /// <param name="grammarName"></param>
        /// <returns></returns>
        public static RecognitionResult loadGrammar(string grammarName, int silenceTimeout)
        {
            // Create the speech recognition engine instance
            using (SpeechRecognitionEngine sre = new SpeechRecognitionEngine(new CultureInfo("en-US")))
            {
                //Initialize the grammar
                sre.UnloadAllGrammars();
                // The name grammar is the default, so an unknown grammar name still listens for
                // the assistant's name.
                Grammar grammar = speechRecogClass.CreateAINameGrammar();
                //get the correct grammar
                if (grammarName == "AINameGrammar")
                {
                    grammar = speechRecogClass.CreateAINameGrammar();
                }
                else if (grammarName == "confirmGrammar")
                {
                    grammar = speechRecogClass.CreateConfirmGrammar();
                }
                else if (grammarName == "actionGrammar")
                {
                    grammar = speechRecogClass.CreateMediaGrammar();
                }
                else if (grammarName == "mediaTypeGrammar")
                {
                    grammar = speechRecogClass.CreateMediaTypeGrammar();
                }
                else if (grammarName == "genreGrammar")
                {
                    // Genre is passed in lower case and the others capitalised; MediaGetSpecific
                    // accepts both forms.
                    grammar = speechRecogClass.CreateMediaSpecificGrammar("genre");
                }
                else if (grammarName == "albumGrammar")
                {
                    grammar = speechRecogClass.CreateMediaSpecificGrammar("Album");
                }
                else if (grammarName == "artistGrammar")
                {
                    grammar = speechRecogClass.CreateMediaSpecificGrammar("Artist");
                }



                // The handler is attached before Recognize, so a rejection during this call fills
                // Program.phraseBook with its alternates.
                sre.SpeechRecognitionRejected += new EventHandler<SpeechRecognitionRejectedEventArgs>(recognizer_SpeechRecognitionRejected);
                sre.LoadGrammar(grammar);
                sre.SetInputToDefaultAudioDevice();
                // The timeout is in whole seconds; callers in this class pass 0 or 4.
                sre.InitialSilenceTimeout = System.TimeSpan.FromSeconds(silenceTimeout);

                // Recognize blocks until one phrase matches, the input is rejected, or the silence
                // timeout passes; the last two give null.
                RecognitionResult sayThis = sre.Recognize();
                if (sayThis == null)
                {
                    // The phrase book is set only by the rejection handler and cleared inside
                    // disambiguiatePhrases, so a second chance is tried only after a rejection.
                    if (Program.phraseBook != null)
                    {
                        // The engine is still open here; the disambiguation pass opens its own
                        // engine on the same default audio device.
                        sayThis = disambiguiatePhrases(Program.phraseBook, grammarName);
                    }
                    return sayThis;
                }

                return sayThis;
            }
        }
        static void recognizer_SpeechRecognitionRejected(object sender, SpeechRecognitionRejectedEventArgs e)
        {
            // The array is one slot longer than the alternates because index is incremented before
            // each store. With 3 alternates, the array has 4 slots, slot 0 stays null, and slots 1
            // to 3 are filled.
            Program.phraseBook = new RecognizedPhrase[e.Result.Alternates.Count + 1];

            int index = 0;
            foreach (RecognizedPhrase phrase in e.Result.Alternates)
            {
                // Null alternates are skipped without moving index, so their slots stay null.
                // disambiguiatePhrases ignores every null slot.
                if (phrase != null)
                {
                    index++;
                    Program.phraseBook[index] = phrase;
                }
            }


        }
        /// <summary>
        /// For the genre, album, artist and action grammars, it asks the user to repeat, then
        /// listens once more for 5 seconds, accepting only the rejected alternates' texts. The
        /// phrase book is cleared on every path, so old alternates never feed a later listen.
        /// </summary>
        static RecognitionResult disambiguiatePhrases(RecognizedPhrase[] phrases, string grammarName)
        {
            // A new instance is used because this method is static and say is an instance method;
            // both reach the same Program state.
            speechRecogClass speechRecogEngine = new speechRecogClass();
            // Name, confirm and media type grammars get no second try: the book is cleared and
            // null is returned.
            if ((grammarName == "genreGrammar") || (grammarName == "albumGrammar") || (grammarName == "artistGrammar") || grammarName == "actionGrammar")
            {
                if (grammarName == "genreGrammar")
                {
                    speechRecogEngine.say("Sorry I missed what you said, please repeat the genre you want to hear");
                }
                else if (grammarName == "albumGrammar")
                {
                    speechRecogEngine.say("Sorry I missed what you said, please repeat the album you want to hear");
                }
                else if (grammarName == "artistGrammar")
                {
                    speechRecogEngine.say("Sorry I missed what you said, please repeat the artist you want to hear");
                }
                else if (grammarName == "actionGrammar")
                {
                    speechRecogEngine.say("Sorry I missed what you said, please repeat what you just said");
                }
                //Load the grammar for the alternate phrases
                GrammarBuilder phrasesGrammarBuilder = new GrammarBuilder();

                string[] phraseStrings = new string[1000];
                int i = 0;
                foreach (RecognizedPhrase ph in phrases)
                {
                    if (ph != null)
                    {
                        // Non-null texts are packed to the front in order, so i counts the texts
                        // copied.
                        phraseStrings[i] = ph.Text;
                        i++;
                    }
                }
                //remove blanks from phraseStrings
                string[] disPhraseString = new string[i];
                int count = 0;
                for (int k = 0; k < i; k++)
                {
                    // Empty texts are dropped because Choices is built from this array; count may
                    // end below i, and only the first count slots are used.
                    if (phraseStrings[k] != "")
                    {
                        disPhraseString[count] = phraseStrings[k];
                        count++;
                    }
                }
                if (count > 0)
                {



                    // Only the first count slots are filled, so Take(count) keeps nulls out of the
                    // Choices.
                    Choices phrasesChoices = new Choices(disPhraseString.Take(count).ToArray());

                    phrasesGrammarBuilder.Append(phrasesChoices);


                    Grammar disambiguateGrammar = new Grammar(phrasesGrammarBuilder);

                    disambiguateGrammar.Name = "Disambiguiate Grammar";
                    RecognitionResult disambiguated;
                    using (SpeechRecognitionEngine sreDisam = new SpeechRecognitionEngine(new CultureInfo("en-US")))
                    {
                        //Initialize the grammar
                        sreDisam.UnloadAllGrammars();
                        sreDisam.LoadGrammar(disambiguateGrammar);
                        sreDisam.SetInputToDefaultAudioDevice();
                        // A fixed 5-second initial silence window for the repeated phrase.
                        sreDisam.InitialSilenceTimeout = System.TimeSpan.FromSeconds(5);
                        disambiguated = sreDisam.Recognize();
                    }

                    // Cleared before returning, so the next loadGrammar call does not reuse these
                    // alternates.
                    Program.phraseBook = null;
                    if (disambiguated == null)
                    {
                        speechRecogEngine.say("Sorry I could not understand what you said");
                    }
                    return disambiguated;
                }
                else
                {
                    // No usable alternate text was found, so no second listen happens and null is
                    // returned.
                    speechRecogEngine.say("Sorry I could not understand what you said");
                    Program.phraseBook = null;
                    return null;
                }

            }
            else
            {
                Program.phraseBook = null;
                return null;
            }
        }

        /// <summary>
        /// Speaks the recognised text, its confidence and each alternate with its own confidence.
        /// </summary>
        static void recognizer_SpeechRecognized(object sender, SpeechRecognizedEventArgs e)
        {
            speechRecogClass speechRecogEngine = new speechRecogClass();
            speechRecogEngine.say("Speech recognised: " + e.Result.Text);
            speechRecogEngine.say("Speech confidence: " + e.Result.Confidence);
            foreach (RecognizedPhrase phrase in e.Result.Alternates)
            {
                speechRecogEngine.say("    Phrase: " + phrase.Text);
                speechRecogEngine.say("    Confidence score: " + phrase.Confidence);
            }
        }

        /// <summary>
        /// This event runs once the computer has finished speaking, once the computer has finished speaking the music resumes
        /// </summary>
        private static void MySpeakCompleted(Object sender, SpeakCompletedEventArgs e)
        {
            // Only the flag is checked, so after "stop", when playMusic is false, speech ending
            // does not restart the music.
            if (Program.playMusic == true)
            {
                Program.embeddedPlayer.controls.play();
            }
            
        }

        /// <summary>
        /// Pauses the music, starts speaking without waiting, sets the completion handler that
        /// resumes the music, and shows the text in the main window. Returns the same text.
        /// </summary>
        private string say(string sayThis)
        {
            // The pause happens before every spoken reply; MySpeakCompleted plays again only when
            // playMusic is true.
            Program.embeddedPlayer.controls.pause();

            // Voice, rate and volume are reset on every call, so changes made elsewhere to the
            // shared synthesizer last only until the next message.
            Program.speaker.SelectVoiceByHints(VoiceGender.Male);

            // Rate runs from -10 to 10, with 0 as normal speed, so 1 is slightly faster. Volume
            // 100 is the maximum.
            Program.speaker.Rate = 1;
            Program.speaker.Volume = 100;

            // Any speech still queued or playing is cancelled, so the newest message replaces
            // earlier ones.
            Program.speaker.SpeakAsyncCancelAll();

            // Returns at once; speech goes on in the background and raises SpeakCompleted when it
            // ends.
            Program.speaker.SpeakAsync(sayThis);

            // The handler is removed before it is added, so the speaker holds it once.
            Program.speaker.SpeakCompleted -= new EventHandler<SpeakCompletedEventArgs>(MySpeakCompleted);
            Program.speaker.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(MySpeakCompleted);

            //show user what is being said
            Program.guiMessage = sayThis + "\n";

            Form1 formOpen;
            // The main window is found among the open forms, so its text is refreshed even when
            // another window has the focus.
            formOpen = Application.OpenForms.OfType<Form1>().FirstOrDefault();
            if (formOpen != null)
            {
                // The refresh is marshalled to the form's thread only when the caller runs on
                // another thread.
                if (formOpen.testoutput.InvokeRequired)
                {
                    formOpen.testoutput.Invoke(new MethodInvoker(formOpen.updateGui));
                }
            }
            return sayThis;


        }

        /// <summary>
        /// Appends ", " after every element, the last one included. For example, {"Rock","Jazz"}
        /// gives "Rock, Jazz, ", and an empty array gives "".
        /// </summary>
        public string joinStringArrayIntoString(string[] array)
        {
            string returnString = "";
            for (int i = 0; i < array.Count(); i++)
            {
                returnString = returnString + array.ElementAt(i) + ", ";
            }
            return returnString;
        }
        public void MediaPlaySpecific(string type)
        {
            // Every value of the requested type is read out in the prompt, however many the
            // library holds.
            string joinedString = joinStringArrayIntoString(speechRecogClass.MediaGetSpecific(type));
            say("Which " + type + " should I play?" + joinedString);

            // The reply is heard with the genre grammar and becomes a genre playlist, whatever
            // type was asked for. The 4-second silence window and the alternates retry apply as in
            // loadGrammar.
            RecognitionResult sayThis = loadGrammar("genreGrammar", 4);
            if (sayThis != null) //play the answer, if there is one
            {

                say("Playing " + sayThis.Text);
                // Must come before PlayPlaylist, which plays whatever Program.myPlaylist holds.
                createPlaylist("genre", sayThis.Text);
                PlayPlaylist(); //Start playing the media

            }
        }
    }
}
