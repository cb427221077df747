/*
 * Starts the site once for every test in the "Site" collection by running start.sh on a port the
 * OS picks. It then polls the new-ticket page until it answers 200, and stops the process at the
 * end. Tests reach the site through Client and through OpenPage, which drives headless Chromium.
 * They reach its files through AppData.
 */
namespace Tickets.Tests {
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using OpenQA.Selenium;
    using OpenQA.Selenium.Chrome;
    using OpenQA.Selenium.Support.UI;
    using Xunit;

    /// <summary>
    /// The site, started once for all tests the way the README starts it, on a free port.
    /// </summary>
    public class SiteFixture : IDisposable {
        public const string PagePath = "/Admin/TicketsAdmin/AdminNewTicket";

        private readonly Process site;
        private readonly StringBuilder output = new StringBuilder();

        public string Root { get; }
        public HttpClient Client { get; }

        public SiteFixture() {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder to the first folder that holds start.sh,
            // taken as the repository root.
            while (!File.Exists(Path.Combine(Root, "start.sh"))) {
                Root = Path.GetDirectoryName(Root.TrimEnd('/'));
            }

            // Port 0 makes the OS choose a free port; the listener is stopped at once so the site
            // can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var start = new ProcessStartInfo("bash", "start.sh") {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["PORT"] = port.ToString();
            site = Process.Start(start);
            // Output events arrive on other threads, hence the lock. The collected text is only
            // shown if startup fails.
            site.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            site.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            site.BeginOutputReadLine();
            site.BeginErrorReadLine();

            Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + port) };
            DateTime deadline = DateTime.UtcNow.AddMinutes(5);
            while (true) {
                try {
                    // .Result wraps a refused connection in an AggregateException, which just
                    // means the site is not listening yet.
                    if (Client.GetAsync(PagePath).Result.StatusCode == HttpStatusCode.OK) {
                        break;
                    }
                } catch (AggregateException) {
                }
                if (site.HasExited || DateTime.UtcNow > deadline) {
                    // A constructor that throws leaves no fixture for xUnit to dispose, so the
                    // process is stopped here first.
                    Dispose();
                    throw new InvalidOperationException("The site did not start:\n" + output);
                }
                Thread.Sleep(1000);
            }
        }

        public string AppData(string path) {
            return Path.Combine(Root, "src", "App_Data", path);
        }

        /// <summary>
        /// Opens the page in headless Chromium, once bindmaster has drawn the submit buttons and the
        /// editor is ready.
        /// </summary>
        public ChromeDriver OpenPage() {
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox", "--disable-dev-shm-usage");
            var browser = new ChromeDriver(ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver"), options);
            // BaseAddress prints with a trailing '/', so the path's leading '/' is trimmed to
            // avoid a double slash.
            browser.Navigate().GoToUrl(Client.BaseAddress + PagePath.TrimStart('/'));
            new WebDriverWait(browser, TimeSpan.FromSeconds(30)).Until(b => (bool)((IJavaScriptExecutor)b).ExecuteScript(
                "return $('.sticket').length > 0 && CKEDITOR.instances.txtDescription.status == 'ready';"));
            return browser;
        }

        public void Dispose() {
            if (!site.HasExited) {
                // Sends SIGTERM to the bash process, then waits up to 30 seconds for it to exit.
                Process.Start("kill", "-TERM " + site.Id).WaitForExit();
                site.WaitForExit(30000);
            }
        }
    }

    /// <summary>
    /// Binds the name "Site" to the fixture. Every class marked [Collection("Site")] shares one
    /// instance, and their tests run one at a time.
    /// </summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> {
    }
}
