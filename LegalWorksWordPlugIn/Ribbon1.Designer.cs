namespace LegalWorksWordPlugIn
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
            this.btnSaveToLegalWorks = this.Factory.CreateRibbonButton();
            // 
            // tabLegalWorks
            // 
            this.tabLegalWorks.Groups.Add(this.grpLegalWorks);
            this.tabLegalWorks.Label = "LegalWorks";
            this.tabLegalWorks.Name = "tabLegalWorks";
            // 
            // grpLegalWorks
            // 
            this.grpLegalWorks.Items.Add(this.btnSaveToLegalWorks);
            this.grpLegalWorks.Label = "LegalWorks";
            this.grpLegalWorks.Name = "grpLegalWorks";
            // 
            // btnSaveToLegalWorks
            // 
            this.btnSaveToLegalWorks.Label = "Save to LegalWorks";
            this.btnSaveToLegalWorks.Name = "btnSaveToLegalWorks";
            this.btnSaveToLegalWorks.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSaveToLegalWorks_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.tabLegalWorks);
        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tabLegalWorks;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpLegalWorks;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSaveToLegalWorks;
    }
}
