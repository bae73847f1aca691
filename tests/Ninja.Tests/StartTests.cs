/*
 * Checks what Form1 does when it starts and while it runs. The fixture's form already holds its
 * sign-in output. A second Form1, built with a wrong password, must open the login form. A
 * notification added to the server's feed file must be spoken, and weather answers must follow the
 * weather settings. Each test that changes credentials, settings or the feed file restores them in
 * finally, so the shared form and later tests see the fixture's starting state.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Speech_Recog_Test;
using Speech_Recog_Test.Properties;
using Xunit;

namespace Ninja.Tests
{
    [Collection("Ninja")]
    public class StartTests
    {
        readonly NinjaFixture ninja;

        public StartTests(NinjaFixture ninja)
        {
            this.ninja = ninja;
        }

        [Fact]
        public void GoodSignInLoadsEverythingAndOffersTheNewerVersion()
        {
            // The fixture showed its Form1 during setup, so the start messages and the newer
            // version reported by the server are already in the output window.
            string shown = ninja.Form.testoutput.Text;
            Assert.Contains("Loading: Facebook Checker...", shown);
            Assert.Contains("Loading: Speech Engine...", shown);
            Assert.Contains("Loaded", shown);
            Assert.Contains("The Lastest version of Ninja is: 1.9.0.0", shown);
        }

        [Fact]
        public void WrongPasswordOpensLoginDetailsWhichSavesTheNewOnes()
        {
            // Saved before the second Form1 is built, so that form signs in with the wrong
            // password.
            NinjaFixture.SignInAs("ninja", "wrong");
            try
            {
                // The using disposes this second form, but the login form it opened stays open for
                // the checks below.
                using (Form1 form = new Form1())
                {
                    form.Show();
                    Assert.Contains("Could not log in to Ninja", form.testoutput.Text);
                    Assert.DoesNotContain("Loaded", form.testoutput.Text);
                }
                // Single fails if the login form did not open, or opened more than once.
                Form5 login = Application.OpenForms.OfType<Form5>().Single();
                Assert.True(login.passwordTextBox.UseSystemPasswordChar);
                login.passwordTextBox.Text = "shadow";
                login.saveButton.PerformClick();
                // A new Settings object reads back the saved password, not just the in-memory
                // value.
                Assert.Equal("shadow", new Settings().Password);
            }
            finally
            {
                // Restores the working credentials even when an assertion above fails.
                NinjaFixture.SignInAs("ninja", "shadow");
            }
        }

        [Fact]
        public void NewFacebookNotificationIsSpoken()
        {
            string feed = Path.Combine(NinjaFixture.StubServer, "facebook.rss");
            string shipped = File.ReadAllText(feed);
            // The new item is put before the first shipped one and dated now in RFC 1123 ("r")
            // form, so it is the newest in the feed.
            int firstItem = shipped.IndexOf("<item>");
            try
            {
                File.WriteAllText(feed, shipped.Insert(firstItem, "<item><guid>test</guid><title>Robin tagged you in a post.</title><pubDate>"
                    + DateTime.UtcNow.ToString("r") + "</pubDate></item>"));
                // Spoken waits up to 30 s, long enough for the running checker to read the changed
                // file and speak the item.
                Assert.Equal("Robin tagged you in a post.", ninja.Spoken());
            }
            finally
            {
                // The shipped feed goes back even if the wait above fails.
                File.WriteAllText(feed, shipped);
            }
            // The checker then speaks the shipped items again, since none of them is the newest it knew.
            Assert.Equal("Sam commented on your photo.", ninja.Spoken());
            // The shipped items come out in the order they appear in the file.
            Assert.Equal("Alex likes your status.", ninja.Spoken());
            // No window manager runs here, so no form is the active one: the window is found all the same.
            Assert.True(ninja.Shows("Robin tagged you in a post."));
        }

        [Fact]
        public void WeatherTodayAndTomorrowForTheCityAndUnitOfWeatherSettings()
        {
            ninja.Say("Ninja what is the weather like");
            // The city is the fixture's London; the unit stays Fahrenheit until the Celsius box is
            // checked.
            Assert.Equal("Current Forcast for London: Light rain and 46 degrees Fahrenheit  with 87% humidity", ninja.Spoken());

            WeatherForm settings = ninja.OpenFromMenu<WeatherForm>("Preferences", "Weather Settings");
            // The form opens showing the saved city.
            Assert.Equal("London", settings.cityTextBox.Text);
            settings.cityTextBox.Text = "sydney";
            settings.celsiusCheckBox.Checked = true;
            settings.saveButton.PerformClick();
            try
            {
                ninja.Say("Ninja what is the weather like tomorrow");
                Assert.Equal("Tomorrow's Forcast for sydney: Thunderstorm  with a low of 21 and a high of 31 degrees Celsius", ninja.Spoken());
                ninja.Say("Ninja");
                Assert.Equal("What Can I do for you?", ninja.Spoken());
                // After the wake word alone, a different wording of the question still gets the
                // current forecast for the new city and unit.
                ninja.Say("what's it like outside");
                Assert.Equal("Current Forcast for sydney: Sunny and 27 degrees Celsius  with 60% humidity", ninja.Spoken());

                // Mono keeps two connections to the server, and a reply left open holds one: the third ask would hang.
                Settings.Default.WeatherCity = "";
                // Each of the three asks must get the apology, and every reply must arrive within
                // Spoken's 30 s.
                for (int ask = 0; ask < 3; ask++)
                {
                    ninja.Say("Ninja what is the weather like");
                    Assert.Equal("Sorry, I could not get the weather", ninja.Spoken());
                }
            }
            finally
            {
                // Puts back the fixture's city and the Fahrenheit unit for later tests.
                Settings.Default.WeatherCity = "London";
                Settings.Default.WeatherCelsius = false;
            }
        }
    }
}
