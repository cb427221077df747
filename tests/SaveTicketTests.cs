/*
 * Posts tickets to SaveTicket the way the page does, then reads the stored JSON files straight
 * from App_Data. The checks are numbering, stored fields, attachments, the error answer, and that
 * repeated submit clicks in a real browser save one ticket. Numbering checks rely on no other save
 * running between two posts. The shared "Site" collection gives that by running its test classes
 * one at a time.
 */
namespace Tickets.Tests {
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Http;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web.Script.Serialization;
    using OpenQA.Selenium;
    using OpenQA.Selenium.Chrome;
    using OpenQA.Selenium.Support.UI;
    using Xunit;

    [Collection("Site")]
    public class SaveTicketTests {
        private readonly SiteFixture site;
        private readonly JavaScriptSerializer serializer = new JavaScriptSerializer();

        public SaveTicketTests(SiteFixture site) {
            this.site = site;
        }

        /// <summary>
        /// All ids are strings, as the page posts them. The comment holds HTML, which only gets
        /// through because SaveTicket skips request validation.
        /// </summary>
        private Dictionary<string, object> Ticket(string attachedFiles) {
            return new Dictionary<string, object> {
                { "ticket_id", "0" },
                { "subject", "Printer jams" },
                { "comment", "<p>It jams <b>every</b> morning.</p>" },
                { "assignee", "2" },
                { "laststatus", "3" },
                { "attached_files", attachedFiles },
                { "brand", "0" },
                { "ccs", "ann@example.org,bob@example.org" },
                { "priority", "1" },
            };
        }

        /// <summary>
        /// Posts a ticket as the page does, and answers the reply.
        /// </summary>
        private async Task<Dictionary<string, object>> Save(Dictionary<string, object> ticket) {
            // Posted as a JSON body, so MVC binds the fields onto the Ticket model by name.
            var content = new StringContent(serializer.Serialize(ticket), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await site.Client.PostAsync("/Admin/TicketsAdmin/SaveTicket", content);
            return serializer.Deserialize<Dictionary<string, object>>(await response.Content.ReadAsStringAsync());
        }

        private Dictionary<string, object> Stored(int ticketno) {
            return serializer.Deserialize<Dictionary<string, object>>(
                File.ReadAllText(site.AppData(Path.Combine("tickets", ticketno + ".json"))));
        }

        [Fact]
        public async Task TicketsGetConsecutiveNumbersAndAreStoredWithTheirAttachments() {
            string id = await UploadTests.Upload(site, "jam.jpg", new byte[] { 1, 2, 3 });
            var files = new[] { new Dictionary<string, string> { { "filename", "jam.jpg" }, { "fileuniqueid", id } } };
            var withFile = Ticket(serializer.Serialize(files));
            // A single entry named "0" is the page's way of saying no file. SaveTicket filters it
            // out, so this ticket must be stored with an empty attachments list.
            var withNone = Ticket("[{\"filename\":\"0\",\"fileuniqueid\":\"\"}]");

            // JavaScriptSerializer reads a small whole number as an int, so the boxed value can be
            // unboxed directly.
            int first = (int)(await Save(withFile))["Newticketno"];
            int second = (int)(await Save(withNone))["Newticketno"];

            Assert.Equal(first + 1, second);
            Dictionary<string, object> stored = Stored(first);
            foreach (string field in new[] { "ticket_id", "subject", "comment", "assignee", "laststatus", "brand", "ccs", "priority" }) {
                Assert.Equal(withFile[field], stored[field]);
            }
            // Stored attachments come back as dictionaries, so both sides are serialized to
            // compare names, ids and order at once.
            Assert.Equal(serializer.Serialize(files), serializer.Serialize(stored["attachments"]));
            Assert.Empty((IList)Stored(second)["attachments"]);
        }

        [Fact]
        public async Task AttachedFilesThatAreNotJsonAnswerAnError() {
            // "jam.jpg" is not JSON, so deserializing it throws inside SaveTicket. Its catch then
            // answers only ErrorMessage, before any number is taken or file written.
            Dictionary<string, object> answer = await Save(Ticket("jam.jpg"));

            Assert.True(answer.ContainsKey("ErrorMessage"));
            Assert.False(answer.ContainsKey("Newticketno"));
        }

        [Fact]
        public void ClickingSubmitAgainOrAnotherStatusSavesTheTicketOnce() {
            string folder = site.AppData("tickets");
            // The folder may not exist yet if no ticket was ever saved, so zero is the starting
            // count then.
            int before = Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;

            using (ChromeDriver browser = site.OpenPage()) {
                browser.ExecuteScript("$('#ddlassignee').val('2'); $('#txtSubject').val('Printer jams');" +
                    "CKEDITOR.instances.txtDescription.setData('<p>It jams.</p>');");
                var wait = new WebDriverWait(browser, System.TimeSpan.FromSeconds(30));
                wait.Until(b => (string)((IJavaScriptExecutor)b).ExecuteScript("return CKEDITOR.instances.txtDescription.getData();") != "");
                // The first button is clicked twice and the second once, all before any reply. The
                // test passes only if these three clicks leave exactly one new ticket file.
                browser.ExecuteScript("var buttons = $('.sticket'); buttons[0].click(); buttons[0].click(); buttons[1].click();");
                wait.Until(b => b.Url.Contains("ticketno="));
            }
            // After the redirect, this pause gives any further save the clicks sent time to be
            // written before the files are counted.
            Thread.Sleep(1000);

            Assert.Equal(before + 1, Directory.GetFiles(folder).Length);
        }
    }
}
