/*
 * Configures services and the request pipeline. ConfigureServices registers the MySQL-backed
 * database context, cookie authentication, claim-based policies and MVC with Newtonsoft JSON.
 * Configure then builds the pipeline in order: error handling, a Russian culture with a dot
 * decimal separator, static files, status-code redirects, authentication, the last-seen middleware
 * and MVC routing.
 */
using System.Collections.Generic;
using System.Globalization;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Web.Middlewares;
using Web.Models;

namespace Web
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            string connection = Configuration.GetConnectionString("DefaultConnection");
            services.AddDbContext<ApplicationDbContext>
                (options => options.UseMySQL(connection));
            // The scheme named "Cookies" redirects unauthenticated users to /Users/Login and
            // forbidden ones to /Users/AccessDenied.
            services.AddAuthentication("Cookies").AddCookie(options =>
            {
                options.AccessDeniedPath = new PathString("/Users/AccessDenied");
                options.LoginPath = new PathString("/Users/Login");
                options.LogoutPath = new PathString("/Users/Logout");
                // With sliding expiration the 24-hour cookie is reissued once more than half its
                // lifetime has passed. An active user therefore stays signed in, while one idle
                // for a full day must log in again.
                options.ExpireTimeSpan = System.TimeSpan.FromHours(24);
                options.SlidingExpiration = true;
            });
            services.AddAuthorization(opts =>
            {
                // Each policy requires a "Role" claim with exactly that value, so a principal
                // whose only role claim is "Admin" does not satisfy "ForUsers".
                opts.AddPolicy("OnlyForAdmins", policy =>
                {
                    policy.RequireClaim("Role", "Admin");
                });
                opts.AddPolicy("ForUsers", policy =>
                {
                    policy.RequireClaim("Role", "User");
                });
            });

            services
                .AddMvc(options => options.EnableEndpointRouting = false)
                .AddRazorPagesOptions(options => { options.Conventions.AuthorizeFolder("/Help"); })
                .AddNewtonsoftJson(options => options.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore);
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IHostingEnvironment env)
        {
            if (env.IsDevelopment())
            {
                app.UseBrowserLink();
                app.UseDeveloperExceptionPage();
            }
            else
            {
                app.UseExceptionHandler("/Home/Error");
            }

            CultureInfo russianCulture = new CultureInfo("ru-RU");
            // A dot replaces the Russian comma separator, so "12.5" binds to a float and prints
            // the same way. It is the only supported culture, so every request uses it.
            russianCulture.NumberFormat.NumberDecimalSeparator = ".";
            russianCulture.NumberFormat.CurrencyDecimalSeparator = ".";
            russianCulture.NumberFormat.CurrencySymbol = "BYN";

            app.UseRequestLocalization(new RequestLocalizationOptions()
            {
                DefaultRequestCulture = new RequestCulture(russianCulture),
                SupportedCultures = new List<CultureInfo>() { russianCulture },
                SupportedUICultures = new List<CultureInfo>() { russianCulture }
            });

            app.UseStaticFiles();
            // Error status codes redirect to a matching path, for example a 404 goes to
            // /Error/404.
            app.UseStatusCodePagesWithRedirects("/Error/{0}");
            // Authentication must come before the last-seen middleware so that context.User is
            // populated. That middleware must come before MVC so Items["Online"] is set for
            // controllers and views.
            app.UseAuthentication();
            app.UseLastSeenUser();
            app.UseMvcWithDefaultRoute();
        }
    }
}
