/*
 * Click handlers for the three ribbon buttons: copying the selected emails into a chosen matter,
 * syncing the firm calendar and then showing the last sync time, and removing synced events.
 * OutlookHelper does the work; these handlers only gather input and show messages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace LegalWorksOutlookPlugIn
{
    public partial class Ribbon1
    {
        /// <summary>
        /// Copies the selected emails into the open matter the user picks, each with its received
        /// time; a failed copy shows its error message.
        /// </summary>
        private void btnCopyToLegalWorks_Click(object sender, RibbonControlEventArgs e)
        {
            List<Microsoft.Office.Interop.Outlook.MailItem> mailItems = OutlookHelper.GetSelectedEmails();
            if (mailItems.Count == 0)
            {
                MessageBox.Show("Please select the emails to copy to LegalWorks.", "LegalWorks");
                return;
            }

            LegalWorksHelper.Matter matter;
            // The picker is disposed when the using block ends, so the matter is read out inside
            // it; SelectedMatter is null when nothing in the list was picked.
            using (frmSelectMatter picker = new frmSelectMatter())
            {
                if (picker.ShowDialog() != DialogResult.OK || picker.SelectedMatter == null)
                    return;
                matter = picker.SelectedMatter;
            }

            foreach (Microsoft.Office.Interop.Outlook.MailItem mailItem in mailItems)
            {
                string errorMessage = "";
                // Each email is tried on its own, so one failure does not stop the rest; a failure
                // that leaves the message empty shows nothing.
                if (!OutlookHelper.UploadMailMessage(mailItem, matter, mailItem.ReceivedTime, ref errorMessage) && errorMessage.Length > 0)
                    MessageBox.Show(errorMessage, "LegalWorks");
            }
        }

        private void btnSyncFirmCalendar_Click(object sender, RibbonControlEventArgs e)
        {
            OutlookHelper.SyncFirmCalendar();
            MessageBox.Show("Last synced: " + OutlookHelper.GetLastSyncTime(), "LegalWorks");
        }

        private void btnRemoveSyncedEvents_Click(object sender, RibbonControlEventArgs e)
        {
            OutlookHelper.DeleteLWCalendarEvents();
        }
    }
}
