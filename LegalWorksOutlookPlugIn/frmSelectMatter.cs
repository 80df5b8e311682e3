/*
 * Dialog that loads the user's settings, asks the site's Matters list for open matters and shows
 * them by name; OK closes it with DialogResult.OK, and the highlighted Matter becomes
 * SelectedMatter.
 */
using System;
using System.Windows.Forms;

namespace LegalWorksOutlookPlugIn
{
    /// <summary>
    /// Lists the open matters of the site's Matters list for the user to pick one.
    /// </summary>
    public class frmSelectMatter : Form
    {
        private ListBox lstMatters = new ListBox();
        private Button btnOK = new Button();

        public LegalWorksHelper.Matter SelectedMatter
        {
            get { return (LegalWorksHelper.Matter)lstMatters.SelectedItem; }
        }

        public frmSelectMatter()
        {
            AppSettingsLib.AppSettingsManager settings = new AppSettingsLib.AppSettingsManager();
            settings.UserSettings.Load();
            // Credentials and URL come from the stored settings, which stay empty strings when the
            // settings file is missing.
            LegalWorksHelper.Helper helper = new LegalWorksHelper.Helper(settings.UserSettings.SPUserName, settings.UserSettings.SPPassword, "", settings.UserSettings.SPUrl);

            this.Text = "Copy to LegalWorks - Select a Matter";
            this.ClientSize = new System.Drawing.Size(360, 320);
            lstMatters.SetBounds(10, 10, 340, 260);
            lstMatters.DisplayMember = "Name";
            // Matters are fetched in the constructor, so the site is queried before the dialog
            // appears, and a failure surfaces during construction.
            lstMatters.DataSource = helper.GetMatters("", LegalWorksHelper.ViewName.OpenMatters, false, 0, "Matters");
            btnOK.SetBounds(270, 280, 80, 28);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            this.AcceptButton = btnOK;
            this.Controls.Add(lstMatters);
            this.Controls.Add(btnOK);
        }
    }
}
