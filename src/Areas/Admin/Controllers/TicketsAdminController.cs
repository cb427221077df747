namespace Tickets.Areas.Admin.Controllers {
    using System.Collections.Generic;
    using System.Web.Mvc;
    using System.Web.Script.Serialization;

    public class TicketsAdminController : Controller {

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
    }
}
