namespace Tickets.Areas.Admin.Controllers {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Script.Serialization;
    using Tickets.Models;

    public class TicketsAdminController : Controller {

        private static readonly object ticketLock = new object();

        public ActionResult AdminNewTicket() {
            return View();
        }

        /// <summary>
        /// Answers the lists of the new-ticket page, in the order it reads them: users, priorities,
        /// brands and statuses, from App_Data/ticketdata.json.
        /// </summary>
        [HttpPost]
        public ActionResult ticketdata() {
            var data = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(
                System.IO.File.ReadAllText(Server.MapPath("~/App_Data/ticketdata.json")));
            return Json(new[] { data["users"], data["priorities"], data["brands"], data["statuses"] });
        }

        /// <summary>
        /// Stores each posted file under a new unique id in App_Data/uploads, and answers the id
        /// with the file's name.
        /// </summary>
        [HttpPost]
        public ActionResult Upload() {
            string folder = Server.MapPath("~/App_Data/uploads");
            Directory.CreateDirectory(folder);
            var stored = new List<TicketAttachment>();
            for (int i = 0; i < Request.Files.Count; i++) {
                HttpPostedFileBase file = Request.Files[i];
                string id = Guid.NewGuid().ToString("N");
                file.SaveAs(Path.Combine(folder, id));
                stored.Add(new TicketAttachment { filename = file.FileName, fileuniqueid = id });
            }
            return Json(stored);
        }

        /// <summary>
        /// Saves a new ticket under the next number in App_Data/tickets, with the uploaded files it
        /// names (the single "0" entry means none), and answers that number. The comment is the
        /// editor's HTML, so the request is not validated.
        /// </summary>
        [HttpPost, ValidateInput(false)]
        public ActionResult SaveTicket(Ticket ticket) {
            try {
                var serializer = new JavaScriptSerializer();
                ticket.attachments = serializer.Deserialize<List<TicketAttachment>>(ticket.attached_files)
                    .Where(f => f.filename != "0").ToList();
                string folder = Server.MapPath("~/App_Data/tickets");
                lock (ticketLock) {
                    Directory.CreateDirectory(folder);
                    ticket.ticketno = Directory.GetFiles(folder, "*.json")
                        .Select(f => int.Parse(Path.GetFileNameWithoutExtension(f)))
                        .DefaultIfEmpty(0).Max() + 1;
                    System.IO.File.WriteAllText(Path.Combine(folder, ticket.ticketno + ".json"), serializer.Serialize(ticket));
                }
                return Json(new { Newticketno = ticket.ticketno });
            } catch (Exception ex) {
                return Json(new { ErrorMessage = ex.Message });
            }
        }
    }
}
