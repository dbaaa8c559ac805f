using System;
using System.IO;
using System.Net;
using System.Net.Http;
using Microsoft.AspNetCore.Hosting;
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
            var source = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../src"));
            Folder = Directory.CreateTempSubdirectory("web-tests").FullName;
            foreach (var file in Directory.GetFiles(source, "*.json"))
            {
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            }
            Directory.SetCurrentDirectory(Folder);
            Host = Program.BuildWebHost(new[] { "--Logging:LogLevel:Default=Warning" });
            Host.Start();
        }

        public HttpClient Client() =>
            new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
            {
                BaseAddress = new Uri("http://localhost:8080")
            };

        public void Dispose()
        {
            Host.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
