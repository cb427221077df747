namespace Tickets.Areas.Admin.Controllers {
    using System.Web.Mvc;

    public class TicketsAdminController : Controller {

        public ActionResult AdminNewTicket() {
            return View();
        }
    }
}
