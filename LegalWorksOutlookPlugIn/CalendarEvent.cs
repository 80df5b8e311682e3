/*
 * Plain holder for one calendar item, pairing its list item ID with the ID of the Outlook
 * appointment made from it, along with the event's own fields.
 */
using System;

namespace LegalWorksOutlookPlugIn
{
    /// <summary>
    /// One item of the site's Firm Calendar, as GetCalendarEvents reads it.
    /// </summary>
    public class CalendarEvent
    {
        public string LegalWorksListID { get; set; }
        /// <summary>
        /// Starts null, like every string property here; nothing in this class fills it.
        /// </summary>
        public string OutlookAppointmentID { get; set; }
        public string Subject { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string OutsideAttendees { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string Recurrence { get; set; }
        public bool AllDayEvent { get; set; }
        public string AppointmentType { get; set; }
        public string AssociatedClient { get; set; }
        public string AssociatedMatter { get; set; }
        public string Authority { get; set; }
    }
}
