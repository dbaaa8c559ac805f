/*
 * Test fixture that starts the web program once in a temporary working folder, seeds rows and
 * signs clients in, for every test class in the "app" collection. The constructor copies the
 * program's JSON files into the new folder, makes it the process's working directory and then
 * starts the host, so the program's relative file reads use the copies. Tests reach the running
 * server through Client, SignIn and Client(User), and reach its database through Db and Seed. Each
 * Seed call writes a separate enterprise graph with unique names, so tests sharing the one
 * database don't see each other's rows unless they mean to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Web.Models;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// Starts the program once, as Program.BuildWebHost builds it, in a folder of its own that
    /// holds copies of the files it reads from its working directory.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public IWebHost Host { get; }

        public string Folder { get; }

        public AppFixture()
        {
            // AppContext.BaseDirectory ends in a separator, so four "../" steps go from
            // bin/<configuration>/<framework>/ up past the test project folder to the solution
            // folder, and "Web" is then the program's project folder.
            var source = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../Web"));
            // The created folder has a unique name, so earlier runs that left folders behind don't
            // collide with this one.
            Folder = Directory.CreateTempSubdirectory("web-tests").FullName;
            // Only the *.json files are copied. Tests write other files, such as
            // HomePageMessage.txt, into Folder themselves.
            foreach (var file in Directory.GetFiles(source, "*.json"))
            {
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            }
            // This must come before BuildWebHost. The working directory is process-wide and is
            // never restored.
            Directory.SetCurrentDirectory(Folder);
            // The argument is a command-line configuration entry that sets the default log level
            // to Warning.
            Host = Program.BuildWebHost(new[] { "--Logging:LogLevel:Default=Warning" });
            // Start returns once the server is listening, and requests are then served in the
            // background.
            Host.Start();
        }

        /// <summary>
        /// Each call gives a new client with its own cookie container, so sign-ins don't leak
        /// between clients. Redirects are not followed, so tests can assert on the 302 and its
        /// Location header. The base address assumes the program listens there.
        /// </summary>
        public HttpClient Client() =>
            new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
            {
                BaseAddress = new Uri("http://localhost:8080")
            };

        /// <summary>
        /// Runs an action on a fresh ApplicationDbContext of the program.
        /// </summary>
        public T Db<T>(Func<ApplicationDbContext, T> action)
        {
            // Each call gets its own scope, so the context is disposed when the action returns.
            // The action must therefore finish its query rather than return a deferred one.
            using (var scope = Host.Services.CreateScope())
            {
                return action(scope.ServiceProvider.GetRequiredService<ApplicationDbContext>());
            }
        }

        /// <summary>
        /// Writes a new enterprise with a user and one row of each table under it.
        /// </summary>
        public Seeded Seed(bool admin = false, bool blocked = false)
        {
            // The first ten hex digits of a new GUID make the names and login of this seed unique
            // within the shared database.
            var tag = Guid.NewGuid().ToString("N").Substring(0, 10);
            // Every seeded enterprise has the same Number. Enterprises are told apart only by
            // Name.
            var enterprise = new Enterprise { Number = "100000001", Name = "Предприятие " + tag };
            var subdivision = new Subdivision
            {
                Name = "Столовая " + tag,
                Enterprise = enterprise,
                PriceCategory = new PriceCategory { Name = "Категория", Percent = 10, Enterprise = enterprise }
            };
            var product = new Product { Name = "Продукт " + tag, StockPrice = 1.25f, CardPrice = 2.5f, Subdivision = subdivision };
            var card = new Card
            {
                Date = DateTime.Today,
                Name = "Карта " + tag,
                RecipeNumber = 42,
                Out = "200",
                Quantity = 1,
                Subdivision = subdivision,
                ProductGroup = new ProductGroup { Name = "Группа " + tag, Enterprise = enterprise },
                DishGroup = new DishGroup { Name = "Сборник", Enterprise = enterprise }
            };
            var seeded = new Seeded
            {
                User = new User { Login = "user" + tag, Password = "pass" + tag, AdminRole = admin, Blocked = blocked, Enterprise = enterprise },
                Product = product,
                Card = card,
                CardProduct = new CardProduct { Card = card, Product = product, Norm = 0.2f },
                MenuCard = new MenuCard { Card = card, Menu = new Menu { Date = DateTime.Today, Subdivision = subdivision } },
                OrderCard = new OrderCard
                {
                    Card = card,
                    Count = 3,
                    Order = new Order { Date = DateTime.Today, Shift = 2, Subdivision = subdivision, Worker = new Worker { Name = "Мастер", Subdivision = subdivision } }
                }
            };
            // AddRange also adds every entity reachable through navigation properties, such as the
            // enterprise, subdivision and groups. Shared instances like card and product are
            // inserted once. SaveChanges fills in the generated Ids, which tests then read from
            // the returned Seeded.
            return Db(db =>
            {
                db.AddRange(seeded.User, seeded.CardProduct, seeded.MenuCard, seeded.OrderCard);
                db.SaveChanges();
                return seeded;
            });
        }

        /// <summary>
        /// The form field names match the login model's properties, and returnUrl is bound to the
        /// action's own parameter.
        /// </summary>
        public Task<HttpResponseMessage> SignIn(HttpClient client, string login, string password, string returnUrl = null) =>
            client.PostAsync("/Users/Login", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["Login"] = login,
                ["Password"] = password,
                ["returnUrl"] = returnUrl
            }));

        /// <summary>
        /// The page's text with the HTML encoding of its Cyrillic undone.
        /// </summary>
        public static async Task<string> Text(HttpResponseMessage response) =>
            WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync());

        /// <summary>
        /// A client signed in as the user.
        /// </summary>
        public async Task<HttpClient> Client(User user)
        {
            // A failed sign-in re-renders the form with status 200, so the redirect asserted below
            // is what shows the sign-in succeeded.
            var client = Client();
            var response = await SignIn(client, user.Login, user.Password);
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            return client;
        }

        public void Dispose()
        {
            // The host is stopped before its working folder is deleted.
            Host.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Holds the entity instances passed to Seed's SaveChanges, so their Id and foreign key fields
    /// hold the database values.
    /// </summary>
    public class Seeded
    {
        public User User;
        public Product Product;
        public Card Card;
        public CardProduct CardProduct;
        public MenuCard MenuCard;
        public OrderCard OrderCard;
    }

    /// <summary>
    /// Every test class marked [Collection("app")] shares this one AppFixture, and xUnit runs those
    /// classes one at a time. That matters because they share the working directory and the files
    /// in it.
    /// </summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
