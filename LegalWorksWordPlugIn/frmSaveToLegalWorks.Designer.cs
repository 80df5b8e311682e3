namespace LegalWorksWordPlugIn
{
    partial class frmSaveToLegalWorks
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaveToLegalWorks));
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.cmbShow = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tvMatterFolders = new System.Windows.Forms.TreeView();
            this.bgMattersWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabMatters = new System.Windows.Forms.TabPage();
            this.lblDocNameReq = new System.Windows.Forms.Label();
            this.txtDocumentName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tabFirmDocs = new System.Windows.Forms.TabPage();
            this.lblDocNameReqFirm = new System.Windows.Forms.Label();
            this.txtDocumentNameFirm = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnCancelFirm = new System.Windows.Forms.Button();
            this.btnSaveFirm = new System.Windows.Forms.Button();
            this.tvFirmFolders = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.pWaiting = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bgFirmWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbDocTypes = new System.Windows.Forms.ComboBox();
            this.cmbDocStatus = new System.Windows.Forms.ComboBox();
            this.txtSummary = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tabMatters.SuspendLayout();
            this.tabFirmDocs.SuspendLayout();
            this.pWaiting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(85, 40);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(2);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(192, 38);
            this.txtSearch.TabIndex = 34;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // cmbShow
            // 
            this.cmbShow.FormattingEnabled = true;
            this.cmbShow.Location = new System.Drawing.Point(85, 11);
            this.cmbShow.Margin = new System.Windows.Forms.Padding(2);
            this.cmbShow.Name = "cmbShow";
            this.cmbShow.Size = new System.Drawing.Size(192, 39);
            this.cmbShow.TabIndex = 33;
            this.cmbShow.SelectedIndexChanged += new System.EventHandler(this.cmbShow_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 43);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 32);
            this.label8.TabIndex = 32;
            this.label8.Text = "Search";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 12);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 32);
            this.label7.TabIndex = 31;
            this.label7.Text = "Show";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 105);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(333, 29);
            this.label1.TabIndex = 26;
            this.label1.Text = "Select Folder to Save File To:";
            // 
            // tvMatterFolders
            // 
            this.tvMatterFolders.Location = new System.Drawing.Point(8, 135);
            this.tvMatterFolders.Name = "tvMatterFolders";
            this.tvMatterFolders.Size = new System.Drawing.Size(431, 298);
            this.tvMatterFolders.TabIndex = 35;
            this.tvMatterFolders.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvMatterFolders_AfterExpand);
            // 
            // bgMattersWorkerLoading
            // 
            this.bgMattersWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgMattersWorkerLoading_DoWork);
            this.bgMattersWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgMattersWorkerLoading_RunWorkerCompleted);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabMatters);
            this.tabControl1.Controls.Add(this.tabFirmDocs);
            this.tabControl1.Font = new System.Drawing.Font("Calibri", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ItemSize = new System.Drawing.Size(165, 32);
            this.tabControl1.Location = new System.Drawing.Point(0, 56);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(463, 664);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 37;
            this.tabControl1.TabStop = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabMatters
            // 
            this.tabMatters.Controls.Add(this.lblDocNameReq);
            this.tabMatters.Controls.Add(this.txtDocumentName);
            this.tabMatters.Controls.Add(this.tvMatterFolders);
            this.tabMatters.Controls.Add(this.label5);
            this.tabMatters.Controls.Add(this.btnCancel);
            this.tabMatters.Controls.Add(this.btnAdd);
            this.tabMatters.Controls.Add(this.label1);
            this.tabMatters.Controls.Add(this.label7);
            this.tabMatters.Controls.Add(this.txtSearch);
            this.tabMatters.Controls.Add(this.label8);
            this.tabMatters.Controls.Add(this.cmbShow);
            this.tabMatters.Location = new System.Drawing.Point(8, 40);
            this.tabMatters.Margin = new System.Windows.Forms.Padding(2);
            this.tabMatters.Name = "tabMatters";
            this.tabMatters.Padding = new System.Windows.Forms.Padding(2);
            this.tabMatters.Size = new System.Drawing.Size(447, 616);
            this.tabMatters.TabIndex = 0;
            this.tabMatters.Text = "        Matters          ";
            this.tabMatters.UseVisualStyleBackColor = true;
            // 
            // lblDocNameReq
            // 
            this.lblDocNameReq.AutoSize = true;
            this.lblDocNameReq.ForeColor = System.Drawing.Color.Red;
            this.lblDocNameReq.Location = new System.Drawing.Point(286, 76);
            this.lblDocNameReq.Name = "lblDocNameReq";
            this.lblDocNameReq.Size = new System.Drawing.Size(112, 32);
            this.lblDocNameReq.TabIndex = 49;
            this.lblDocNameReq.Text = "Required";
            this.lblDocNameReq.Visible = false;
            // 
            // txtDocumentName
            // 
            this.txtDocumentName.Location = new System.Drawing.Point(85, 73);
            this.txtDocumentName.Name = "txtDocumentName";
            this.txtDocumentName.Size = new System.Drawing.Size(191, 38);
            this.txtDocumentName.TabIndex = 41;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 32);
            this.label5.TabIndex = 40;
            this.label5.Text = "Doc Name:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(240, 580);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(114, 28);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(96, 580);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(114, 28);
            this.btnAdd.TabIndex = 36;
            this.btnAdd.Text = "Save File";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tabFirmDocs
            // 
            this.tabFirmDocs.Controls.Add(this.lblDocNameReqFirm);
            this.tabFirmDocs.Controls.Add(this.txtDocumentNameFirm);
            this.tabFirmDocs.Controls.Add(this.label11);
            this.tabFirmDocs.Controls.Add(this.btnCancelFirm);
            this.tabFirmDocs.Controls.Add(this.btnSaveFirm);
            this.tabFirmDocs.Controls.Add(this.tvFirmFolders);
            this.tabFirmDocs.Controls.Add(this.label4);
            this.tabFirmDocs.Location = new System.Drawing.Point(8, 40);
            this.tabFirmDocs.Margin = new System.Windows.Forms.Padding(2);
            this.tabFirmDocs.Name = "tabFirmDocs";
            this.tabFirmDocs.Padding = new System.Windows.Forms.Padding(2);
            this.tabFirmDocs.Size = new System.Drawing.Size(447, 616);
            this.tabFirmDocs.TabIndex = 1;
            this.tabFirmDocs.Text = "      Firm Docs         ";
            this.tabFirmDocs.UseVisualStyleBackColor = true;
            // 
            // lblDocNameReqFirm
            // 
            this.lblDocNameReqFirm.AutoSize = true;
            this.lblDocNameReqFirm.ForeColor = System.Drawing.Color.Red;
            this.lblDocNameReqFirm.Location = new System.Drawing.Point(292, 25);
            this.lblDocNameReqFirm.Name = "lblDocNameReqFirm";
            this.lblDocNameReqFirm.Size = new System.Drawing.Size(112, 32);
            this.lblDocNameReqFirm.TabIndex = 48;
            this.lblDocNameReqFirm.Text = "Required";
            this.lblDocNameReqFirm.Visible = false;
            // 
            // txtDocumentNameFirm
            // 
            this.txtDocumentNameFirm.Location = new System.Drawing.Point(95, 22);
            this.txtDocumentNameFirm.Name = "txtDocumentNameFirm";
            this.txtDocumentNameFirm.Size = new System.Drawing.Size(191, 38);
            this.txtDocumentNameFirm.TabIndex = 47;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(132, 32);
            this.label11.TabIndex = 46;
            this.label11.Text = "Doc Name:";
            // 
            // btnCancelFirm
            // 
            this.btnCancelFirm.Location = new System.Drawing.Point(240, 580);
            this.btnCancelFirm.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancelFirm.Name = "btnCancelFirm";
            this.btnCancelFirm.Size = new System.Drawing.Size(114, 28);
            this.btnCancelFirm.TabIndex = 45;
            this.btnCancelFirm.Text = "Cancel";
            this.btnCancelFirm.UseVisualStyleBackColor = true;
            this.btnCancelFirm.Click += new System.EventHandler(this.btnCancelFirm_Click);
            // 
            // btnSaveFirm
            // 
            this.btnSaveFirm.Location = new System.Drawing.Point(96, 580);
            this.btnSaveFirm.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveFirm.Name = "btnSaveFirm";
            this.btnSaveFirm.Size = new System.Drawing.Size(114, 28);
            this.btnSaveFirm.TabIndex = 44;
            this.btnSaveFirm.Text = "Save File";
            this.btnSaveFirm.UseVisualStyleBackColor = true;
            this.btnSaveFirm.Click += new System.EventHandler(this.btnSaveFirm_Click);
            // 
            // tvFirmFolders
            // 
            this.tvFirmFolders.Location = new System.Drawing.Point(18, 71);
            this.tvFirmFolders.Name = "tvFirmFolders";
            this.tvFirmFolders.Size = new System.Drawing.Size(422, 380);
            this.tvFirmFolders.TabIndex = 43;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(16, 51);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(333, 29);
            this.label4.TabIndex = 38;
            this.label4.Text = "Select Folder to Save File To:";
            // 
            // pWaiting
            // 
            this.pWaiting.BackColor = System.Drawing.Color.White;
            this.pWaiting.Controls.Add(this.pictureBox1);
            this.pWaiting.Controls.Add(this.label3);
            this.pWaiting.Location = new System.Drawing.Point(24, 257);
            this.pWaiting.Margin = new System.Windows.Forms.Padding(2);
            this.pWaiting.Name = "pWaiting";
            this.pWaiting.Size = new System.Drawing.Size(410, 196);
            this.pWaiting.TabIndex = 38;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::LegalWorksWordPlugIn.Properties.Resources.wait;
            this.pictureBox1.Location = new System.Drawing.Point(146, 52);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(110, 110);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.UseWaitCursor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(136, 164);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(254, 29);
            this.label3.TabIndex = 3;
            this.label3.Text = "Loading... Please wait.";
            this.label3.UseWaitCursor = true;
            // 
            // bgFirmWorkerLoading
            // 
            this.bgFirmWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgFirmWorkerLoading_DoWork);
            this.bgFirmWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgFirmWorkerLoading_RunWorkerCompleted);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbDocTypes);
            this.panel1.Controls.Add(this.cmbDocStatus);
            this.panel1.Controls.Add(this.txtSummary);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new System.Drawing.Point(12, 551);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(431, 111);
            this.panel1.TabIndex = 40;
            // 
            // cmbDocTypes
            // 
            this.cmbDocTypes.FormattingEnabled = true;
            this.cmbDocTypes.Location = new System.Drawing.Point(78, 33);
            this.cmbDocTypes.Name = "cmbDocTypes";
            this.cmbDocTypes.Size = new System.Drawing.Size(190, 35);
            this.cmbDocTypes.TabIndex = 47;
            // 
            // cmbDocStatus
            // 
            this.cmbDocStatus.FormattingEnabled = true;
            this.cmbDocStatus.Location = new System.Drawing.Point(78, 5);
            this.cmbDocStatus.Name = "cmbDocStatus";
            this.cmbDocStatus.Size = new System.Drawing.Size(190, 35);
            this.cmbDocStatus.TabIndex = 46;
            // 
            // txtSummary
            // 
            this.txtSummary.Location = new System.Drawing.Point(78, 62);
            this.txtSummary.Multiline = true;
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.Size = new System.Drawing.Size(344, 43);
            this.txtSummary.TabIndex = 45;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 59);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(111, 27);
            this.label10.TabIndex = 44;
            this.label10.Text = "Summary:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 33);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 27);
            this.label9.TabIndex = 42;
            this.label9.Text = "Doc Type:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 27);
            this.label6.TabIndex = 40;
            this.label6.Text = "Doc Status:";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::LegalWorksWordPlugIn.Properties.Resources.LegalWorksLogoText;
            this.pictureBox2.Location = new System.Drawing.Point(7, 1);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(187, 52);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 39;
            this.pictureBox2.TabStop = false;
            // 
            // frmSaveToLegalWorks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(467, 717);
            this.Controls.Add(this.pWaiting);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmSaveToLegalWorks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Save to LegalWorks - Version 2.11.0";
            this.tabControl1.ResumeLayout(false);
            this.tabMatters.ResumeLayout(false);
            this.tabMatters.PerformLayout();
            this.tabFirmDocs.ResumeLayout(false);
            this.tabFirmDocs.PerformLayout();
            this.pWaiting.ResumeLayout(false);
            this.pWaiting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
