namespace LegalWorksOutlookPlugIn
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Ribbon1()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabLegalWorks = this.Factory.CreateRibbonTab();
            this.grpLegalWorks = this.Factory.CreateRibbonGroup();
            this.btnCopyToLegalWorks = this.Factory.CreateRibbonButton();
            this.btnSyncFirmCalendar = this.Factory.CreateRibbonButton();
            this.btnRemoveSyncedEvents = this.Factory.CreateRibbonButton();
            // 
            // tabLegalWorks
            // 
            this.tabLegalWorks.Groups.Add(this.grpLegalWorks);
            this.tabLegalWorks.Label = "LegalWorks";
            this.tabLegalWorks.Name = "tabLegalWorks";
            // 
            // grpLegalWorks
            // 
            this.grpLegalWorks.Items.Add(this.btnCopyToLegalWorks);
            this.grpLegalWorks.Items.Add(this.btnSyncFirmCalendar);
            this.grpLegalWorks.Items.Add(this.btnRemoveSyncedEvents);
            this.grpLegalWorks.Label = "LegalWorks";
            this.grpLegalWorks.Name = "grpLegalWorks";
            // 
            // btnCopyToLegalWorks
            // 
            this.btnCopyToLegalWorks.Label = "Copy to LegalWorks";
            this.btnCopyToLegalWorks.Name = "btnCopyToLegalWorks";
            this.btnCopyToLegalWorks.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnCopyToLegalWorks_Click);
            // 
            // btnSyncFirmCalendar
            // 
            this.btnSyncFirmCalendar.Label = "Sync Firm Calendar";
            this.btnSyncFirmCalendar.Name = "btnSyncFirmCalendar";
            this.btnSyncFirmCalendar.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSyncFirmCalendar_Click);
            // 
            // btnRemoveSyncedEvents
            // 
            this.btnRemoveSyncedEvents.Label = "Remove Synced Events";
            this.btnRemoveSyncedEvents.Name = "btnRemoveSyncedEvents";
            this.btnRemoveSyncedEvents.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRemoveSyncedEvents_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Outlook.Explorer";
            this.Tabs.Add(this.tabLegalWorks);
        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tabLegalWorks;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpLegalWorks;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCopyToLegalWorks;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSyncFirmCalendar;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnRemoveSyncedEvents;
    }
}
