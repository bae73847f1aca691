/*
 * Runs the main window of a voice assistant and the helpers it starts. On load the form checks the
 * saved credentials with a web login. Only if that succeeds does it start background jobs through
 * delegate BeginInvoke: the GetRSS feed poller (when enabled and configured),
 * speechRecogEngine.getAd and speechRecogEngine.listenLoop. It then compares its own version with
 * the one the server reports. Background code reports text by speaking it, storing it in the
 * static Program.guiMessage and having the form append it through updateGui on the UI thread.
 * WeatherReader turns a weather XML reply into a sentence, and the menu handlers open settings
 * forms, restart or quit.
 */
using System;
using System.IO;
using System.Speech;
using System.Speech.Recognition;
using System.Speech.Synthesis;
using System.Reflection;
using System.Text;
using System.Net;
using System.Resources;
using System.ServiceModel.Syndication;
using System.Xml;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;
using System.Threading;

namespace Speech_Recog_Test
{

    public partial class Form1 : Form
    {
        /// <summary>
        /// Each delegate/IAsyncResult pair keeps the delegate and the handle BeginInvoke returned
        /// for one background job. This pair is for the speech listening loop, which asyncRunFunc
        /// can also start.
        /// </summary>
        ApplicationDelegate appDelegate; //for listenLoop
        IAsyncResult speechRecogEngineResult;

        /// <summary>
        /// Pair for the feed poller; it stays null when the feed is disabled or its URL is empty.
        /// </summary>
        ApplicationDelegate facebookDelegate; //for getFacebookRssPeriodically
        IAsyncResult facebookIsyncResult;

        /// <summary>
        /// Pair for speechRecogEngine.getAd, which shares the same speechRecogClass instance as the
        /// listening loop.
        /// </summary>
        ApplicationDelegate adDelegate; //for adThread
        IAsyncResult adIsyncResult;

        public Form1()
        {
            InitializeComponent();
            
        }
        
        private string thisVersion = "1.8.0.0";
        private speechRecogClass speechRecogEngine = new speechRecogClass();
        /// <summary>
        /// Built with the form, so GetRSS copies FacebookUrl from settings at this moment; a URL
        /// changed later only takes effect after a restart.
        /// </summary>
        private GetRSS faceRss = new GetRSS();
        public string guiOutputString;
        /// <summary>
        /// Called from background threads. If the caller is not the UI thread, the method re-enters
        /// itself through Invoke, which blocks until the UI thread has run it, so the text box is
        /// only touched on its own thread.
        /// </summary>
        public void updateGui() //these functions handle updates from the rss feed - since they come from a different thread
        { //this is a sneaky way to interact across threads
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(updateGui));
                return;
            }

            // Reads the shared static message when the UI thread runs, so it shows whatever
            // Program.guiMessage holds at that moment.
            guiOutputString = Program.guiMessage;
            testoutput.AppendText(guiOutputString);

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Nothing below runs unless login succeeds; on failure LoginNinja has already opened
            // the login form.
            if (LoginNinja() == true) // Function to test whether there is a login, or login attempt.
            {
                // An empty name is replaced and saved, so later code always has a name to use.
                if (Properties.Settings.Default.NinjaName == "")
                {
                    Properties.Settings.Default.NinjaName = "Ninja"; //contigency in case the name is never set.
                    Properties.Settings.Default.Save();
                }


                if (Properties.Settings.Default.FacebookEnabled)
                {

                    // An enabled feed without a URL is reported instead of started.
                    if (Properties.Settings.Default.FacebookUrl == "")
                    {
                        testoutput.AppendText("Trying to Load Facebook, but you have not configured it properly, please configure your facebook module and then restart Ninja\n");
                    }
                    else //load facebook thread
                    {
                        testoutput.AppendText("Loading: Facebook Checker...\n");
                        facebookDelegate = new ApplicationDelegate(faceRss.getFacebookRssPeriodically);
                        // BeginInvoke runs the poller on a thread-pool thread; the poller loops
                        // without end, so this handle is not expected to complete.
                        facebookIsyncResult = facebookDelegate.BeginInvoke(null, null); //start rss hook
                        //end facebook thread
                    }
                }


                // The ad job starts whether or not the feed job was started.
                adDelegate = new ApplicationDelegate(speechRecogEngine.getAd);
                adIsyncResult = adDelegate.BeginInvoke(null, null); //start advertising engine


                testoutput.AppendText("Loading: Speech Engine...\n");
                //init listen feature
                appDelegate = new ApplicationDelegate(speechRecogEngine.listenLoop);
                // The listening loop runs on its own pool thread, so the UI stays responsive while
                // it waits for speech.
                speechRecogEngineResult = appDelegate.BeginInvoke(null, null); //start speech recognition thread




                testoutput.AppendText("Loaded" + "\r\n" + " Speak: Ninja is listening" + "\n\n");
                
                if (new Version(getMaxVersion()).CompareTo(new Version(getVersion())) > 0) //if your version is less then the lastest, offer the update.
                {
                    updateNinjaToolStripMenuItem.Enabled = true;
                    testoutput.AppendText("Your Ninja Version is: " + getVersion() + "\n");
                    testoutput.AppendText("The Lastest version of Ninja is: " + getMaxVersion() + "\r\n");
                    testoutput.AppendText("Maybe consider updating?" + "\r\n" + "Click the Update option from the menu above to get the latest version!");
                }
                else
                {
                    updateNinjaToolStripMenuItem.Enabled = false;
                    // Setting Available to false removes the item from the menu layout rather than
                    // only greying it out.
                    updateNinjaToolStripMenuItem.Available = false;
                }
            }
            else
            {
                testoutput.AppendText("Could not log in to Ninja, please check your login and internet settings and try again.\n");

            }


        }
        /// <summary>
        /// Sends both credentials as six-round SHA-1 hex digests, plus the URL-escaped assistant
        /// name. The login counts as good only when the whole reply body equals hash("Success").
        /// Any exception, such as a network error, returns false.
        /// </summary>
        private bool webLogin(string username, string password)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                byte[] buf = new byte[8192];

                HttpWebRequest request = (HttpWebRequest)
                    WebRequest.Create("http://www.assistant-portal.example/ninjaLogin.php?username=" + hash(username) + "&password=" + hash(password) + "&name=" + Uri.EscapeDataString(Properties.Settings.Default.NinjaName));



                HttpWebResponse response = (HttpWebResponse)
                    request.GetResponse();


                Stream resStream = response.GetResponseStream();

                string tempString = null;
                int count = 0;
                do
                {
                    // Read returns 0 only at the end of the stream, so the loop collects the full
                    // body in chunks of up to 8192 bytes.
                    count = resStream.Read(buf, 0, buf.Length);
                    if (count != 0)
                    {
                        // Each chunk is decoded as ASCII on its own; the success reply compared
                        // below is a hex digest, which is plain ASCII.
                        tempString = Encoding.ASCII.GetString(buf, 0, count);
                        sb.Append(tempString);
                    }
                }
                while (count > 0);
                string returnStatus = sb.ToString();
                response.Close();
                

                
                if (returnStatus.Equals(hash("Success")))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            
            }
            catch
            {
                return false;


            }
        }
        private string getMaxVersion()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                byte[] buf = new byte[8192];

                HttpWebRequest request = (HttpWebRequest)
                    WebRequest.Create("http://www.assistant-portal.example/currentVersion.php");



                HttpWebResponse response = (HttpWebResponse)
                    request.GetResponse();


                Stream resStream = response.GetResponseStream();

                string tempString = null;
                int count = 0;
                do
                {
                    count = resStream.Read(buf, 0, buf.Length);
                    if (count != 0)
                    {
                        tempString = Encoding.ASCII.GetString(buf, 0, count);
                        sb.Append(tempString);
                    }
                }
                while (count > 0);
                string returnStatus = sb.ToString();
                response.Close();



                return returnStatus;

            }
            catch
            {
                return "0.0.0.0";


            }

        }
        /// <summary>
        /// An empty stored username or password skips the network call. Both that case and a
        /// rejected login open Form5 for new details, and the outcome is recorded in
        /// Program.loginState.
        /// </summary>
        bool LoginNinja()
        {
            if (Properties.Settings.Default.Username != "" && Properties.Settings.Default.Password != "")
            {
                if (webLogin(Properties.Settings.Default.Username, Properties.Settings.Default.Password))
                {
                    Program.loginState = true;
                    return true;
                }
                else
                {
                    Form5 form5 = new Form5();
                    form5.Show();
                    Program.loginState = false;
                    return false;
                }
            }
            else
            {
                Form5 form5 = new Form5();
                form5.Show();
                Program.loginState = false;
                return false;

            }
        }
        public delegate void ApplicationDelegate();
        /// <summary>
        /// Starts the listening loop on a pool thread the same way Form1_Load does, replacing the
        /// stored delegate and handle.
        /// </summary>
        void asyncRunFunc(Form inputForm)
        {
            
            //init listen feature
            appDelegate = new ApplicationDelegate(speechRecogEngine.listenLoop);
            speechRecogEngineResult = appDelegate.BeginInvoke(null, null); //start speech recognition thread
        }

        
        private void Form1_Shown(object sender, EventArgs e)
        {

        }


        private void exitbutton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void recogbutton_Click(object sender, EventArgs e)
        {

        }

        private void testoutput_TextChanged(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the restart button. Application.Restart closes this instance and launches a new
        /// one, which repeats the login and starts the background jobs again.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Application.Restart();
        }

        private void configureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigureForm configForm = new ConfigureForm();
            // Setting Visible shows the form non-modally, the same as Show.
            configForm.Visible = true;
            
            
        }

        private void restartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Restart();
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void nameYourNinjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form3 f3 = new Form3();
            f3.Show();
        }

        private void configureToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Form4 f4 = new Form4();
            f4.Show();

        }
        private void button1_Click_2(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Appends tomorrow's forecast for the saved city; network or parse exceptions from
        /// WeatherReader are not caught here.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
             WeatherReader weather = new WeatherReader();
             testoutput.AppendText(weather.getWeatherTomorrow(Properties.Settings.Default.WeatherCity));
        }

        private void weatherSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WeatherForm f = new WeatherForm();
            f.Show();
        }

        private void setUpMoodsForMusisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoodCreator f = new MoodCreator();
            f.Show();
        }

        private void button1_Click_3(object sender, EventArgs e)
        {

        }

        private void loginDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form5 f5 = new Form5();
            f5.Show();
        }

        /// <summary>
        /// Returns the SHA-1 of the string's ASCII bytes as 40 lowercase hex characters, with the
        /// dashes that BitConverter inserts removed.
        /// </summary>
        private string sha1(string hashString)
        {
            var sha1 = System.Security.Cryptography.SHA1.Create();
            var data = Encoding.ASCII.GetBytes(hashString);
            var hashedData = sha1.ComputeHash(data);
            var result = BitConverter.ToString(hashedData).Replace("-", "").ToLowerInvariant();
            return result;
        }
        /// <summary>
        /// Each round hashes the previous round's hex text rather than raw bytes, so the result is
        /// always 40 lowercase hex characters. The same input always gives the same digest, which
        /// lets webLogin compare the reply with hash("Success").
        /// </summary>
        public string hash(string input)
        {

            //SHA1 hash six times
            return sha1(sha1(sha1(sha1(sha1(sha1(input))))));
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start with a URL hands it to the shell, which opens it in the default
            // browser.
            Process.Start("http://assistant-portal.example/help.php");
        }

        private void trainNinjaToUnderstandYouToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void trainNinjaToBetterUnderstandYouToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Opens the Windows Speech Recognition control panel page by its canonical name.
            Process.Start(new ProcessStartInfo()
             {
                FileName = "control.exe",
                Arguments = " /name Microsoft.SpeechRecognition"

            });
        }

        private void button1_Click_4(object sender, EventArgs e)
        {
            // Writes the local version string to the output box.
            testoutput.AppendText("version is " + getVersion() + "\n" );
        }

        private string getVersion()
        {
            return thisVersion;
        }

        private void updateNinjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://assistant-portal.example/getninja.php");
        }




    }

   


    //Handle RSS feeds and dictionaries

    public class WeatherReader
    {
        /// <summary>
        /// Downloads the weather XML for the city and walks it with a forward-only XmlReader. Every
        /// step therefore depends on the exact order of elements in the reply.
        /// </summary>
        public string getWeather(string City)
        {

            HttpWebRequest request = (HttpWebRequest)

            WebRequest.Create("http://www.google.com/ig/api?weather=" + City);

            request.Method = "GET";

            request.UserAgent = "TheNinja";




            string returnString;
            WebResponse response = request.GetResponse();
            string replyXml = new StreamReader(response.GetResponseStream()).ReadToEnd();
            response.Close(); //closed before parsing, since a city the service doesn't know fails the parse

            XmlReader reader = XmlReader.Create(new StringReader(replyXml));




            // ReadToFollowing leaves the reader on the section's start tag, and the two Read calls
            // move it onto the child element whose markup is taken next.
            reader.ReadToFollowing("forecast_information");
            reader.Read();
            reader.Read();
            // ReadOuterXml returns the element's markup and moves to the node after it, so
            // consecutive calls take consecutive sibling nodes.
            string readString = reader.ReadOuterXml();

            // The value is cut out of the markup by dropping a fixed count of leading characters
            // and removing the closing quote and slash. This relies on each element being written
            // in exactly one self-closing form.
            readString = readString.Substring(19);
            readString = readString.Replace("\" />", "");
            
            returnString = "Current Forcast for " + readString + ": ";


            



            //get current weather

            reader.ReadToFollowing("current_conditions");
            reader.Read();

            string condition = reader.ReadOuterXml();
            condition = condition.Substring(17);
            condition = condition.Replace("\" />", "");
            returnString = returnString + condition + " and ";


            // Read straight after the condition, so this is the next sibling. It is treated as a
            // whole Fahrenheit number, and Convert.ToInt32 throws if it is not one.
            string temp_f = reader.ReadOuterXml();
            temp_f = temp_f.Substring(14);
            temp_f = temp_f.Replace("\" />", "");


            if (Properties.Settings.Default.WeatherCelsius)
            {
                // Integer arithmetic truncates toward zero: 50 gives 18*5/9 = 10, and 75 gives
                // 215/9 = 23.
                int temp_c = (Convert.ToInt32(temp_f) - 32) * 5 / 9;
                returnString = returnString + temp_c.ToString() + " degrees Celsius ";
            }
            else
            {
                int fahrenheit = Convert.ToInt32(temp_f);
                returnString = returnString + fahrenheit.ToString() + " degrees Fahrenheit ";
            }

            // Skips one node between the temperature and the humidity element.
            reader.Read();
            string humidity = reader.ReadOuterXml();
            humidity = humidity.Substring(26);
            humidity = humidity.Replace("\" />", "");
            returnString = returnString + " with " + humidity + " humidity";






            

            return returnString;





        }

        /// <summary>
        /// Uses the same request and parsing steps as getWeather, but reads a forecast block
        /// instead of the current conditions.
        /// </summary>
        public string getWeatherTomorrow(string City)
        {

            HttpWebRequest request = (HttpWebRequest)

            WebRequest.Create("http://www.google.com/ig/api?weather=" + City);

            request.Method = "GET";

            request.UserAgent = "TheNinja";




            string returnString;
            WebResponse response = request.GetResponse();
            string replyXml = new StreamReader(response.GetResponseStream()).ReadToEnd();
            response.Close(); //closed before parsing, since a city the service doesn't know fails the parse

            XmlReader reader = XmlReader.Create(new StringReader(replyXml));




            reader.ReadToFollowing("forecast_information");
            reader.Read();
            reader.Read();
            string readString = reader.ReadOuterXml();

            readString = readString.Substring(19);
            readString = readString.Replace("\" />", "");

            returnString = "Tomorrow's Forcast for " + readString + ": ";



            //get tomorrow's forecast

            reader.ReadToFollowing("forecast_conditions");
            // The second ReadToFollowing moves past the first forecast block onto the next one,
            // which this method reports as tomorrow.
            reader.ReadToFollowing("forecast_conditions");
            
            reader.Read();
            reader.Read();

            string low = reader.ReadOuterXml();
            low = low.Substring(11);
            low = low.Replace("\" />", "");


            // Low and high come from consecutive siblings; one node is then skipped before the
            // condition.
            string high = reader.ReadOuterXml();
            high = high.Substring(12);
            high = high.Replace("\" />", "");

            reader.Read();

            string condition = reader.ReadOuterXml();
            condition = condition.Substring(17);
            condition = condition.Replace("\" />", "");
            returnString = returnString + condition + " ";

            if (Properties.Settings.Default.WeatherCelsius)
            {
                // Uses the same truncating conversion as getWeather. For example, a low of 41
                // gives 9*5/9 = 5, and a high of 59 gives 27*5/9 = 15.
                int low_c = (Convert.ToInt32(low) - 32) * 5 / 9;
                int high_c = (Convert.ToInt32(high) - 32) * 5 / 9;
                returnString = returnString + " with a low of " + low_c.ToString() + " and a high of " + high_c.ToString() + " degrees Celsius\n";
            }
            else
            {
                int low_f = Convert.ToInt32(low);
                int high_f = Convert.ToInt32(high);
                returnString = returnString + " with a low of " + low_f.ToString() + " and a high of " + high_f.ToString() + " degrees Fahrenheit\n";
            }






            return returnString;





        }
    }



    public class GetRSS
    {
        /// <summary>
        /// Set by getInitialFacebookRss; getFacebookRssPeriodically uses it to choose between the
        /// first fetch and the polling loop.
        /// </summary>
        public bool initialFacebookRssCalled = false;

        /// <summary>
        /// Copied from settings once, when the object is constructed.
        /// </summary>
        public string facebookRSSString = Properties.Settings.Default.FacebookUrl;

        /// <summary>
        /// The last fetched feed, which each new fetch is compared against to find posts not seen
        /// before.
        /// </summary>
        SyndicationFeed facebookFeed;
        /// <summary>
        /// Fetches the URL and parses the body with SyndicationFeed.Load, which accepts RSS 2.0 or
        /// Atom 1.0. Network and parse exceptions go to the caller.
        /// </summary>
        public SyndicationFeed getRssFeed(string url)
        {


            HttpWebRequest request = (HttpWebRequest)

            WebRequest.Create(url);

            request.Method = "GET";

            request.UserAgent = "TheNinja";




            WebResponse response = request.GetResponse();

            XmlReader reader = XmlReader.Create(response.GetResponseStream());


            SyndicationFeed t = SyndicationFeed.Load(reader);

            if (reader != null)
            {
                reader.Close();
                response.Close();
            }

            return t;


        }

        public SyndicationFeed getInitialFacebookRss()
        {

            // The flag is set only after the fetch returns, so a failing first fetch throws before
            // the flag changes.
            SyndicationFeed feed = getRssFeed(facebookRSSString);
            initialFacebookRssCalled = true;
            return feed;


        }

        /// <summary>
        /// On the first call the flag is false, so control skips the loop, fetches the baseline
        /// feed and calls itself once more. On that second call the flag is true and the loop runs
        /// without returning. Posts already in the baseline are never spoken.
        /// </summary>
        public void getFacebookRssPeriodically()
        {
            if (initialFacebookRssCalled == true)
            {
                while (true) // infinate loop
                {


                    //get everything

                    //facebook
                    SyndicationFeed tempFeed = getRssFeed(facebookRSSString);

                    if (tempFeed != facebookFeed)
                    {
                        // Both feeds are sorted newest first, so the walk below starts at the
                        // newest post of the fresh fetch.
                        IEnumerable<SyndicationItem> thatfeed = from i in tempFeed.Items orderby i.PublishDate descending select i; // order by most recent post

                        IEnumerable<SyndicationItem> thisfeed = from i in facebookFeed.Items orderby i.PublishDate descending select i; // order by most recent post

                        {
                            for (int i = 0; i < thatfeed.Count(); i++)
                            {


                                // Walks down from the newest fresh post and stops at the previous
                                // newest post's Id, speaking everything above it. For example, if
                                // the previous newest post is B and the fresh fetch is C, B, A,
                                // only C is spoken. If the previous feed had no items, every post
                                // is spoken.
                                if (thisfeed.Any() && thatfeed.ElementAt(i).Id == thisfeed.ElementAt(0).Id)
                                {
                                    break;
                                }
                                else
                                {

                                    //send to speech
                                    ReportBack(thatfeed.ElementAt(i).Title.Text);


                                }
                            }

                        }
                    }

                    // The fresh fetch becomes the baseline for the next poll.
                    facebookFeed = tempFeed;


                    // ReportBack speaks synchronously, so each cycle waits for any speech to
                    // finish and then waits this interval.
                    Thread.Sleep(10000); //10 sec


                }
            }
            facebookFeed = getInitialFacebookRss();
            getFacebookRssPeriodically();




        }
        /// <summary>
        /// Speaks the text synchronously on the calling thread. It then publishes the text through
        /// the shared static Program.guiMessage and asks the open Form1 to append it.
        /// </summary>
        public void ReportBack(string sayThis)
        {
            SpeechSynthesizer synth = new SpeechSynthesizer();
            synth.Speak(sayThis);
            synth.Dispose();
            
            Program.guiMessage = sayThis + "\n";

            //handle updates from the rss feed - since they come from a different thread
            //in this case, updates to the status window
          
            
                Form1 formOpen = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                // With no Form1 open, the text is only spoken.
                if (formOpen != null)
                {
                    
                    // Marshals only when called off the UI thread; a call made on the UI thread
                    // appends nothing here.
                    if (formOpen.testoutput.InvokeRequired)
                    {

                        formOpen.testoutput.Invoke(new MethodInvoker(formOpen.updateGui));

                    }
                    
                    return;
                }
         
            
            
            


        }

        }


  

        
      
}
