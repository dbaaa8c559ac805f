/*
 * Signs users in and out with cookie authentication against the users table, and shows the login
 * and access denied pages. A POST to Login first checks the model's validation, then the login and
 * password, then the blocked flag. Only then does it issue a persistent cookie holding the claims
 * that other code reads, and redirect to a local return URL or the home page.
 */
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Web.Models;
using Web.ViewModels;

namespace Web.Controllers
{
    [Authorize]
    public class UsersController : Controller
    {
        private readonly ApplicationDbContext _context;

        public UsersController(ApplicationDbContext context)
        {
            _context = context;
        }

        [HttpGet]
        [AllowAnonymous]
        public IActionResult Login(string returnUrl = null)
        {
            // The return URL goes to the view, so the login form can post it back.
            ViewData["ReturnUrl"] = returnUrl;
            return View();
        }

        [HttpPost]
        [AllowAnonymous]
        public async Task<IActionResult> Login(LoginViewModel model, string returnUrl = null)
        {
            ViewData["ReturnUrl"] = returnUrl;
            // Empty fields fail the model's validation. The form is shown again with the field
            // messages and status 200.
            if (!ModelState.IsValid)
            {
                return View(model);
            }

            // Passwords are compared as users.Password stores them.
            User user = await _context.Users.FirstOrDefaultAsync(u => u.Login == model.Login);
            // An unknown login and a wrong password give the same message.
            if (user == null || user.Password != model.Password)
            {
                ModelState.AddModelError("", "Неверный логин или пароль");
                return View(model);
            }
            // The blocked flag is checked only after the password matches, so a blocked user with
            // a wrong password gets the generic message.
            if (user.Blocked)
            {
                ModelState.AddModelError("", "Пользователь заблокирован");
                return View(model);
            }

            // "Id" is read by LastSeenUserMiddleware and the controllers, "Role" by the policies
            // in Startup; the name claim gives the layout the login.
            var claims = new List<Claim>
            {
                new Claim("Id", user.Id.ToString()),
                new Claim("Role", user.AdminRole ? "Admin" : "User"),
                new Claim(ClaimsIdentity.DefaultNameClaimType, user.Login)
            };
            // A persistent cookie takes its expiry from the 24-hour sliding ticket set in Startup.
            await HttpContext.SignInAsync("Cookies", new ClaimsPrincipal(new ClaimsIdentity(claims, "Cookies")), new AuthenticationProperties { IsPersistent = true });

            // IsLocalUrl is false for null and for absolute URLs, so both end on Home/Index.
            if (Url.IsLocalUrl(returnUrl))
            {
                return Redirect(returnUrl);
            }
            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// The class-level Authorize still applies here, so only a signed-in user reaches this
        /// action.
        /// </summary>
        public async Task<IActionResult> Logout()
        {
            await HttpContext.SignOutAsync("Cookies");
            return RedirectToAction("Login");
        }

        [AllowAnonymous]
        public IActionResult AccessDenied()
        {
            return View();
        }
    }
}
