/*
 * Checks that an anonymous request to the home page is redirected to the login page. Only the
 * redirect's path is compared, so any query string on the redirect is ignored.
 */
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Web.Tests
{
    [Collection("app")]
    public class StartTests
    {
        readonly AppFixture _app;

        public StartTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public async Task AnonymousRequestIsRedirectedToLogin()
        {
            var response = await _app.Client().GetAsync("/");

            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.Equal("/Users/Login", response.Headers.Location.AbsolutePath);
        }
    }
}
