/*
 * Exercises registration, log-in, log-out and account settings against the shared running site.
 * Each Member is a browser whose cookies carry the session between requests. Member.Registered
 * both registers and logs in, so tests that check a fresh log-in first log out explicitly.
 */
using Xunit;

namespace ClickIn.Tests
{
    [Collection("site")]
    public class AccountTests
    {
        [Fact]
        public void Register_lands_on_home_and_log_out_ends_the_session()
        {
            var stranger = new Member();
            // The check endpoint answers with a bare message, so the whole body is compared: an
            // unregistered name gives one text, and a registered name gives the other.
            Assert.Equal("User not exist", stranger.Get("LogIn/check?name=" + stranger.Name).Html);
            Assert.Contains("Get Yourself Register", stranger.Get("Client/start").Html);
            var m = Member.Registered();
            Assert.Equal("User already exist", m.Get("LogIn/check?name=" + m.Name).Html);

            Assert.Equal("/Client/home", m.Get("Client/home").Path);
            // Log-out ends on the site root, and afterwards Client/home lands on the log-in page,
            // which shows the session is gone. Logging in again returns to home.
            Assert.Equal("/", m.Get("LogIn/LogOut").Path);
            Assert.Equal("/LogIn/LogIn1", m.Get("Client/home").Path);
            Assert.Equal("/Client/home", m.LogIn().Path);
        }

        [Fact]
        public void Register_refuses_an_existing_name_and_empty_fields()
        {
            var m = Member.Registered();
            var again = m.Post("Client/register", ("userId", m.Name), ("fname", "A"), ("lname", "B"),
                ("country", "C"), ("city", "D"), ("dob", "1990-01-01"), ("password", "x"));
            Assert.Contains("User already Exist", again.Html);

            // Only userId is sent, so the same response must carry a separate message for each
            // missing field.
            var empty = new Member().Post("Client/register", ("userId", "nobody1"));
            foreach (var message in new[] { "Please enter first name", "Please enter last name", "Please enter your country", "Please enter your city", "Please enter passwrod" })
                Assert.Contains(message, empty.Html);
        }

        [Fact]
        public void A_wrong_password_is_refused()
        {
            var m = Member.Registered();
            m.Get("LogIn/LogOut");
            var page = m.LogIn("wrong");
            Assert.Contains("Invalid username or password", page.Html);
            Assert.Equal("/LogIn/LogIn1", m.Get("Client/home").Path);
        }

        [Fact]
        public void Account_settings_change_names_and_password()
        {
            var m = Member.Registered();
            Assert.Contains("value=\"UK\"", m.Get("Client/accountSetting").Html);
            m.Post("Client/userUpdated", ("fname", "Newfirst"), ("lname", "Newlast"), ("password", "pw2"),
                ("country", "France"), ("city", "Lyon"), ("dob", "1980-02-03"));
            Assert.Contains("Newfirst Newlast", m.Get("Client/profile").Html);

            m.Get("LogIn/LogOut");
            // After the update, the registration password pw1 is refused and only pw2 logs in. The
            // settings form then shows the new city and date of birth.
            Assert.Contains("Invalid username or password", m.LogIn().Html);
            Assert.Equal("/Client/home", m.LogIn("pw2").Path);
            var form = m.Get("Client/accountSetting").Html;
            Assert.Contains("value=\"Lyon\"", form);
            Assert.Contains("value=\"1980-02-03\"", form);
        }
    }
}
