namespace Tickets.Models {

    /// <summary>
    /// A file attached to a ticket: its name, and the id that Upload stored it under.
    /// </summary>
    public class TicketAttachment {
        public string filename { get; set; }
        public string fileuniqueid { get; set; }
    }
}
