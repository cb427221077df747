namespace Tickets.Tests {
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web.Script.Serialization;
    using Xunit;

    [Collection("Site")]
    public class TicketDataTests {
        private readonly SiteFixture site;

        public TicketDataTests(SiteFixture site) {
            this.site = site;
        }

        [Fact]
        public async Task TicketDataAnswersTheFourListsOfTheDataFile() {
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
                Assert.All(answer[i], entry => Assert.Equal(fields[i], entry.Keys.ToArray()));
            }
            Assert.Equal(
                serializer.Serialize(new[] { file["users"], file["priorities"], file["brands"], file["statuses"] }),
                serializer.Serialize(answer));
        }
    }
}
