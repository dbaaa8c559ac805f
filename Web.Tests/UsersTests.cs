/*
 * Tests for sign-in and sign-out through UsersController. They cover the cookie's lifetime, the
 * LastSeen update, which return URLs are honoured, the refusal messages and that logout ends the
 * session.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Web.Tests
{
    [Collection("app")]
    public class UsersTests
    {
        readonly AppFixture _app;

        public UsersTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public async Task SignInReachesHomeAndMarksTheUserSeen()
        {
            var seeded = _app.Seed();
            var client = _app.Client();

            var response = await _app.SignIn(client, seeded.User.Login, seeded.User.Password);
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.Equal("/", response.Headers.Location.OriginalString);
            // Only the authentication cookie is picked out from all the Set-Cookie headers.
            var cookie = response.Headers.GetValues("Set-Cookie").Single(c => c.StartsWith(".AspNetCore.Cookies="));
            var expires = DateTimeOffset.Parse(Regex.Match(cookie, "expires=([^;]+)").Groups[1].Value);
            // The window from 23 to 25 hours around a 24-hour expiry allows for time passing and
            // for the coarse precision of the cookie's date.
            Assert.InRange(expires, DateTimeOffset.UtcNow.AddHours(23), DateTimeOffset.UtcNow.AddHours(25));

            var home = await client.GetAsync("/");
            Assert.Equal(HttpStatusCode.OK, home.StatusCode);
            Assert.Contains(seeded.User.Login, await AppFixture.Text(home));
            // The home request made after sign-in is what sets LastSeen, so it must be within the
            // last minute.
            var lastSeen = _app.Db(db => db.Users.Single(u => u.Id == seeded.User.Id).LastSeen);
            Assert.True(lastSeen > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public async Task SignInGoesBackToALocalReturnUrlOnly()
        {
            var seeded = _app.Seed();

            var local = await _app.SignIn(_app.Client(), seeded.User.Login, seeded.User.Password, "/Home/ReleaseNotes");
            // An absolute URL to another host fails the local check and falls back to the home
            // page.
            var foreign = await _app.SignIn(_app.Client(), seeded.User.Login, seeded.User.Password, "http://example.com/");

            Assert.Equal("/Home/ReleaseNotes", local.Headers.Location.OriginalString);
            Assert.Equal("/", foreign.Headers.Location.OriginalString);
        }

        [Fact]
        public async Task SignInRefusesWrongPasswordBlockedUserAndEmptyFields()
        {
            var seeded = _app.Seed();
            var blocked = _app.Seed(blocked: true);
            // All four refused attempts share one client, so the final request proves that none of
            // them left a session behind.
            var client = _app.Client();

            var wrong = await _app.SignIn(client, seeded.User.Login, "wrong");
            var unknown = await _app.SignIn(client, "nobody" + Guid.NewGuid().ToString("N"), "wrong");
            var locked = await _app.SignIn(client, blocked.User.Login, blocked.User.Password);
            var empty = await _app.SignIn(client, "", "");

            Assert.Contains("Неверный логин или пароль", await AppFixture.Text(wrong));
            Assert.Contains("Неверный логин или пароль", await AppFixture.Text(unknown));
            Assert.Contains("Пользователь заблокирован", await AppFixture.Text(locked));
            var emptyText = await AppFixture.Text(empty);
            Assert.Contains("Введите логин", emptyText);
            Assert.Contains("Введите пароль", emptyText);
            Assert.All(new[] { wrong, unknown, locked, empty }, r => Assert.Equal(HttpStatusCode.OK, r.StatusCode));
            Assert.Equal(HttpStatusCode.Redirect, (await client.GetAsync("/")).StatusCode);
        }

        [Fact]
        public async Task LogoutSignsOut()
        {
            var client = await _app.Client(_app.Seed().User);

            var logout = await client.GetAsync("/Users/Logout");
            var home = await client.GetAsync("/");

            Assert.Equal("/Users/Login", logout.Headers.Location.OriginalString);
            // Comparing only the path ignores any query string carried by the login redirect.
            Assert.Equal("/Users/Login", home.Headers.Location.AbsolutePath);
        }
    }
}
