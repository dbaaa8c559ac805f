/*
 * Tests for the home controller's pages. They check that the index filters rows by the signed-in
 * user's enterprise, and that the release notes and feedback pages read and write JSON files in
 * the fixture's folder. They also check that an unknown path lands on the 404 page. The files are
 * written into the program's working folder just before the request, and deleted or reset
 * afterwards so later tests start from a known state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Web.Models;
using Xunit;

namespace Web.Tests
{
    [Collection("app")]
    public class HomeTests
    {
        readonly AppFixture _app;

        public HomeTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Paths here point into the program's working directory, where it reads and writes these
        /// files.
        /// </summary>
        string InFolder(string name) => Path.Combine(_app.Folder, name);

        [Fact]
        public async Task IndexListsOwnEnterpriseRowsAndTheMessage()
        {
            var own = _app.Seed();
            var other = _app.Seed();
            var admin = _app.Seed(admin: true);
            // The trailing blank lines are there to check that the message still shows. Only the
            // text itself is asserted.
            File.WriteAllText(InFolder("HomePageMessage.txt"), "Санитарный день в пятницу\n\n");

            var forUser = await AppFixture.Text(await (await _app.Client(own.User)).GetAsync("/"));
            var forAdmin = await AppFixture.Text(await (await _app.Client(admin.User)).GetAsync("/"));
            // The file is removed right after both requests, so later tests see a home page
            // without a message.
            File.Delete(InFolder("HomePageMessage.txt"));

            Assert.Contains("Санитарный день в пятницу", forUser);
            foreach (var name in new[] { own.Card.Name, own.Product.Name, own.Card.Subdivision.Name })
            {
                Assert.Contains(name, forUser);
            }
            // A regular user sees nothing of another enterprise's cards, products or subdivisions,
            // while the admin's page below lists rows of both enterprises.
            Assert.DoesNotContain(other.Card.Name, forUser);
            Assert.DoesNotContain(other.Product.Name, forUser);
            Assert.DoesNotContain(other.Card.Subdivision.Name, forUser);
            Assert.Contains(own.Card.Name, forAdmin);
            Assert.Contains(other.Card.Name, forAdmin);
        }

        [Fact]
        public async Task ReleaseNotesRenderTheFileOrAnswer404()
        {
            var client = await _app.Client(_app.Seed().User);
            // A fresh version string makes the assertion match this very write, not a release
            // notes file left by an earlier run.
            var ver = "9." + Guid.NewGuid().ToString("N").Substring(0, 6);
            File.WriteAllText(InFolder("ReleaseNotes.json"), JsonConvert.SerializeObject(new[]
            {
                new _ReleaseNote
                {
                    Ver = ver,
                    Date = "2026-12-01",
                    Description = new ReleaseNoteDescription
                    {
                        New = new List<string> { "Новая запись" },
                        Improved = new List<string>(),
                        Fixed = new List<string> { "Исправленная запись" },
                        Deleted = new List<string>()
                    }
                }
            }));

            var notes = await client.GetAsync("/Home/ReleaseNotes");
            var text = await AppFixture.Text(notes);
            Assert.Equal(HttpStatusCode.OK, notes.StatusCode);
            Assert.Contains($"<strong>{ver}</strong> / ", text);
            Assert.Contains("Новая запись", text);
            Assert.Contains("Исправленная запись", text);
            Assert.Contains("<title>Что нового</title>", text);
            // The logout link shows the page was rendered inside the signed-in layout.
            Assert.Contains("/Users/Logout", text);

            File.Delete(InFolder("ReleaseNotes.json"));
            // With the file gone, the page answers 404, which reaches the client as a redirect to
            // the error page.
            var missing = await client.GetAsync("/Home/ReleaseNotes");
            Assert.Equal("/Error/404", missing.Headers.Location.OriginalString);
        }

        [Fact]
        public async Task FeedbackIsStoredWithTheUserAndAnEmptyTitleIsRefused()
        {
            var user = _app.Seed().User;
            var client = await _app.Client(user);
            // Resetting the file to an empty array is what lets Assert.Single below count only
            // this test's entry.
            File.WriteAllText(InFolder("Feedbacks.json"), "[]");
            var title = "Отзыв " + Guid.NewGuid().ToString("N");

            // The empty title is posted first. Because the file ends up with a single entry, the
            // refused post stored nothing.
            var refused = await client.PostAsync("/Home/Feedbacks", new FormUrlEncodedContent(new Dictionary<string, string> { ["Title"] = "", ["Body"] = "Текст" }));
            var stored = await client.PostAsync("/Home/Feedbacks", new FormUrlEncodedContent(new Dictionary<string, string> { ["Title"] = title, ["Body"] = "Текст" }));

            Assert.Contains("Введите заголовок", await AppFixture.Text(refused));
            Assert.Contains(title, await AppFixture.Text(stored));
            var feedback = Assert.Single(JsonConvert.DeserializeObject<List<_Feedback>>(File.ReadAllText(InFolder("Feedbacks.json"))));
            Assert.Equal(title, feedback.Title);
            // The stored user is the login followed by the id in square brackets.
            Assert.Equal($"{user.Login} [{user.Id}]", feedback.User);
            Assert.True(feedback.Date > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public async Task UnknownPathEndsOnThe404Page()
        {
            var client = await _app.Client(_app.Seed().User);

            var unknown = await client.GetAsync("/No/Such/Page");
            // Redirects aren't followed automatically, so the Location header is requested by hand
            // to reach the error page.
            var page = await client.GetAsync(unknown.Headers.Location);

            Assert.Equal("/Error/404", unknown.Headers.Location.OriginalString);
            Assert.Contains("Ошибка 404", await AppFixture.Text(page));
        }
    }
}
