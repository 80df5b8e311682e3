/*
 * Connects Outlook with a SharePoint site whose address and login come from the saved user
 * settings. Emails are copied one at a time as .msg files into a matter email list. Items from the
 * "Firm Calendar" list become appointments in the default Outlook calendar. Before an email is
 * copied it gets the "Copied to LegalWorks" category, and the category is cleared if the copy
 * fails. Synced appointments get "Synced with LegalWorks" and a hidden SPRecID user property, so a
 * later sync finds and updates them instead of adding copies. Methods keep no shared state: each
 * creates its own Outlook Application and reloads settings, and only the last sync date is saved
 * between calls.
 */
using System;
using System.Web.Services.Protocols;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml;
using System.Data;
using LegalWorksHelper;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Drawing;
using System.Linq;
using FileInfo = System.IO.FileInfo;

namespace LegalWorksOutlookPlugIn
{
    // This static class provides utility methods for the Outlook integration.
    public static class OutlookHelper
    {
        /// <summary>
        /// Builds credentials from the saved SharePoint user name and password with an empty
        /// domain. Settings are reloaded on every call, so a change saved between calls is seen by
        /// the next one.
        /// </summary>
        public static System.Net.NetworkCredential GetNetworkCredentials()
        {
            AppSettingsLib.AppSettingsManager settings = new AppSettingsLib.AppSettingsManager();
            settings.UserSettings.Load();

            string userid = settings.UserSettings.SPUserName;
            string pw = settings.UserSettings.SPPassword ;
            // Only the user name and password come from settings; the domain part is always empty
            // here.
            string domain = "";

            return new System.Net.NetworkCredential { Domain = domain, UserName = userid, Password = pw };
        }

        /// <summary>
        /// Returns the address of the Lists web service under the saved site URL. A site URL ending
        /// in "x" gives "x/_vti_bin/Lists.asmx", and one already ending in "x/" gives the same
        /// result without a doubled slash.
        /// </summary>
        public static string GetServiceURL()
        {
            AppSettingsLib.AppSettingsManager settings = new AppSettingsLib.AppSettingsManager();
            settings.UserSettings.Load();

            // Add a trailing forward slash, if missing.
            string sharePointurl = settings.UserSettings.SPUrl;
            // An empty URL skips the slash check, because Substring at Length - 1 would be out of
            // range there; the result is then only "_vti_bin/Lists.asmx".
            if (sharePointurl.Length > 0)
                if (sharePointurl.Substring(sharePointurl.Length - 1, 1) != "/")
                    sharePointurl += "/";

            // Create the ServiceURL.
            string serviceURL = string.Format("{0}_vti_bin/Lists.asmx", sharePointurl);

            // Return the ServiceURL.
            return serviceURL;
        }

        #region Check For Duplicates

        /// <summary>
        /// Copies one mail item to the matter's email list and returns true only when Upload
        /// reports success. The steps run in this order: tag the category, pick a sender name,
        /// clean and shorten the fields, prefix the title with the matter ID, ask about duplicates,
        /// number the title, save a temporary .msg, upload it with its field values, and delete the
        /// temporary file. ErrorMessage is set on failure. It is left unchanged when the user
        /// declines a duplicate copy.
        /// </summary>
        public static bool UploadMailMessage(Microsoft.Office.Interop.Outlook.MailItem mailItem, LegalWorksHelper.Matter AssociatedMatter, DateTime EmailDate, ref string ErrorMessage)
        {            
            // This outer try turns any exception, including one from SaveAs or Upload, into a
            // false result. The exception text goes into ErrorMessage and the category set just
            // below is cleared.
            try
            {
                // Set the category before we save the email as a .msg file.
                OutlookHelper.SetCategory(mailItem);

                AppSettingsLib.AppSettingsManager settings = new AppSettingsLib.AppSettingsManager();
                settings.UserSettings.Load();

                // Uses the same saved user name, password, empty domain and site URL that
                // GetNetworkCredentials and GetServiceURL read.
                LegalWorksHelper.Helper sh = new LegalWorksHelper.Helper(settings.UserSettings.SPUserName, settings.UserSettings.SPPassword, "", settings.UserSettings.SPUrl);

                string tempDir = System.IO.Path.GetTempPath();
                // The site URL may be set with or without its trailing slash.
                string sharePointurl = settings.UserSettings.SPUrl.TrimEnd('/') + "/";
                // Stays empty when the item has a Sender whose name and address are both empty
                // strings.
                string sender = "";

                // Gathers eight labelled lines about the sending account and logs them before the
                // sender is chosen. Each value is read in its own try, so a COM property that
                // throws leaves only its own label without a value and does not stop the rest.
                try
                {
                    string l = "DisplayName: ";
                    try
                    {
                        l += mailItem.SendUsingAccount.DisplayName;
                    }
                    catch { }

                    string l2 = "UserName: ";
                    try
                    {
                        l2 += mailItem.SendUsingAccount.UserName;
                    }
                    catch { }

                    string l3 = "CurrentUser: ";
                    try
                    {
                        l3 += mailItem.SendUsingAccount.CurrentUser.Address;
                    }
                    catch { }

                    string l4 = "CurrentUserName: ";
                    try
                    {
                        l4 += mailItem.SendUsingAccount.CurrentUser.Name;
                    }
                    catch { }

                    string l5 = "SmtpAddress: ";
                    try
                    {
                        l5 += mailItem.SendUsingAccount.SmtpAddress;
                    }
                    catch { }

                    string l6 = "GetRecipientFromID_Address: ";
                    string l7 = "GetRecipientFromID_Name: ";
                    try
                    {
                        // The recipient is looked up from the mail item's EntryID; if the lookup
                        // throws, both l6 and l7 keep only their labels.
                        Microsoft.Office.Interop.Outlook.Recipient rcpt = mailItem.SendUsingAccount.GetRecipientFromID(mailItem.EntryID);
                        l6 += rcpt.Address;
                        l7 += rcpt.Name;
                    }
                    catch { }

                    string l8 = "ExchangeUser: ";
                    try
                    {
                        var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                        // Unlike the other lines, this one assigns instead of appending, so after
                        // a successful lookup the log line holds the bare address without its
                        // label.
                        l8 = outlookApp.Session.CurrentUser.AddressEntry.GetExchangeUser().PrimarySmtpAddress;
                    }
                    catch { }


                    // LogFile makes a new, uniquely named file in the temp folder for each call,
                    // so each upload leaves its own log.
                    LogFile( l + Environment.NewLine + l2 + Environment.NewLine +l3 + Environment.NewLine + l4 + Environment.NewLine +l5 + Environment.NewLine + l6 + Environment.NewLine + l7 + Environment.NewLine + l8);

                    // With a Sender, its Name is used when not empty, else its Address. If Name is
                    // null, reading Length throws, and the catch below sets "N/A".
                    if (mailItem.Sender != null)
                    {
                        if (mailItem.Sender.Name.Length > 0)
                            sender = mailItem.Sender.Name;
                        else if (mailItem.Sender.Address.Length > 0)
                            sender = mailItem.Sender.Address;
                    }
                    else
                    {
                        // Without a Sender, the current Exchange user's name is tried first, then
                        // that user's primary SMTP address. Any exception during the lookup leaves
                        // n empty, so the account fallbacks below apply.
                        string n = "";
                        try
                        {
                            var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                            if (outlookApp.Session.CurrentUser.AddressEntry.GetExchangeUser().Name.Length > 0)
                                n = outlookApp.Session.CurrentUser.AddressEntry.GetExchangeUser().Name;
                            else
                                n = outlookApp.Session.CurrentUser.AddressEntry.GetExchangeUser().PrimarySmtpAddress;
                        }
                        catch { }

                        // Fallback order: Exchange name or address, then the sending account's
                        // display name, then its SMTP address, then "N/A". If SendUsingAccount
                        // itself fails, the exception reaches the catch below, which also gives
                        // "N/A".
                        if (n.Length > 0)
                            sender = n;
                        else if (mailItem.SendUsingAccount.DisplayName.Length > 0)
                            sender = mailItem.SendUsingAccount.DisplayName;
                        else if (mailItem.SendUsingAccount.SmtpAddress.Length > 0)
                            sender = mailItem.SendUsingAccount.SmtpAddress;
                        else
                            sender = "N/A";
                    }
                }
                catch
                {
                    sender = "N/A";
                }

                // A null subject makes the sender name the title.
                string title = mailItem.Subject == null ? sender : mailItem.Subject;
                string toList = mailItem.To;

                // Clean up the title and others.
                title = sh.ScrubData(title);
                // Removes "/", "|", "\", "<" and ">" from the sender, so "Name <x>" becomes "Name
                // x". The 250 cut is applied after this cleaning.
                sender = sender.Replace("/", "").
                                Replace("|", "").
                                Replace("\\", "").
                                Replace("<", "").
                                Replace(">", "");
                // Cut to 250 characters after cleaning, so the stored value never exceeds the
                // field's length.
                if (sender.Length > 250)  // SP Limit on this field.
                    sender = sender.Substring(0, 250);
                // The To line gets the same character removal and 250-character cut as the sender.
                toList = toList.Replace("/", "").
                                Replace("|", "").
                                Replace("\\", "").
                                Replace("<", "").
                                Replace(">", "");
                if (toList.Length > 250)  // SP Limit on this field.
                    toList = toList.Substring(0, 250);



                // Add the matter prefix to the document name.
                title = AssociatedMatter.ID + " - " + title;
                // The 50-character cut comes after the matter prefix, so a longer matter ID leaves
                // less room for the subject. With ID "M-100", the prefix "M-100 - " uses 8
                // characters and leaves 42 for the subject. The occurrence suffix is added after
                // this cut, so a numbered title can exceed 50; " (2)" adds 4 characters.
                if (title.Length > 50)  //SP Limit on the field.
                    title = title.Substring(0, 50);

                // Check to see if this document already exists.
                int emailSize = mailItem.Size;
                // The duplicate check is given the cut, unnumbered title, the matter ID, the email
                // list ID from settings and the item's Size.
                bool DupeEmail = sh.EmailExists(title, AssociatedMatter.ID, settings.UserSettings.MatterEmailsListID, emailSize);
                if (DupeEmail)
                {
                    string dialogMessage = "LegalWorks";
                    string DocMessage = "The Email:" + Environment.NewLine + title + Environment.NewLine + "Has already been copied to this matter.  Copy again?";
                    // "No" ends the copy with false and no ErrorMessage. "Yes" goes on and uploads
                    // again under a numbered title.
                    DialogResult result = MessageBox.Show(DocMessage, dialogMessage, MessageBoxButtons.YesNo);
                    if (result == DialogResult.No)
                    {
                        return false;
                    }
                }

                // check the name occurence field to assign the next name.
                int occurence = sh.GetEmailCount(title, AssociatedMatter.ID, settings.UserSettings.MatterEmailsListID);
                // A count of 0 keeps the title. A count of 1 gives " (2)" and a count of 2 gives "
                // (3)", so the first copy has no number and later copies count up from 2.
                if (occurence > 0)
                {
                    occurence += 1;
                    title = title + " (" + occurence + ")";
                }

                // Set up the SP URL for the uploaded file.
                string durl = string.Format("{0}{1}/{2}.msg", sharePointurl, LegalWorksOutlookPlugIn.Properties.Settings.Default.SPEmailDocName.Replace(" ", "%20"), title);

                // Set up the collection of field values for the new item.
                Dictionary<string, object> dataCollection = new Dictionary<string, object>();
                // Keys are internal field names of the list; "_x0020_" stands for a space in the
                // display name.
                dataCollection.Add("Title", title);
                dataCollection.Add("Associated_x0020_Matter", AssociatedMatter.ID);
                // The date is stored as text in the current culture's default date and time
                // format.
                dataCollection.Add("Email_x0020_Date", EmailDate.ToString());
                dataCollection.Add("From1", sender);
                dataCollection.Add("To", toList);
                // Subject receives the final numbered title, not the item's original subject.
                dataCollection.Add("Subject", title);
                // True when the item has one or more attachments.
                dataCollection.Add("Attachment", mailItem.Attachments.Count == 0 ? false : true);
                // The same size value that was passed to EmailExists is stored with the item.
                dataCollection.Add("EmailSize", emailSize);

                // Save the file to disk.
                string tempFilePath = string.Format("{0}/{1}.msg", tempDir, title);
                // A leftover temp file with this title is deleted first, so SaveAs writes into a
                // fresh file.
                FileInfo fiFileInfo = new FileInfo(tempFilePath);

                // Check to see if the file already exists - if it does delete it.
                if (fiFileInfo.Exists)
                    fiFileInfo.Delete();

                // Write the temporary file to disk.
                mailItem.SaveAs(tempFilePath, Type.Missing);

                // Open the file for reading.
                FileStream fs = System.IO.File.Open(tempFilePath, System.IO.FileMode.Open);

                // Upload the file to SharePoint.
                bool wasUploaded;
                // Upload's boolean decides the result. The finally closes the stream even when
                // Upload throws. The stream must be closed before the temp file is deleted below,
                // because an open handle blocks the delete.
                try
                {
                    wasUploaded = sh.Upload(durl, settings.UserSettings.MatterEmailsListID, fs, dataCollection);
                }
                finally
                {
                    // Close the file, also when the upload throws.
                    fs.Close();
                }

                // Clean up the temporary file.
                fiFileInfo = new FileInfo(tempFilePath);
                // A new FileInfo is created so Exists reflects the disk now, not the state cached
                // before SaveAs wrote the file.
                if (fiFileInfo.Exists)
                    fiFileInfo.Delete();

                // Display an error message if the upload failed.
                if (!wasUploaded)
                {
                    // A false result from Upload, with no exception, ends here with this fixed
                    // message.
                    ErrorMessage = "The email could not be copied to the matter.  Please try again.";
                    // remove the category if we couldn't copy the email.
                    RemoveCategoryFromMailItem(mailItem);

                    return false;
                }
                else
                    // All is well.
                return true;
            }
            catch (Exception ex)
            {
                // The exception text is put after a fixed prefix, so the caller can show both.
                ErrorMessage = "An error occured while copying the matter.  Error Message:  " + ex.Message;
                RemoveCategoryFromMailItem(mailItem);
                return false;
            }
        }

        #endregion

        #region Outlook Utilities

        // Returns a collection of all selected outlook e-mail objects.
        public static List<Microsoft.Office.Interop.Outlook.MailItem> GetSelectedEmails()
        {
            // Reads the active explorer's selection and keeps only MailItem objects; other
            // selected item types are skipped.
            var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            var folder = outlookApp.ActiveExplorer().CurrentFolder;

            List<Microsoft.Office.Interop.Outlook.MailItem> MailItemList = new List<Microsoft.Office.Interop.Outlook.MailItem>();

            
            // An exception while reading the selection stops the walk and returns the mail items
            // collected up to that point.
            try
            {
                // See if an E-mail is selected.
                if (outlookApp.Application.ActiveExplorer().Selection.Count > 0)
                {                    
                    foreach (object objSelectedItem in outlookApp.Application.ActiveExplorer().Selection)
                    {
                        if (objSelectedItem is Microsoft.Office.Interop.Outlook.MailItem)
                        {
                            Microsoft.Office.Interop.Outlook.MailItem objMailItem = (Microsoft.Office.Interop.Outlook.MailItem)objSelectedItem;
                            MailItemList.Add(objMailItem);
                        }
                    }

                }
            }
            catch 
            { 
            }

            // Releases the COM reference to the active inspector when an inspector window is open.
            if (outlookApp.ActiveInspector() != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(outlookApp.ActiveInspector());
            }

            return MailItemList;
        }

        /// <summary>
        /// Maps a color name, compared without regard to case, to an Outlook category color.
        /// "orange" maps to dark orange, and any other name, including an empty string, maps to
        /// blue. A null name throws at ToLower.
        /// </summary>
        public static Microsoft.Office.Interop.Outlook.OlCategoryColor GetOutlookColorByColorName(string color)
        {
            if (color.ToLower() == "blue")
                return Microsoft.Office.Interop.Outlook.OlCategoryColor.olCategoryColorBlue;
            else if (color.ToLower() == "red")
                return Microsoft.Office.Interop.Outlook.OlCategoryColor.olCategoryColorRed;
            else if (color.ToLower() == "green")
                return Microsoft.Office.Interop.Outlook.OlCategoryColor.olCategoryColorGreen;
            else if (color.ToLower() == "yellow")
                return Microsoft.Office.Interop.Outlook.OlCategoryColor.olCategoryColorYellow;
            else if (color.ToLower() == "orange")
                return Microsoft.Office.Interop.Outlook.OlCategoryColor.olCategoryColorDarkOrange;
            else
                return Microsoft.Office.Interop.Outlook.OlCategoryColor.olCategoryColorBlue;

        }

        /// <summary>
        /// Makes sure the category exists in the session list with the configured color, then sets
        /// it on the item. Assigning Categories replaces the item's whole category string, so any
        /// other categories on it are dropped.
        /// </summary>
        public static void SetCategory(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            var outlookApp = new Microsoft.Office.Interop.Outlook.Application();

            if (!CategoryExists("Copied to LegalWorks",outlookApp))
                OutlookHelper.AddCategory();

            mailItem.Categories = "Copied to LegalWorks";
        }

        public static void RemoveCategoryFromMailItem(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            // Remove the copied to category if the copy fails.
            try
            {
                // Clears every category on the item, not just the LegalWorks one; errors are
                // ignored.
                mailItem.Categories = "";
            }
            catch { }
        }

        /// <summary>
        /// Creates the "Copied to LegalWorks" category with the color from settings. If it already
        /// exists with a different color, the category is removed and this method calls itself.
        /// After the removal the category is gone, so that second call takes the add branch and
        /// recreates it in the new color.
        /// </summary>
        public static void AddCategory()
        {
            // read the user's settings to get the outlook category color.
            AppSettingsLib.AppSettingsManager settings = new AppSettingsLib.AppSettingsManager();
            settings.UserSettings.Load();

            var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            var categories = outlookApp.Session.Categories;

            if (!OutlookHelper.CategoryExists("Copied to LegalWorks", outlookApp))
            {
                categories.Add("Copied to LegalWorks", OutlookHelper.GetOutlookColorByColorName(settings.UserSettings.OutlookCategoryColor));
            }
            else
            {
                // The existing category is fetched only to compare its color with the configured
                // one.
                Microsoft.Office.Interop.Outlook.Category cat = outlookApp.Session.Categories["Copied to LegalWorks"];
                if (cat.Color != OutlookHelper.GetOutlookColorByColorName( settings.UserSettings.OutlookCategoryColor))
                {
                    OutlookHelper.RemoveCategory();
                    OutlookHelper.AddCategory();
                }
            }
        }

        /// <summary>
        /// Removes the category from the session's list; any exception, such as the category not
        /// being there, is ignored.
        /// </summary>
        public static void RemoveCategory()
        {
            var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            var categories = outlookApp.Session.Categories;

            try
            {
                categories.Remove("Copied to LegalWorks");
            }
            catch { }    
        }

        /// <summary>
        /// Looks up the category by name; a null result and an exception both count as "not found".
        /// </summary>
        private static bool CategoryExists(string categoryName, Microsoft.Office.Interop.Outlook.Application app)
        {
            try
            {
                
                Microsoft.Office.Interop.Outlook.Category c = app.Session.Categories[categoryName];
                if (c != null)
                {
                    // Category found
                    return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Deletes drafts whose Categories string equals "Copied to LegalWorks" exactly. A draft
        /// with that category plus others is kept, because the whole string must match. It then
        /// deletes every draft item with the given subject.
        /// </summary>
        public static void CleanUpDraftFolder(string MailSubject)
        {
            var outlookApp = new Microsoft.Office.Interop.Outlook.Application();

            Microsoft.Office.Interop.Outlook.MAPIFolder folder = outlookApp.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderDrafts);
            // Walks a list of the mail items taken first, so deleting one skips none.
            foreach (Microsoft.Office.Interop.Outlook.MailItem item in folder.Items.OfType<Microsoft.Office.Interop.Outlook.MailItem>().ToList())
            {

                if (item.Categories == "Copied to LegalWorks")
                {
                    item.Delete();
                }
            }

            // Delete the email item in the draft folder by using the subject
            OutlookHelper.DeleteEmailItemBySubject(folder, MailSubject);
        }
        
        /// <summary>
        /// Single quotes in the subject are doubled so the filter stays valid: a subject It's is
        /// written as 'It''s'. A null subject is formatted as an empty quoted value.
        /// </summary>
        private static void DeleteEmailItemBySubject(Microsoft.Office.Interop.Outlook.MAPIFolder folder, String MailSubject)
        {
            Microsoft.Office.Interop.Outlook.Items items = folder.Items;
            Microsoft.Office.Interop.Outlook.MailItem MI = null;
            object foundItem;
            string filter = string.Format("[Subject] = '{0}'", MailSubject == null ? null : MailSubject.Replace("'", "''"));

            // Find returns the first match and FindNext returns each further one. Matches that are
            // not mail items are left undeleted.
            foundItem = items.Find(filter);
            while (foundItem != null)
            {
                MI = foundItem as Microsoft.Office.Interop.Outlook.MailItem;
                if (MI != null)
                    MI.Delete();
                foundItem = items.FindNext();
            }
        }

        #endregion

        #region User Defined Properties

        /// <summary>
        /// Sets a text user property on the item and creates the property first if the lookup gives
        /// null. Errors are shown in a message box instead of being thrown. No Save is called here.
        /// </summary>
        public static void SetMailItemProperty(Microsoft.Office.Interop.Outlook.MailItem mail, string PropertyName, string PropertyValue)
        {
            Microsoft.Office.Interop.Outlook.UserProperties mailUserProperties = null;
            Microsoft.Office.Interop.Outlook.UserProperty mailUserProperty = null;
            try
            {
                //Get the MailItem user properties.
                mailUserProperties = mail.UserProperties;

                //Add a property to the MailItem properties or retrieve one that already exists.
                mailUserProperty = mailUserProperties[PropertyName];

                //If the property doesn't exist, add it.
                if (mailUserProperty == null)
                {
                    // Arguments: name, text type, not added to the folder's fields, and display
                    // format 1.
                    mailUserProperty = mailUserProperties.Add(
                        PropertyName,
                        Microsoft.Office.Interop.Outlook.OlUserPropertyType.olText,
                        false,
                        1);
                }

                //Assign a value to the added MailItem user property.
                mailUserProperty.Value = PropertyValue;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Release the UserProperty and UserProperties objects.
                if (mailUserProperty != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(mailUserProperty);
                if (mailUserProperties != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(mailUserProperties);
            }
        }

        /// <summary>
        /// Reads a user property as a string. It returns "" when the property is missing, and also
        /// after an error, which is shown in a message box first.
        /// </summary>
        public static string GetMailItemProperty(Microsoft.Office.Interop.Outlook.MailItem mail, string PropertyName)
        {
            Microsoft.Office.Interop.Outlook.UserProperties mailUserProperties = null;
            Microsoft.Office.Interop.Outlook.UserProperty mailUserProperty = null;
            string PropertyValue = "";
            try
            {
                //Get the MailItem user properties.
                mailUserProperties = mail.UserProperties;

                //Retrieve the specified user property.
                mailUserProperty = mailUserProperties[PropertyName];

                if (mailUserProperty != null)
                    // Get the Property Value as a string.
                    PropertyValue = mailUserProperty.Value;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Release the UserProperty and UserProperties objects.
                if (mailUserProperty != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(mailUserProperty);
                if (mailUserProperties != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(mailUserProperties);
            }

            return PropertyValue;
        }

        #endregion

        #region General Utilities

        /// <summary>
        /// Finds a manifest resource whose full name matches without regard to case, such as
        /// "Namespace.Folder.File.txt", and returns its whole text. Only the first match is read,
        /// and the result is null when no resource name matches.
        /// </summary>
        public static string GetResourceText(string resourceName)
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Writes the text to a new file in the temp folder named
        /// "Log_&lt;month&gt;_&lt;day&gt;_&lt;year&gt;&lt;guid&gt;.txt". The month and day are not
        /// zero-padded, and nothing separates the year from the GUID. Because of the GUID each call
        /// gets its own name, so the existence check passes in practice and nothing is appended to
        /// an older log.
        /// </summary>
        public static void LogFile(string LogText)
        {
            //Create the File path with the log filename
            string LogFileName = "Log_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day + "_" + DateTime.Now.Year + Guid.NewGuid().ToString() + ".txt";
            string LogFilePath = System.IO.Path.GetTempPath()  + LogFileName;

            //Checking the File existance
            if (!File.Exists(LogFilePath))
            {
                //Create the File Log
                using (StreamWriter w = File.CreateText(LogFilePath))
                {
                    w.WriteLine(LogText);
                }
            }
        }

        #endregion

        #region Calendar Interface

        /// <summary>
        /// Holds a certificate validation callback that accepts a server certificate only when
        /// validation reported no SSL policy errors.
        /// </summary>
        public class CertificateOverride
        {
            public bool RemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                // Accept only certificates that pass validation.
                return sslPolicyErrors == SslPolicyErrors.None;
            }
        }

        /// <summary>
        /// Turns HTML into plain text in a fixed order: flatten whitespace, drop head, script and
        /// style blocks, map layout tags to tabs and breaks, remove the other tags, decode a few
        /// entities, then tidy runs of breaks and tabs. Any exception returns the input unchanged.
        /// </summary>
        public static string StripHTML(string source)
        {
            try
            {
                string result;

                // Remove new lines since they are not visible in HTML
                result = source.Replace("\r", " ");
                // New lines become spaces first. Without RegexOptions.Singleline the ".*" patterns
                // below do not cross line breaks, so a head, script or style block spread over
                // several lines would otherwise stay.
                result = result.Replace("\n", " ");
                result = result.Replace("\t", string.Empty);

                // Remove multiple white spaces from HTML
                result = Regex.Replace(result, "( )+", " ");

                // Remove HEAD tag
                result = Regex.Replace(result, "<( )*head([^>])*>", "<head>", RegexOptions.IgnoreCase);
                // Opening tags with attributes and closing tags with inner spaces are first
                // rewritten as plain "<head>" and "</head>", so the next pattern can match them
                // literally.
                result = Regex.Replace(result, "(<( )*(/)( )*head( )*>)", "</head>", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(<head>).*(</head>)", string.Empty, RegexOptions.IgnoreCase);

                // Remove any JavaScript
                result = Regex.Replace(result, "<( )*script([^>])*>", "<script>", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(<( )*(/)( )*script( )*>)", "</script>", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(<script>).*(</script>)", string.Empty, RegexOptions.IgnoreCase);

                // Remove any StyleSheets
                result = Regex.Replace(result, "<( )*style([^>])*>", "<style>", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(<( )*(/)( )*style( )*>)", "</style>", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(<style>).*(</style>)", string.Empty, RegexOptions.IgnoreCase);

                // insert tabs in spaces of <td> tags
                result = Regex.Replace(result, "<( )*td([^>])*>", "\t", RegexOptions.IgnoreCase);

                // insert line breaks in places of <BR> and <LI> tags
                result = Regex.Replace(result, "<( )*br( )*>", "\r", RegexOptions.IgnoreCase);
                // List items begin on a new line, the same way br tags do.
                result = Regex.Replace(result, "<( )*li( )*>", "\r", RegexOptions.IgnoreCase);

                // insert line paragraphs (double line breaks) in place of <div> and <tr> <p> tags
                result = Regex.Replace(result, "<( )*div([^>])*>", "\r\r", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "<( )*tr([^>])*>", "\r\r", RegexOptions.IgnoreCase);
                // div, tr and p openings each become two breaks, which the tidying below limits to
                // two in a row.
                result = Regex.Replace(result, "<( )*p([^>])*>", "\r\r", RegexOptions.IgnoreCase);

                // Remove remaining tags like <a>, links, images, comments etc - anything that's enclosed inside < >
                result = Regex.Replace(result, "<[^>]*>", string.Empty, RegexOptions.IgnoreCase);

                // replace special characters:
                result = Regex.Replace(result, " ", " ", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&bull;", " * ", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&lsaquo;", "<", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&rsaquo;", ">", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&trade;", "(tm)", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&frasl;", "/", RegexOptions.IgnoreCase);
                // Entities are decoded after tags were removed, so "&lt;b&gt;" ends up as the text
                // "<b>" and is not stripped as a tag.
                result = Regex.Replace(result, "&lt;", "<", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&gt;", ">", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&copy;", "(c)", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "&reg;", "(r)", RegexOptions.IgnoreCase);

                // Remove all others.
                result = Regex.Replace(result, "&(.{2,6});", string.Empty, RegexOptions.IgnoreCase);

                // make line breaking consistent
                result = result.Replace("\n", "\r");

                // Remove extra line breaks and tabs:
                // replace over 2 breaks with 2 and over 4 tabs with 4. 
                // Prepare first to remove any whitespaces inbetween the escaped characters and remove redundant tabs inbetween linebreaks
                result = Regex.Replace(result, "(\r)( )+(\r)", "\r\r", RegexOptions.IgnoreCase);
                // Spaces between two tabs are dropped, keeping both tabs.
                result = Regex.Replace(result, "(\t)( )+(\t)", "\t\t", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(\t)( )+(\r)", "\t\r", RegexOptions.IgnoreCase);
                result = Regex.Replace(result, "(\r)( )+(\t)", "\r\t", RegexOptions.IgnoreCase);
                // Tabs lying between two breaks are dropped.
                result = Regex.Replace(result, "(\r)(\t)+(\r)", "\r\r", RegexOptions.IgnoreCase);
                // A run of tabs right after a break becomes a single tab.
                result = Regex.Replace(result, "(\r)(\t)+", "\r\t", RegexOptions.IgnoreCase);

                // Remove redundant tabs
                string replaceTest1, replaceWith1, replaceTest2, replaceWith2;
                // Each pass replaces with the current search strings and then lengthens each by
                // one character. For example, three breaks in a row become two in the first pass.
                replaceTest1 = "\r\r\r";
                replaceTest2 = "\t\t\t\t\t";
                replaceWith1 = "\r\r";
                replaceWith2 = "\t\t\t\t";
                for (int i = 0; i < result.Length; i++)
                {
                    result = result.Replace(replaceTest1, replaceWith1);
                    result = result.Replace(replaceTest2, replaceWith2);
                    replaceTest1 += "\r";
                    replaceTest2 += "\t";
                }

                return result;
            }
            catch 
            {
                // A null source throws at the first Replace and comes back as null through this
                // catch.
                return source;
            }
        }

        /// <summary>
        /// Creates the "Synced with LegalWorks" category if it is missing. An existing one keeps
        /// its color, unlike in AddCategory. The method then fetches every Firm Calendar event,
        /// creates or updates an appointment for each, and saves the sync time. Appointments are
        /// only added or updated here; removal is done by DeleteLWCalendarEvents.
        /// </summary>
        public static void SyncFirmCalendar()
        {
            AppSettingsLib.AppSettingsManager settings = new AppSettingsLib.AppSettingsManager();
            settings.UserSettings.Load();

            var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            var categories = outlookApp.Session.Categories;

            if (!OutlookHelper.CategoryExists("Synced with LegalWorks", outlookApp))
            {
                categories.Add("Synced with LegalWorks", OutlookHelper.GetOutlookColorByColorName(settings.UserSettings.OutlookCategoryColor));
            }

            List<CalendarEvent> CalendarEvents = OutlookHelper.GetCalendarEvents("");
            foreach (CalendarEvent calendarEvent in CalendarEvents)
            {
                OutlookHelper.CreateOutlookCalendarEvent(calendarEvent);
            }

            // Saved in the current culture's default format; GetLastSyncTime parses it back with
            // Convert.ToDateTime.
            LegalWorksOutlookPlugIn.Properties.Settings.Default.LastCalendarSyncDate = DateTime.Now.ToString();
            LegalWorksOutlookPlugIn.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Restricts the calendar to items whose Categories equals the sync category. The matches
        /// are copied to a list before deleting, so each deletion leaves the walk over the others
        /// undisturbed.
        /// </summary>
        public static void DeleteLWCalendarEvents()
        {
            // Delete all calendar events that have been synced from LegalWorks.
            var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
            Microsoft.Office.Interop.Outlook.Folder folder =
            outlookApp.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar) as Microsoft.Office.Interop.Outlook.Folder;

            Microsoft.Office.Interop.Outlook.Items folderItems = folder.Items.Restrict("[Categories] = 'Synced with LegalWorks'");

            foreach (Microsoft.Office.Interop.Outlook.AppointmentItem item in folderItems.OfType<Microsoft.Office.Interop.Outlook.AppointmentItem>().ToList())
            {
                item.Delete();
            }

        }

        /// <summary>
        /// Calls the Lists web service's GetListItems on "Firm Calendar" for up to 5000 rows. Each
        /// row is turned into a CalendarEvent, and every field is copied from its "ows_"-prefixed
        /// attribute only when that attribute is present. A date that cannot be parsed throws out
        /// of the method.
        /// </summary>
        public static List<CalendarEvent> GetCalendarEvents(string UserName)
        {
            AppSettingsLib.AppSettingsManager settings = new AppSettingsLib.AppSettingsManager();
            settings.UserSettings.Load();

            #region Get Calendar Events

            List<CalendarEvent> eventsCalendar = new List<CalendarEvent>();
            ///GetListItems Parameters
            string listName = "Firm Calendar";
            string viewName = "";
            string numRows = "5000";
            ///Credentials
            System.Net.NetworkCredential netCred;
            netCred = GetNetworkCredentials();
            System.Net.CredentialCache cc = new System.Net.CredentialCache();
            string serviceURL = GetServiceURL();
            cc.Add(new Uri(serviceURL), "NTLM", netCred);

            LegalWorksOutlookPlugIn.wsSPLists.Lists wsLists = new LegalWorksOutlookPlugIn.wsSPLists.Lists();
            wsLists.Url = serviceURL;
            wsLists.Credentials = netCred;

            XmlDocument xmldoc = new XmlDocument();

            XmlNode ndQuery = xmldoc.CreateElement("Query");
            XmlNode ndViewFields = xmldoc.CreateElement("ViewFields");
            XmlNode ndQueryOptions = xmldoc.CreateElement("QueryOptions");
            // Set the Where part of the query.
            // Check the Calendar Sync Setting.
            string sCAML = "";
            // With setting 1, only items whose ParticipantsPicker contains the calling user are
            // returned; the server fills in <UserID />. With any other value the query is empty
            // and no filter is applied.
            if (LegalWorksOutlookPlugIn.Properties.Settings.Default.CalendarSyncSetting == 1)
            {
                sCAML += "<Where>";
                sCAML += " <Contains><FieldRef Name='ParticipantsPicker' /><Value Type='Integer'><UserID /></Value></Contains>";
                sCAML += "</Where>";
            }

            ndQuery.InnerXml = sCAML;
            ndViewFields.InnerXml = "";	// Leave blank if all Fields are required.
            ndQueryOptions.InnerXml = "";	// Leave blank if all Fields are required.

            // Call the Web service.
            XmlNode ndListItems = wsLists.GetListItems(listName, null, ndQuery, ndViewFields, numRows, ndQueryOptions, null);

            // In the response, rows sit under an "rs:data" element as "z:row" children; other
            // nodes are skipped.
            foreach (XmlNode nodes in ndListItems)
            {
                if (nodes.Name == "rs:data")
                {
                    for (int i = 0; i < nodes.ChildNodes.Count; i++)
                    {
                        if (nodes.ChildNodes[i].Name == "z:row")
                        {
                            CalendarEvent calEvent = new CalendarEvent();

                            if (nodes.ChildNodes[i].Attributes["ows_ID"] != null)
                                calEvent.LegalWorksListID = nodes.ChildNodes[i].Attributes["ows_ID"].Value;
                                        
                            if (nodes.ChildNodes[i].Attributes["ows_OutlookAppointmentID"] != null)
                                calEvent.OutlookAppointmentID = nodes.ChildNodes[i].Attributes["ows_OutlookAppointmentID"].Value;

                            if (nodes.ChildNodes[i].Attributes["ows_Title"] != null)
                                calEvent.Subject = nodes.ChildNodes[i].Attributes["ows_Title"].Value;

                            // Parsed with Convert.ToDateTime in the current culture.
                            if (nodes.ChildNodes[i].Attributes["ows_EventDate"] != null)
                                calEvent.Start = Convert.ToDateTime(nodes.ChildNodes[i].Attributes["ows_EventDate"].Value);

                            if (nodes.ChildNodes[i].Attributes["ows_EndDate"] != null)
                                calEvent.End = Convert.ToDateTime(nodes.ChildNodes[i].Attributes["ows_EndDate"].Value);
       
                            if (nodes.ChildNodes[i].Attributes["ows_Outside_x0020_Attendees"] != null)
                                calEvent.OutsideAttendees = nodes.ChildNodes[i].Attributes["ows_Outside_x0020_Attendees"].Value;
     
                            // The HTML is stripped of markup, placed in a RichTextBox as plain
                            // text, and stored as the box's RTF. CreateOutlookCalendarEvent then
                            // nests that RTF inside the appointment body.
                            if (nodes.ChildNodes[i].Attributes["ows_Description"] != null)
                            {
                                // An HTML Version of the description is saved in this field.
                                string htmlDesc = nodes.ChildNodes[i].Attributes["ows_Description"].Value;
                                // Load the description, without its markup, into a rich text box.
                                using (RichTextBox rtb = new RichTextBox())
                                using (Font font = new Font("Calibri", 12f, FontStyle.Regular))
                                {
                                    // The font is set before the text, so the generated RTF
                                    // carries 12-point Calibri.
                                    rtb.Font = font;
                                    rtb.Text = StripHTML(htmlDesc);

                                    // Finally, set the description to the rich text.
                                    calEvent.Description = rtb.Rtf;
                                }
                            }
                               
                            if (nodes.ChildNodes[i].Attributes["ows_Location"] != null)
                                calEvent.Location = nodes.ChildNodes[i].Attributes["ows_Location"].Value;
                            
                            // Recurrence is always blank here, and every row is handled as a
                            // single event.
                            calEvent.Recurrence = "";
                            
                            calEvent.AllDayEvent = false;
                            // Only the exact value "1" marks an all-day event; a missing attribute
                            // or any other value leaves false.
                            if (nodes.ChildNodes[i].Attributes["ows_fAllDayEvent"] != null && nodes.ChildNodes[i].Attributes["ows_fAllDayEvent"].Value == "1")
                                calEvent.AllDayEvent = true;


                            if (nodes.ChildNodes[i].Attributes["ows_Appointment_x0020_Type"] != null)
                                calEvent.AppointmentType = nodes.ChildNodes[i].Attributes["ows_Appointment_x0020_Type"].Value;

                            if (nodes.ChildNodes[i].Attributes["ows_Associated_x0020_Client"] != null)
                                calEvent.AssociatedClient = nodes.ChildNodes[i].Attributes["ows_Associated_x0020_Client"].Value;

                            if (nodes.ChildNodes[i].Attributes["ows_Associated_x0020_Matter"] != null)
                                calEvent.AssociatedMatter = nodes.ChildNodes[i].Attributes["ows_Associated_x0020_Matter"].Value;

                            if (nodes.ChildNodes[i].Attributes["ows_Authority"] != null)
                                calEvent.Authority = nodes.ChildNodes[i].Attributes["ows_Authority"].Value;


                            eventsCalendar.Add(calEvent);
                        }
                    }
                }

            }


            #endregion

            // Return the event list.
            return eventsCalendar;
        }

        /// <summary>
        /// Finds the appointment whose SPRecID equals the event's list ID, or creates one. It then
        /// sets the times, subject, location, category and an RTF body, adds SPRecID on new items,
        /// and saves. Any exception is swallowed, so a failing event is skipped and the sync goes
        /// on with the next one.
        /// </summary>
        public static void CreateOutlookCalendarEvent(CalendarEvent CalEvent)
        {
            // If an event exists in outlook with the same ID, update it.

            try
            {
                var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                Microsoft.Office.Interop.Outlook.AppointmentItem appt = null;
                bool isNewAppt = false;

                // Try to find a calendar event in Outlook by the LegalWorks ID, which
                // is stored in hidden USER FIELD.
                appt = OutlookHelper.FindAppointmentItemByLWListID(CalEvent.LegalWorksListID);

                // If an existing Outlook appointment item is not found, create a new one.
                if (appt == null)
                {
                    appt = outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olAppointmentItem);
                    isNewAppt = true;
                }
                // The flag is cleared first, so Start and End are set on a timed appointment; the
                // real all-day value is applied after them.
                appt.AllDayEvent = false;
                appt.Subject = CalEvent.Subject;
                appt.Start = CalEvent.Start;
                appt.End = CalEvent.End;
                appt.Location = CalEvent.Location;
                // Replaces all categories with the sync category, which DeleteLWCalendarEvents
                // filters on.
                appt.Categories = "Synced with LegalWorks";


                // Now we set up the All Day Event behavior.
                appt.AllDayEvent = CalEvent.AllDayEvent;

                // RTF does not support paragraph spacing.  To add space between paragraphs, add
                // \line twice.
                string strRTFBody = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Calibri;}}";

                // "\b" and "\b0" turn bold on and off around each label; "\line" is a line break.
                strRTFBody += @"\b Description: \b0";
                strRTFBody += @"\line ";
                // The description is itself a complete RTF document from the RichTextBox, nested
                // here as a group.
                strRTFBody += CalEvent.Description != null ? CalEvent.Description : "";
                strRTFBody += @"\line ";
                strRTFBody += @"\line";
                // FormatAppointment keeps only the text after the first "#" for the type, client,
                // matter and attendees; Authority is written as it is.
                strRTFBody += @"\b Appointment Type: \b0   " + (CalEvent.AppointmentType != null ? OutlookHelper.FormatAppointment(CalEvent.AppointmentType) : "");
                strRTFBody += @"\line ";
                strRTFBody += @"\b Associated Client: \b0   " + (CalEvent.AssociatedClient != null ? OutlookHelper.FormatAppointment(CalEvent.AssociatedClient)  : "");
                strRTFBody += @"\line ";
                strRTFBody += @"\b Associated Matter: \b0   " + (CalEvent.AssociatedMatter != null ? OutlookHelper.FormatAppointment(CalEvent.AssociatedMatter) : "");
                strRTFBody += @"\line ";
                strRTFBody += @"\b Authority: \b0   " + (CalEvent.Authority != null ? CalEvent.Authority : "");
                strRTFBody += @"\line ";
                strRTFBody += @"\b Outside Attendees: \b0   " + (CalEvent.OutsideAttendees != null ? OutlookHelper.FormatAppointment(CalEvent.OutsideAttendees) : "") ;
                strRTFBody += @"\line ";
                strRTFBody += @"\line ";

                strRTFBody += @"\i Synced from LegalWorks Firm Calendar. \i0  ";
                strRTFBody += " }";
                // RTFBody takes bytes. Characters outside ASCII are written as \uN escapes, so the
                // bytes are plain ASCII, as \ansi declares.
                strRTFBody = Regex.Replace(strRTFBody, "[^\\x00-\\x7F]", c => "\\u" + (short)c.Value[0] + "?");
                appt.RTFBody = Encoding.UTF8.GetBytes(strRTFBody);



                // Only new appointments get SPRecID; one found through
                // FindAppointmentItemByLWListID already has it.
                if (isNewAppt)
                {
                    appt.UserProperties.Add("SPRecID", Microsoft.Office.Interop.Outlook.OlUserPropertyType.olText, true, Microsoft.Office.Interop.Outlook.OlUserPropertyType.olText);
                    // Stores the list ID that later syncs pass to FindAppointmentItemByLWListID.
                    appt.UserProperties["SPRecID"].Value = CalEvent.LegalWorksListID.ToString();
                }

                // Nothing is written to Outlook until Save; an exception before this point leaves
                // the item unsaved.
                appt.Save();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs Find on the default calendar with a filter on SPRecID and returns the first match.
        /// It returns null when no item matches or when Find throws, and the caller then creates a
        /// new appointment.
        /// </summary>
        private static Microsoft.Office.Interop.Outlook.AppointmentItem FindAppointmentItemByLWListID(string LWAppointmentID)
        {
            // Search the Default Calendar for an exising appointment with this LW ID.
            Microsoft.Office.Interop.Outlook.Application app = new Microsoft.Office.Interop.Outlook.Application();
            Microsoft.Office.Interop.Outlook.NameSpace MAPINameSpace = app.GetNamespace("MAPI");
            Microsoft.Office.Interop.Outlook.MAPIFolder folder = MAPINameSpace.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar);
            Microsoft.Office.Interop.Outlook.Items outlookApptItems = folder.Items;

            try
            {
                string filter = string.Format("[SPRecID]='{0}'", LWAppointmentID);
                Microsoft.Office.Interop.Outlook.AppointmentItem appItem = outlookApptItems.Find(filter) as Microsoft.Office.Interop.Outlook.AppointmentItem;

                // If the appointment was found, return it.
                if (appItem != null)
                    return appItem;

                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// For a value such as "12;#Smith", it drops everything up to and including the first "#"
        /// and trims the rest, giving "Smith". A "#" at index 0 leaves the value unchanged, and so
        /// does an empty string. For "1;#A;#2;#B" only the first part goes, leaving "A;#2;#B". A
        /// null value throws at Length.
        /// </summary>
        private static string FormatAppointment(string str)
        {
            if (str.Length > 0)
            {
                // Only include the Display Name.  Don't include the ID.
                if (str.Contains("#"))
                {
                    int indexPos = str.IndexOf("#", 0) + 1;
                    if (indexPos > 1)
                    {
                        str = str.Substring(indexPos, str.Length - indexPos);
                        str = str.Trim();
                    }
                }
    
            }

            return str;
        }

        /// <summary>
        /// Returns "N/A" if never synced
        /// </summary>
        /// <returns></returns>
        public static string GetLastSyncTime()
        {
            // Stays "N/A" when the stored value cannot be parsed, since the exception is caught. A
            // null value instead converts to DateTime.MinValue and is shown through ToString.
            string lastSync = "N/A";
            try
            {
                DateTime syncDate = Convert.ToDateTime(LegalWorksOutlookPlugIn.Properties.Settings.Default.LastCalendarSyncDate);

                //See if it happened today.
                // Dates are compared through their short date strings, so the time of day is
                // ignored.
                if (syncDate.ToShortDateString() == DateTime.Now.ToShortDateString())
                {
                    // Gives, for example, "Today " followed by the time in the current culture's
                    // short time format.
                    lastSync = "Today " + syncDate.ToShortTimeString();
                }
                else 
                {
                    // The day before is found by comparing the short date string of now minus one
                    // day.
                    if (syncDate.ToShortDateString() ==  DateTime.Now.AddDays(-1).ToShortDateString())
                    {
                        lastSync = "Yesterday " + syncDate.ToShortTimeString();
                    }
                    else
                        lastSync = syncDate.ToString();
                }
            }
            catch 
            { }
            return lastSync;
        }

        /// <summary>
        /// Writes its second argument into the OutlookAppointmentID field of the Firm Calendar item
        /// whose ID is ListID. It returns "" on success and the exception message if
        /// UpdateListItems throws.
        /// </summary>
        public static string UpdateLegalWorksAppointmentOutlookID(string ListID, string LWAppointmentID)
        {
            /*  Update the LegalWorks Firm Calendar item with the Outlook ID so we can update
             *  it later.
             */
            AppSettingsLib.AppSettingsManager settings = new AppSettingsLib.AppSettingsManager();
            settings.UserSettings.Load();
            ///GetListItems Parameters
            string listName = "Firm Calendar";

            ///Credentials
            System.Net.NetworkCredential netCred;
            netCred = GetNetworkCredentials();
            System.Net.CredentialCache cc = new System.Net.CredentialCache();
            string serviceURL = GetServiceURL();
            cc.Add(new Uri(serviceURL), "NTLM", netCred);

            LegalWorksOutlookPlugIn.wsSPLists.Lists wsLists = new LegalWorksOutlookPlugIn.wsSPLists.Lists();
            wsLists.Url = serviceURL;
            wsLists.Credentials = netCred;

            // With an empty view name, the first child node describes the list and the second its
            // default view; their Name attributes give the list and view identifiers the batch
            // needs.
            XmlNode ndListView = wsLists.GetListAndView(listName, "");
            string listID = ndListView.ChildNodes[0].Attributes["Name"].Value;
            string viewName = ndListView.ChildNodes[1].Attributes["Name"].Value;

            XmlDocument xmldoc = new XmlDocument();

            XmlElement ndBatch = xmldoc.CreateElement("Batch");
            // "Continue" lets the batch go on past a failing method.
            ndBatch.SetAttribute("OnError", "Continue");
            ndBatch.SetAttribute("ListVersion", "1");
            ndBatch.SetAttribute("ViewName", viewName);
            

            // Both values are escaped, so "a&b" goes into the XML as "a&amp;b" and cannot break
            // the batch markup.
            ndBatch.InnerXml= @"<Method ID='1' Cmd='Update'>" +
                     "<Field Name='ID'>" + System.Security.SecurityElement.Escape(ListID) + "</Field>" +    
                     "<Field Name='OutlookAppointmentID'>" + System.Security.SecurityElement.Escape(LWAppointmentID) + "</Field>" +    
                            "</Method>";

            // This Updates the List in Sharepoint
            try
            {
                // Only an exception from this call is reported; it is turned into the returned
                // message.
                wsLists.UpdateListItems(listID, ndBatch);
            }             
            catch (Exception ex)
            {

                return ex.Message;

            }
            return "";
        }

        #endregion
    }
}
