/*
 * Checks the new-ticket page as the running site serves it. The sections must come out in layout
 * order, and every script, style and image the page links to must be served.
 */
namespace Tickets.Tests {
    using System.Linq;
    using System.Threading.Tasks;
    using System.Net;
    using System.Text.RegularExpressions;
    using Xunit;

    [Collection("Site")]
    public class PageTests {
        private readonly SiteFixture site;

        public PageTests(SiteFixture site) {
            this.site = site;
        }

        [Fact]
        public async Task PageRendersItsSectionsThroughTheLayout() {
            string page = await site.Client.GetStringAsync(SiteFixture.PagePath);

            int assignees = page.IndexOf("id=\"ddlassignee\"");
            int body = page.IndexOf("Add new ticket");
            int footer = page.IndexOf("btn-group dropup");
            int jquery = page.IndexOf("jquery.min.js");
            int scripts = page.IndexOf("bindmaster();");
            Assert.True(page.StartsWith("<!DOCTYPE html>"), page);
            // Only the first index is checked against 0, but the chain of less-than checks then
            // puts every later marker after it too. So all five must be found, in the order
            // assignee list, body, footer, jQuery, bindmaster call.
            Assert.True(0 < assignees && assignees < body && body < footer && footer < jquery && jquery < scripts, page);
        }

        [Fact]
        public async Task EveryFileThePageAndLayoutNameAnswers() {
            string page = await site.Client.GetStringAsync(SiteFixture.PagePath);

            // Only root-relative links ending in .js, .css, .png or .svg count. Distinct keeps a
            // file linked twice from counting twice, so 14 is the number of different files.
            var files = Regex.Matches(page, "(?:src|href)=\"(/[^\"]+\\.(?:js|css|png|svg))\"")
                .Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
            Assert.Equal(14, files.Count);
            foreach (string file in files) {
                Assert.Equal(HttpStatusCode.OK, (await site.Client.GetAsync(file)).StatusCode);
            }
        }
    }
}
