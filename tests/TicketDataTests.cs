/*
 * Checks the ticketdata action and the page built from it. The action must answer the data file's
 * four lists unchanged and in order. Names with quotes and angle brackets must show in the page's
 * dropdowns and submit buttons as written text, not as markup. The second test overwrites the
 * shared ticketdata.json and puts the saved text back in a finally block, so later tests see the
 * original data.
 */
namespace Tickets.Tests {
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web.Script.Serialization;
    using OpenQA.Selenium.Chrome;
    using Xunit;

    [Collection("Site")]
    public class TicketDataTests {
        private readonly SiteFixture site;

        public TicketDataTests(SiteFixture site) {
            this.site = site;
        }

        [Fact]
        public async Task TicketDataAnswersTheFourListsOfTheDataFile() {
            // The action only takes POST; an empty body with a JSON content type is enough to
            // reach it.
            var content = new StringContent("");
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            HttpResponseMessage response = await site.Client.PostAsync("/Admin/TicketsAdmin/ticketdata", content);

            var serializer = new JavaScriptSerializer();
            var answer = serializer.Deserialize<List<List<Dictionary<string, object>>>>(await response.Content.ReadAsStringAsync());
            var file = serializer.Deserialize<Dictionary<string, object>>(File.ReadAllText(site.AppData("ticketdata.json")));
            var fields = new[] {
                new[] { "group", "user_id", "user_name" },
                new[] { "priority_id", "priority_name" },
                new[] { "brand_id", "brand_name" },
                new[] { "status_id", "status_name" },
            };
            Assert.Equal(4, answer.Count);
            for (int i = 0; i < 4; i++) {
                Assert.NotEmpty(answer[i]);
                // Compares key arrays, so each entry must have exactly these fields and in this
                // order, as the data file lists them.
                Assert.All(answer[i], entry => Assert.Equal(fields[i], entry.Keys.ToArray()));
            }
            // Serializing both sides compares every value and the order of entries in one step
            // against the file itself.
            Assert.Equal(
                serializer.Serialize(new[] { file["users"], file["priorities"], file["brands"], file["statuses"] }),
                serializer.Serialize(answer));
        }

        [Fact]
        public void NamesShowInThePageAsTheyAreWritten() {
            string file = site.AppData("ticketdata.json");
            string data = File.ReadAllText(file);
            try {
                // Each name holds angle brackets, and the group also holds double quotes. If the
                // page built its HTML by joining strings, these would become tags or break
                // attributes instead of showing as text.
                File.WriteAllText(file, @"{
  ""users"": [ { ""group"": ""Support \""Tier 2\"""", ""user_id"": 1, ""user_name"": ""Tom Hale <IT>"" } ],
  ""priorities"": [ { ""priority_id"": 1, ""priority_name"": ""High <24h>"" } ],
  ""brands"": [ { ""brand_id"": 1, ""brand_name"": ""Acme <EU>"" } ],
  ""statuses"": [ { ""status_id"": 1, ""status_name"": ""Open <new>"" }, { ""status_id"": 2, ""status_name"": ""On hold <vendor>"" } ]
}");
                using (ChromeDriver browser = site.OpenPage()) {
                    // The group is read from the optgroup's label, and each list's second option
                    // is read after its first. There is one submit button per status, each with
                    // the text "Submit as", two spaces, then the status name.
                    Assert.Equal(
                        "Support \"Tier 2\"|Tom Hale <IT>|High <24h>|Acme <EU>|Submit as  Open <new>|Submit as  On hold <vendor>",
                        browser.ExecuteScript("return [$('#ddlassignee optgroup').attr('label'), $('#ddlassignee option').eq(1).text(), " +
                            "$('#ddlpriority option').eq(1).text(), $('#ddlbrand option').eq(1).text()]" +
                            ".concat($('.sticket').map(function () { return $(this).text(); }).get()).join('|');"));
                }
            } finally {
                File.WriteAllText(file, data);
            }
        }
    }
}
