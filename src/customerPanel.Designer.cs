namespace Erp.UI.App.CustomerPartXRefEntry
{
    partial class customerPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(customerPanel));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.grpPart = new Ice.Lib.Framework.EpiGroupBox();
            this.lblExtDocSettings = new Ice.Lib.Framework.EpiLabel();
            this.cmbCustPartOpts = new Ice.Lib.Framework.EpiUltraCombo();
            this.txtCustomerName = new Ice.Lib.Framework.EpiTextBox();
            this.txtCustomerId = new Ice.Lib.Framework.EpiTextBox();
            this.btnCustomerId = new Ice.Lib.Framework.EpiButton();
            this.grpPartInfo = new Ice.Lib.Framework.EpiGroupBox();
            this.chkSerialTracked = new Ice.Lib.Framework.EpiCheckBox();
            this.lblSerialTracked = new Ice.Lib.Framework.EpiLabel();
            this.txtPartDescription = new Ice.Lib.Framework.EpiTextBox();
            this.lblPartDescription = new Ice.Lib.Framework.EpiLabel();
            this.btnPartNum = new Ice.Lib.Framework.EpiButton();
            this.txtPartNum = new Ice.Lib.Framework.EpiTextBox();
            this.principalDockPanel1 = new Erp.UI.App.CustomerPartXRefEntry.PrincipalDockPanel();
            ((System.ComponentModel.ISupportInitialize)(this.grpPart)).BeginInit();
            this.grpPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCustPartOpts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPartInfo)).BeginInit();
            this.grpPartInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSerialTracked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartNum)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPart
            // 
            this.grpPart.Controls.Add(this.lblExtDocSettings);
            this.grpPart.Controls.Add(this.cmbCustPartOpts);
            this.grpPart.Controls.Add(this.txtCustomerName);
            this.grpPart.Controls.Add(this.txtCustomerId);
            this.grpPart.Controls.Add(this.btnCustomerId);
            this.grpPart.EpiGuid = "ba4b65e0-d018-49d9-9870-0286114e10a0";
            this.grpPart.Location = new System.Drawing.Point(3, 3);
            this.grpPart.Name = "grpPart";
            this.grpPart.Size = new System.Drawing.Size(560, 74);
            this.grpPart.TabIndex = 0;
            resources.ApplyResources(this.grpPart, "grpPart");
            // 
            // lblExtDocSettings
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.lblExtDocSettings.Appearance = appearance1;
            this.lblExtDocSettings.EpiGuid = "2fa879d2-5742-4444-869e-54c93d9ac6e8";
            this.lblExtDocSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblExtDocSettings.Location = new System.Drawing.Point(71, 45);
            this.lblExtDocSettings.Name = "lblExtDocSettings";
            this.lblExtDocSettings.Size = new System.Drawing.Size(209, 20);
            this.lblExtDocSettings.TabIndex = 3;
            resources.ApplyResources(this.lblExtDocSettings, "lblExtDocSettings");
            // 
            // cmbCustPartOpts
            // 
            this.cmbCustPartOpts.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbCustPartOpts.DBColumn = "CustPartOpts";
            ultraGridBand4.ColHeadersVisible = false;
            ultraGridBand4.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand4.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbCustPartOpts.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cmbCustPartOpts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.cmbCustPartOpts.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbCustPartOpts.EpiBinding = "CustomerView.CustPartOpts";
            this.cmbCustPartOpts.EpiFieldName = "CustPartOpts";
            this.cmbCustPartOpts.EpiGuid = "667d3623-4846-4f86-9057-976794502cbf";
            this.cmbCustPartOpts.EpiLabel = "lblExtDocSettings";
            this.cmbCustPartOpts.EpiTableName = "Customer";
            this.cmbCustPartOpts.Location = new System.Drawing.Point(284, 45);
            this.cmbCustPartOpts.Name = "cmbCustPartOpts";
            this.cmbCustPartOpts.RetrieveOnActivate = false;
            this.cmbCustPartOpts.Size = new System.Drawing.Size(264, 22);
            this.cmbCustPartOpts.TabIndex = 4;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Appearance = appearance2;
            this.txtCustomerName.AutoSize = false;
            this.txtCustomerName.DBColumn = "Name";
            this.txtCustomerName.EpiBinding = "CustomerView.Name";
            this.txtCustomerName.EpiGuid = "6ae8fa9a-0d85-4608-a3a6-bf300b810eef";
            this.txtCustomerName.Location = new System.Drawing.Point(284, 18);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(264, 21);
            this.txtCustomerName.TabIndex = 2;
            resources.ApplyResources(appearance2, "appearance2");
            // 
            // txtCustomerId
            // 
            this.txtCustomerId.Appearance = appearance3;
            this.txtCustomerId.AutoSize = false;
            this.txtCustomerId.DBColumn = "CustID";
            this.txtCustomerId.EpiBinding = "CustomerView.CustID";
            this.txtCustomerId.EpiGuid = "919c1eb6-f2fb-40c5-81af-3110b302f21b";
            this.txtCustomerId.EpiKeyField = true;
            this.txtCustomerId.EpiLabel = "btnCustomerId";
            this.txtCustomerId.Location = new System.Drawing.Point(182, 18);
            this.txtCustomerId.Name = "txtCustomerId";
            this.txtCustomerId.Size = new System.Drawing.Size(98, 21);
            this.txtCustomerId.TabIndex = 1;
            resources.ApplyResources(appearance3, "appearance3");
            // 
            // btnCustomerId
            // 
            this.btnCustomerId.DBColumn = "btnCustomerSearch";
            this.btnCustomerId.EpiBinding = "CustomerView.btnCustomerSearch";
            this.btnCustomerId.EpiGuid = "7937fe58-f13f-4291-8fa0-9e5bd2d6819f";
            this.btnCustomerId.EpiKeyField = true;
            this.btnCustomerId.Location = new System.Drawing.Point(46, 18);
            this.btnCustomerId.Name = "btnCustomerId";
            this.btnCustomerId.Size = new System.Drawing.Size(127, 22);
            this.btnCustomerId.TabIndex = 0;
            resources.ApplyResources(this.btnCustomerId, "btnCustomerId");
            // 
            // grpPartInfo
            // 
            this.grpPartInfo.Controls.Add(this.chkSerialTracked);
            this.grpPartInfo.Controls.Add(this.lblSerialTracked);
            this.grpPartInfo.Controls.Add(this.txtPartDescription);
            this.grpPartInfo.Controls.Add(this.lblPartDescription);
            this.grpPartInfo.Controls.Add(this.btnPartNum);
            this.grpPartInfo.Controls.Add(this.txtPartNum);
            this.grpPartInfo.EpiGuid = "6fb001f6-fceb-4802-84d9-e3c1f1a09cf1";
            this.grpPartInfo.Location = new System.Drawing.Point(3, 83);
            this.grpPartInfo.Name = "grpPartInfo";
            this.grpPartInfo.Size = new System.Drawing.Size(560, 79);
            this.grpPartInfo.TabIndex = 5;
            resources.ApplyResources(this.grpPartInfo, "grpPartInfo");
            // 
            // chkSerialTracked
            // 
            this.chkSerialTracked.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkSerialTracked.DBColumn = "PartTrackSerialNum";
            this.chkSerialTracked.EpiBinding = "CrossView.PartTrackSerialNum";
            this.chkSerialTracked.EpiGuid = "f0de2cc7-7844-40c1-b13f-de489d885094";
            this.chkSerialTracked.EpiLabel = "lblSerialTracked";
            this.chkSerialTracked.Location = new System.Drawing.Point(531, 26);
            this.chkSerialTracked.Name = "chkSerialTracked";
            this.chkSerialTracked.Size = new System.Drawing.Size(16, 17);
            this.chkSerialTracked.TabIndex = 19;
            // 
            // lblSerialTracked
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.lblSerialTracked.Appearance = appearance4;
            this.lblSerialTracked.EpiGuid = "355b0cb0-daf0-484b-9d74-7a8e0ad5bac9";
            this.lblSerialTracked.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblSerialTracked.Location = new System.Drawing.Point(406, 24);
            this.lblSerialTracked.Name = "lblSerialTracked";
            this.lblSerialTracked.Size = new System.Drawing.Size(119, 20);
            this.lblSerialTracked.TabIndex = 18;
            resources.ApplyResources(this.lblSerialTracked, "lblSerialTracked");
            // 
            // txtPartDescription
            // 
            this.txtPartDescription.Appearance = appearance5;
            this.txtPartDescription.AutoSize = false;
            this.txtPartDescription.DBColumn = "PartPartDescription";
            this.txtPartDescription.EpiBinding = "CrossView.PartPartDescription";
            this.txtPartDescription.EpiGuid = "baadf50b-8b22-4c05-af9b-f4f3c35d3968";
            this.txtPartDescription.EpiLabel = "lblPartDescription";
            this.txtPartDescription.Location = new System.Drawing.Point(183, 50);
            this.txtPartDescription.Name = "txtPartDescription";
            this.txtPartDescription.Size = new System.Drawing.Size(366, 21);
            this.txtPartDescription.TabIndex = 21;
            resources.ApplyResources(appearance5, "appearance5");
            // 
            // lblPartDescription
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this.lblPartDescription.Appearance = appearance6;
            this.lblPartDescription.EpiGuid = "713e4a10-6967-4d9f-ac17-9b0efeace8ee";
            this.lblPartDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPartDescription.Location = new System.Drawing.Point(13, 51);
            this.lblPartDescription.Name = "lblPartDescription";
            this.lblPartDescription.Size = new System.Drawing.Size(163, 20);
            this.lblPartDescription.TabIndex = 20;
            resources.ApplyResources(this.lblPartDescription, "lblPartDescription");
            // 
            // btnPartNum
            // 
            this.btnPartNum.DBColumn = "btnPartNum";
            this.btnPartNum.EpiBinding = "CrossView.btnPartNum";
            this.btnPartNum.EpiGuid = "aff20e19-f22f-4975-ab90-b1506a1f1d8c";
            this.btnPartNum.Location = new System.Drawing.Point(45, 21);
            this.btnPartNum.Name = "btnPartNum";
            this.btnPartNum.Size = new System.Drawing.Size(127, 22);
            this.btnPartNum.TabIndex = 16;
            resources.ApplyResources(this.btnPartNum, "btnPartNum");
            // 
            // txtPartNum
            // 
            this.txtPartNum.Appearance = appearance7;
            this.txtPartNum.AutoSize = false;
            this.txtPartNum.DBColumn = "PartNum";
            this.txtPartNum.EpiBinding = "CrossView.PartNum";
            this.txtPartNum.EpiGuid = "520f4e63-5d5f-4ca0-aaf6-b4ebc5dd002f";
            this.txtPartNum.EpiLabel = "btnPartNum";
            this.txtPartNum.Location = new System.Drawing.Point(183, 22);
            this.txtPartNum.Name = "txtPartNum";
            this.txtPartNum.Size = new System.Drawing.Size(160, 21);
            this.txtPartNum.TabIndex = 17;
            resources.ApplyResources(appearance7, "appearance7");
            // 
            // principalDockPanel1
            // 
            this.principalDockPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.principalDockPanel1.AutoScroll = true;
            this.principalDockPanel1.EpiGuid = "f38b21ae-5445-41ea-aaf9-31f73e54a692";
            this.principalDockPanel1.EpiSelectedSheet = null;
            this.principalDockPanel1.Location = new System.Drawing.Point(4, 169);
            this.principalDockPanel1.Name = "principalDockPanel1";
            this.principalDockPanel1.Size = new System.Drawing.Size(875, 384);
            this.principalDockPanel1.TabIndex = 16;
            // 
            // customerPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.principalDockPanel1);
            this.Controls.Add(this.grpPartInfo);
            this.Controls.Add(this.grpPart);
            this.Name = "customerPanel";
            this.Size = new System.Drawing.Size(878, 550);
            this.Controls.SetChildIndex(this.grpPart, 0);
            this.Controls.SetChildIndex(this.grpPartInfo, 0);
            this.Controls.SetChildIndex(this.principalDockPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpPart)).EndInit();
            this.grpPart.ResumeLayout(false);
            this.grpPart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCustPartOpts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPartInfo)).EndInit();
            this.grpPartInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSerialTracked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Ice.Lib.Framework.EpiButton btnCustomerId;
        public Ice.Lib.Framework.EpiTextBox txtCustomerId;
        private Ice.Lib.Framework.EpiGroupBox grpPart;
        private Ice.Lib.Framework.EpiTextBox txtCustomerName;
        public Ice.Lib.Framework.EpiUltraCombo cmbCustPartOpts;
        private Ice.Lib.Framework.EpiLabel lblExtDocSettings;
        private Ice.Lib.Framework.EpiGroupBox grpPartInfo;
        private Ice.Lib.Framework.EpiCheckBox chkSerialTracked;
        private Ice.Lib.Framework.EpiLabel lblSerialTracked;
        private Ice.Lib.Framework.EpiTextBox txtPartDescription;
        private Ice.Lib.Framework.EpiLabel lblPartDescription;
        public Ice.Lib.Framework.EpiButton btnPartNum;
        public Ice.Lib.Framework.EpiTextBox txtPartNum;
        public PrincipalDockPanel principalDockPanel1;

    }
}
