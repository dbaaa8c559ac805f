/*
 * Tests for the JSON endpoints that list and delete card products, menu cards and order cards.
 * Each test seeds its own enterprise, another enterprise and an admin, then checks the access
 * rules. Own rows are returned and deletable, another enterprise's rows are empty or refused for a
 * user, and an admin can read or delete them. Read and Delete hold the shared flow, and each test
 * only supplies the URL, the form field or query name, and how to get the key from a Seeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Web.Models;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// Each endpoint on rows of the user's own enterprise, of another enterprise, and as an admin
    /// on that other enterprise's rows.
    /// </summary>
    [Collection("app")]
    public class JsonEndpointTests
    {
        readonly AppFixture _app;

        public JsonEndpointTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Sends one integer form field and expects status 200 with a JSON array body. A refused
        /// read therefore shows up as an empty array, not as an error status.
        /// </summary>
        static async Task<JArray> Post(HttpClient client, string url, string name, int value)
        {
            var response = await client.PostAsync(url, new FormUrlEncodedContent(new Dictionary<string, string> { [name] = value.ToString() }));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JArray.Parse(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Reads the own rows, then the other enterprise's as the user and as an admin.
        /// </summary>
        async Task<(JArray own, JArray other, JArray admin)> Read(string url, string name, Func<Seeded, int> key)
        {
            var own = _app.Seed();
            var other = _app.Seed();
            var user = await _app.Client(own.User);
            var admin = await _app.Client(_app.Seed(admin: true).User);
            // The three posts run in order: own rows as the user, the other enterprise's rows as
            // the user, then the same rows as the admin.
            return (await Post(user, url, name, key(own)), await Post(user, url, name, key(other)), await Post(admin, url, name, key(other)));
        }

        /// <summary>
        /// The user can't delete another enterprise's row but deletes an own one; an admin deletes
        /// the other enterprise's row.
        /// </summary>
        async Task Delete(string url, Func<Seeded, int> key, Func<ApplicationDbContext, int, bool> exists)
        {
            var own = _app.Seed();
            var other = _app.Seed();
            var user = await _app.Client(own.User);
            var admin = await _app.Client(_app.Seed(admin: true).User);

            // The 404 reaches the client as the status-code pages' redirect.
            var refused = await user.DeleteAsync($"{url}?id={key(other)}");
            Assert.Equal("/Error/404", refused.Headers.Location.OriginalString);
            // The refused delete left the other enterprise's row in the database.
            Assert.True(_app.Db(db => exists(db, key(other))));

            var deleted = await user.DeleteAsync($"{url}?id={key(own)}");
            Assert.Equal(HttpStatusCode.OK, deleted.StatusCode);
            // The response body echoes the deleted row's id as the "id" property.
            Assert.Equal(key(own), (int)JObject.Parse(await deleted.Content.ReadAsStringAsync())["id"]);
            Assert.False(_app.Db(db => exists(db, key(own))));

            // The admin deletes the row the user was refused, and only after that refusal was
            // checked.
            Assert.Equal(HttpStatusCode.OK, (await admin.DeleteAsync($"{url}?id={key(other)}")).StatusCode);
            Assert.False(_app.Db(db => exists(db, key(other))));
        }

        [Fact]
        public async Task GetCardProducts()
        {
            var (own, other, admin) = await Read("/CardProducts/AJAX_GetCardProducts", "cardId", s => s.Card.Id);

            // Norm is stored as the float 0.2f, which reads back as about 0.200000003, so it is
            // compared to three decimal places.
            Assert.Equal(0.2, (double)own.Single()["norm"], 3);
            Assert.StartsWith("Продукт", (string)own.Single()["product"]["name"]);
            Assert.Empty(other);
            Assert.Single(admin);
        }

        [Fact]
        public async Task DeleteCardProduct()
        {
            await Delete("/CardProducts/AJAX_DeleteCardProduct", s => s.CardProduct.Id, (db, id) => db.CardProducts.Any(x => x.Id == id));
        }

        [Fact]
        public async Task GetMenuCards()
        {
            var (own, other, admin) = await Read("/MenuCards/AJAX_GetMenuCards", "menuId", s => s.MenuCard.MenuId);

            Assert.StartsWith("Карта", (string)own.Single()["card"]["name"]);
            // Each menu card carries its card's product rows and their products. The seed gives
            // exactly one.
            Assert.StartsWith("Продукт", (string)own.Single()["card"]["products"].Single()["product"]["name"]);
            Assert.Empty(other);
            Assert.Single(admin);
        }

        [Fact]
        public async Task GetMenuCardsByGroup()
        {
            var (own, other, admin) = await Read("/MenuCards/AJAX_GetMenuCardsByGroup", "menuId", s => s.MenuCard.MenuId);

            // This endpoint returns an array of groups, each an array of menu cards. The seed
            // gives one group holding one card.
            var group = (JArray)own.Single();
            Assert.StartsWith("Группа", (string)group.Single()["card"]["productGroup"]["name"]);
            Assert.Empty(other);
            Assert.Single(admin);
        }

        [Fact]
        public async Task DeleteMenuCard()
        {
            await Delete("/MenuCards/AJAX_DeleteMenuCard", s => s.MenuCard.Id, (db, id) => db.MenuCards.Any(x => x.Id == id));
        }

        [Fact]
        public async Task GetOrderCards()
        {
            var (own, other, admin) = await Read("/OrderCards/AJAX_GetOrderCards", "orderId", s => s.OrderCard.OrderId);

            // The seeded Count of 3 is read back as a JSON number and compared as a double.
            Assert.Equal(3.0, (double)own.Single()["count"]);
            Assert.Equal(2, (int)own.Single()["order"]["shift"]);
            Assert.Empty(other);
            Assert.Single(admin);
        }

        [Fact]
        public async Task DeleteOrderCard()
        {
            await Delete("/OrderCards/AJAX_DeleteOrderCard", s => s.OrderCard.Id, (db, id) => db.OrderCards.Any(x => x.Id == id));
        }
    }
}
