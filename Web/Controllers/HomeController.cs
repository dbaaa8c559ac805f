/*
 * Serves the signed-in home area. The index page combines an optional message from a text file,
 * the application version and the five newest menus, cards, products and orders. Release notes are
 * read from a JSON file, and posted feedback is appended to another JSON file. The entity queries
 * come from properties that look up the current user through the "Id" claim and, for users without
 * the admin role, keep only rows whose subdivision belongs to that user's enterprise. File paths
 * are relative, so they resolve against the process working directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Web.Models;
using Microsoft.Extensions.PlatformAbstractions;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Authorization;

namespace Web.Controllers
{
    /// <summary>
    /// Every action here, the error pages included, requires an authenticated user, whose "Id"
    /// claim CurrentUser reads.
    /// </summary>
    [Authorize]
    public class HomeController : Controller
    {
        private readonly ApplicationDbContext _context;
        /// <summary>
        /// The lock is static so that all controller instances share it, because a new controller
        /// is created for each request.
        /// </summary>
        private static readonly object FeedbacksLock = new object();

        public HomeController(ApplicationDbContext context)
        {
            _context = context;
        }

        public async Task<IActionResult> Index()
        {
            var homePageFile = "HomePageMessage.txt";
            if (System.IO.File.Exists(homePageFile))
            {
                string message = null;

                using (var sr = new StreamReader(homePageFile))
                {
                    message = await sr.ReadToEndAsync();
                }

                // Trailing whitespace is removed, so a file that holds only newlines counts as
                // empty and sets no message.
                message = message.TrimEnd();

                if (message != "")
                {
                    ViewData["HomePageMessage"] = message;
                }
            }

            ViewData["Version"] = PlatformServices.Default.Application.ApplicationVersion;

            // The highest Ids are taken as the newest, and Take(5) runs in the database. Each
            // scoped property reads CurrentUser again, so each line also runs its own user lookup.
            ViewData["Menus"] = await _menus.OrderByDescending(s => s.Id).Take(5).ToListAsync();
            ViewData["Cards"] = await _cards.OrderByDescending(s => s.Id).Take(5).ToListAsync();
            ViewData["Products"] = await _products.OrderByDescending(s => s.Id).Take(5).ToListAsync();
            // Only orders load their Subdivision, so the view can show it next to each order.
            ViewData["Orders"] = await _orders.OrderByDescending(s => s.Id).Take(5).Include(c => c.Subdivision).ToListAsync();

            return View();
        }

        public IActionResult ReleaseNotes()
        {
            var releaseNotesFile = "ReleaseNotes.json";

            if (System.IO.File.Exists(releaseNotesFile))
            {
                string text = null;
                using (var sr = new StreamReader(releaseNotesFile))
                {
                    text = sr.ReadToEnd();
                }

                // The view model is the list exactly as deserialized from the file.
                var releaseNotes = JsonConvert.DeserializeObject<List<_ReleaseNote>>(text);

                return View(releaseNotes);
            }
            return NotFound();
        }

        [HttpGet]
        [ActionName("Feedbacks")]
        public IActionResult FeedbacksGet()
        {
            // A GET of Feedbacks always answers 404, so the action is reached only by a form POST.
            return NotFound();
        }

        [HttpPost]
        [ActionName("Feedbacks")]
        public IActionResult FeedbacksPost(_Feedback feedback)
        {
            if (ModelState.IsValid)
            {
                var feedbacksFile = "Feedbacks.json";
                // Feedback is only stored when the file already exists; otherwise it is dropped
                // and the view renders without a list. One request at a time reads and rewrites it.
                lock (FeedbacksLock)
                if (System.IO.File.Exists(feedbacksFile))
                {
                    string text = null;
                    using (var sr = new StreamReader(feedbacksFile))
                    {
                        text = sr.ReadToEnd();
                    }
                    // DeserializeObject returns null for an empty file or literal null, and the
                    // fallback turns that into an empty list.
                    var feedbacks = JsonConvert.DeserializeObject<List<_Feedback>>(text) ?? new List<_Feedback>();

                    // Date and User are always set on the server, replacing any values the client
                    // posted.
                    feedback.Date = DateTime.Now;
                    feedback.User = $"{CurrentUser.Login} [{CurrentUser.Id}]";

                    // Each new entry starts unchecked, whatever Check value was submitted.
                    feedback.Check = false;
                    feedbacks.Add(feedback);

                    text = JsonConvert.SerializeObject(feedbacks);

                    // This StreamWriter overload truncates the file, so the whole list is
                    // rewritten each time.
                    using (var sw = new StreamWriter(feedbacksFile))
                    {
                        sw.Write(text);
                    }

                    ViewData["Feedbacks"] = feedbacks;
                    ViewData["Hide"] = true;
                }

                return View();
            }
            // An invalid model shows the form again with the posted values and validation errors.
            return View(feedback);
        }

        public IActionResult Error()
        {
            // The current Activity id is preferred, and the request's trace identifier is used
            // when no activity exists.
            return View(new ErrorViewModel { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
        }

        [Route("/Error/404")]
        public IActionResult Error404()
        {
            return View();
        }

        private User CurrentUser
        {
            get
            {
                var id = User.Claims.FirstOrDefault(c => c.Type == "Id").Value;
                // The user's Id is compared as text against the claim value. The result is null
                // when no user matches, and Enterprise is loaded with it.
                return _context.Users.Include(c => c.Enterprise).FirstOrDefault(u => u.Id.ToString() == id);
            }
        }

        private IQueryable<Order> _orders
        {
            get
            {
                // Admins get the full set with no enterprise filter; the other three properties
                // follow the same rule.
                if (CurrentUser.AdminRole)
                {
                    return _context.Orders;
                }
                return _context.Orders.Where(s => s.Subdivision.EnterpriseId == CurrentUser.EnterpriseId);
            }
        }

        private IQueryable<Product> _products
        {
            get
            {
                if (CurrentUser.AdminRole)
                {
                    return _context.Products;
                }
                return _context.Products.Where(s => s.Subdivision.EnterpriseId == CurrentUser.EnterpriseId);
            }
        }

        private IQueryable<Card> _cards
        {
            get
            {
                if (CurrentUser.AdminRole)
                {
                    return _context.Cards;
                }
                return _context.Cards.Where(s => s.Subdivision.EnterpriseId == CurrentUser.EnterpriseId);
            }
        }

        private IQueryable<Menu> _menus
        {
            get
            {
                if (CurrentUser.AdminRole)
                {
                    return _context.Menus;
                }
                return _context.Menus.Where(s => s.Subdivision.EnterpriseId == CurrentUser.EnterpriseId);
            }
        }
    }
}
