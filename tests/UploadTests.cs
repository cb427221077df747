/*
 * Posts files to Upload as multipart form data, the way the page does. Each file must come back
 * under its own name with a new id, and be stored byte for byte under that id. SaveTicketTests
 * reuses the Upload helper to get a real id to attach.
 */
namespace Tickets.Tests {
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Http;
    using System.Text;
    using System.Threading.Tasks;
    using System.Web.Script.Serialization;
    using Xunit;

    [Collection("Site")]
    public class UploadTests {
        private readonly SiteFixture site;

        public UploadTests(SiteFixture site) {
            this.site = site;
        }

        /// <summary>
        /// Posts one file as the page does: a single part whose name and file name are the file's name.
        /// </summary>
        public static async Task<string> Upload(SiteFixture site, string name, byte[] bytes) {
            var form = new MultipartFormDataContent();
            // One file per request, so the answer must hold exactly one entry and this helper can
            // return its id.
            form.Add(new ByteArrayContent(bytes), name, name);
            HttpResponseMessage response = await site.Client.PostAsync("/Admin/TicketsAdmin/Upload", form);
            var answer = new JavaScriptSerializer().Deserialize<List<Dictionary<string, string>>>(
                await response.Content.ReadAsStringAsync());
            Assert.Single(answer);
            Assert.Equal(name, answer[0]["filename"]);
            return answer[0]["fileuniqueid"];
        }

        [Fact]
        public async Task EachUploadedFileIsStoredUnderANewId() {
            byte[] report = Encoding.UTF8.GetBytes("printer report");
            // Binary bytes, including 0x00 and 0xFF, check that the stored file is written
            // unchanged and not as text.
            byte[] photo = { 0x89, 0x50, 0x4E, 0x47, 0x00, 0xFF };

            string reportId = await Upload(site, "report.txt", report);
            string photoId = await Upload(site, "photo.png", photo);

            // Two uploads must never share an id, since each file is saved under its id alone.
            Assert.NotEqual(reportId, photoId);
            Assert.Equal(report, File.ReadAllBytes(site.AppData(Path.Combine("uploads", reportId))));
            Assert.Equal(photo, File.ReadAllBytes(site.AppData(Path.Combine("uploads", photoId))));
        }
    }
}
