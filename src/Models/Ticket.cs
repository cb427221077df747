namespace Tickets.Models {
    using System.Collections.Generic;
    using System.Web.Script.Serialization;

    /// <summary>
    /// A ticket as the "Add new ticket" page posts it, and as it is stored. The ids are those that
    /// ticketdata answered; attached_files is a JSON string of its own, stored as the attachments.
    /// </summary>
    public class Ticket {
        public int ticketno { get; set; }
        public string ticket_id { get; set; }
        public string subject { get; set; }
        public string comment { get; set; }
        public string assignee { get; set; }
        public string laststatus { get; set; }
        [ScriptIgnore]
        public string attached_files { get; set; }
        public List<TicketAttachment> attachments { get; set; }
        public string brand { get; set; }
        public string ccs { get; set; }
        public string priority { get; set; }
    }
}
