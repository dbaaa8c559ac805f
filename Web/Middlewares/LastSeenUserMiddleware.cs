/*
 * Updates the signed-in user's last-seen time and counts recently active users on each request
 * that reaches it. The count goes into the request's Items for later components, and then the next
 * component runs. The extension class adds it to the pipeline.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Web.Models;

namespace Web.Middlewares
{
    public class LastSeenUserMiddleware
    {
        readonly RequestDelegate _next;

        public LastSeenUserMiddleware(RequestDelegate next)
        {
            _next = next;
        }

        /// <summary>
        /// The database context is a parameter of InvokeAsync rather than of the constructor. The
        /// middleware instance is created once, while the context is resolved for each request.
        /// </summary>
        public async Task InvokeAsync(HttpContext context, ApplicationDbContext db)
        {
            if (context.User.Identity.IsAuthenticated)
            {
                // Authenticated principals are expected to carry an "Id" claim. Its text is
                // compared with each user's numeric Id rendered as a string.
                string id = context.User.Claims.FirstOrDefault(c => c.Type == "Id").Value;
                User user = db.Users.FirstOrDefault(u => u.Id.ToString() == id);
                if (user != null)
                {
                    user.LastSeen = DateTime.Now;
                    db.Update(user);
                    await db.SaveChangesAsync();
                }
            }

            // This runs after the save, so the current user is included. For a request at 12:10,
            // anyone last seen at 12:07 or later is counted, and anonymous requests still get the
            // count.
            context.Items["Online"] = db.Users.Where(u => u.LastSeen >= DateTime.Now.AddMinutes(-3)).Count();
            await _next.Invoke(context);
        }
    }

    public static class LastSeenUserMiddlewareExtensions
    {
        public static IApplicationBuilder UseLastSeenUser(this IApplicationBuilder builder)
        {
            return builder.UseMiddleware<LastSeenUserMiddleware>();
        }
    }
}
