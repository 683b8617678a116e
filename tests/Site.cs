/*
 * The Site fixture copies the site to a temporary folder, launches it through a script and waits
 * until it answers. xUnit shares one Site across the "site" collection and disposes it after the
 * last test. Member wraps an HttpClient with its own cookies, so each instance is a separate
 * session. Get, Post and Upload all go through Send, which returns a Page of final path and body
 * for the tests to inspect.
 */
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace ClickIn.Tests
{
    /// <summary>
    /// Serves a copy of the built site with a fresh database through ../start.sh on its own port,
    /// for all the tests, and stops it after them.
    /// </summary>
    public sealed class Site : IDisposable
    {
        public const int Port = 18080;
        public static string Folder;
        readonly Process server;

        public Site()
        {
            // Four levels up from the test binary's folder is taken as the root that holds src and
            // start.sh.
            var root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
            Folder = Directory.CreateTempSubdirectory("clickin").FullName;
            // Content and obj are left out of the copy too, so no uploaded files from earlier runs
            // carry over.
            Shell($"cp -r '{root}/src/.' '{Folder}' && rm -rf '{Folder}/App_Data/clickIn.db' '{Folder}/Content' '{Folder}/obj'");
            // Output goes to site.log in the copy, which the timeout message points to.
            server = Process.Start("bash", new[] { "-c", $"exec bash '{root}/start.sh' {Port} '{Folder}' > '{Folder}/site.log' 2>&1" });
            using var http = new HttpClient();
            // Polls the root once a second for up to 120 tries. Connection failures surface from
            // .Result as AggregateException and are ignored until a success status arrives.
            for (var tries = 0; tries < 120; tries++)
            {
                try { if (http.GetAsync($"http://127.0.0.1:{Port}/").Result.IsSuccessStatusCode) return; }
                catch (AggregateException) { }
                Thread.Sleep(1000);
            }
            throw new TimeoutException($"The site did not start; see {Folder}/site.log");
        }

        public static void Shell(string command) => Process.Start("bash", new[] { "-c", command }).WaitForExit();

        /// <summary>Makes a member an administrator, as the README's sqlite3 step does.</summary>
        public static void MakeAdmin(string name) =>
            Shell($"sqlite3 '{Folder}/App_Data/clickIn.db' \".parameter set @name '{name}'\" \"update Users set designation = 'admin' where userId = @name\"");

        public void Dispose()
        {
            // Kill(true) ends the whole process tree, including whatever the script started.
            server.Kill(true);
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    public record Page(string Path, string Html)
    {
        /// <summary>The ids of the pictures, posts or videos listed, in the page's order.</summary>
        public List<int> Ids => Regex.Matches(Html, "id=\"like(\\d+)\"").Select(m => int.Parse(m.Groups[1].Value)).ToList();
    }

    /// <summary>One browser: a member with its own cookies.</summary>
    public class Member
    {
        static int count;
        /// <summary>
        /// Interlocked gives each Member a distinct name (m1, m2, …) in this run. Registered
        /// derives names from it, e.g. "Fm3" and "Lm3", which the tests later match.
        /// </summary>
        public readonly string Name = "m" + Interlocked.Increment(ref count);
        public string Password = "pw1";
        /// <summary>
        /// Each Member has its own cookie container, so a session set on register or log-in stays
        /// with that member. Redirects are followed by default, so Page.Path is the final path.
        /// </summary>
        readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri($"http://127.0.0.1:{Site.Port}/")
        };

        /// <summary>A new member, registered and so logged in.</summary>
        public static Member Registered()
        {
            var m = new Member();
            m.Post("Client/register", ("userId", m.Name), ("fname", "F" + m.Name), ("lname", "L" + m.Name),
                ("country", "UK"), ("city", "York"), ("dob", "1990-05-06"), ("password", m.Password));
            return m;
        }

        public Page LogIn(string password = null) => Post("LogIn/validate", ("id", Name), ("pass", password ?? Password));

        public Page Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

        public Page Post(string path, params (string, string)[] form) =>
            Send(new HttpRequestMessage(HttpMethod.Post, path)
            {
                Content = new FormUrlEncodedContent(form.Select(f => new KeyValuePair<string, string>(f.Item1, f.Item2)))
            });

        public Page Upload(string path, string fileName, int size = 4)
        {
            var content = new MultipartFormDataContent();
            // The body is size zero bytes under the form field "file", so only the file name and
            // length vary between uploads.
            content.Add(new ByteArrayContent(new byte[size]), "file", fileName);
            return Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = content });
        }

        Page Send(HttpRequestMessage request)
        {
            var response = http.Send(request);
            var html = response.Content.ReadAsStringAsync().Result;
            // A non-success status fails the test at once, with the body as the message.
            Assert.True(response.IsSuccessStatusCode, html);
            // After redirects, the response's RequestMessage is the last request sent, so its path
            // shows where the site sent the browser.
            return new Page(response.RequestMessage.RequestUri.AbsolutePath, html);
        }
    }
}
