namespace Erp.UI.App.CustomerPartXRefEntry
{
    partial class HeaderListPanel
    {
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
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CustXPrt", -1);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeaderListPanel));
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartNum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustNum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("XPartNum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("XRevisionNum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartDescription");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SourceDBRecid");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BasePartNum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BaseRevisionNum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ChangedBy");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ChangeDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ChangeTime");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SNMask");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SNMaskExample");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SNMaskSuffix");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SNMaskPrefix");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SNLastUsedSeq");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SNOverride");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GlobalCustXPrt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GlobalLock");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WIApplication");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRevID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDIContainerType");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductionPartNum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductionPartNumIsValid");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePartNum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePartNumIsValid");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SNPrefixExampleSuffix");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SuffixLength");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrefixLength");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BitFlag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustNumName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustNumBTName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustNumCustID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartSalesUM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartIUM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartPartDescription");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartSellingFactor");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartTrackLots");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartTrackDimension");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartPricePerCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartTrackSerialNum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SerialMaskDescription");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SerialMaskMaskType");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
			this.listData = new Erp.BO.CustomerPartXRefDataSet();
			this.partDataSet1 = new Erp.BO.PartDataSet();
			this.grdHeaderList = new Ice.Lib.Framework.EpiUltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.listData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.partDataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdHeaderList)).BeginInit();
			this.SuspendLayout();
			// 
			// listData
			// 
			this.listData.DataSetName = "InternalPartCrossRefDataSet";
			this.listData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// partDataSet1
			// 
			this.partDataSet1.DataSetName = "PartDataSet";
			this.partDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// grdHeaderList
			// 
			this.grdHeaderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grdHeaderList.BaseCurrencyCols = new string[0];
			this.grdHeaderList.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.grdHeaderList.DataMember = "CustXPrt";
			this.grdHeaderList.DataSource = this.listData;
			this.grdHeaderList.DisabledColumns = new string[0];
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn6.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn6.Header.VisiblePosition = 6;
			ultraGridColumn7.Header.VisiblePosition = 14;
			ultraGridColumn7.Hidden = true;
			ultraGridColumn8.Header.VisiblePosition = 16;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn9.Header.VisiblePosition = 17;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn10.Header.VisiblePosition = 18;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn11.Header.VisiblePosition = 19;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn12.Header.VisiblePosition = 20;
			ultraGridColumn12.Hidden = true;
			ultraGridColumn13.Header.VisiblePosition = 26;
			ultraGridColumn14.Header.VisiblePosition = 29;
			ultraGridColumn15.Header.VisiblePosition = 32;
			ultraGridColumn16.Header.VisiblePosition = 33;
			ultraGridColumn17.Header.VisiblePosition = 35;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn18.Header.VisiblePosition = 5;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn19.Header.VisiblePosition = 27;
			ultraGridColumn20.Header.VisiblePosition = 30;
			ultraGridColumn21.Header.VisiblePosition = 7;
			ultraGridColumn21.Hidden = true;
			ultraGridColumn22.Header.VisiblePosition = 37;
			ultraGridColumn22.Hidden = true;
			ultraGridColumn23.Header.VisiblePosition = 36;
			ultraGridColumn23.Hidden = true;
			ultraGridColumn24.Header.VisiblePosition = 8;
			ultraGridColumn25.Header.VisiblePosition = 9;
			ultraGridColumn26.Header.VisiblePosition = 10;
			ultraGridColumn27.Header.VisiblePosition = 11;
			ultraGridColumn28.Header.VisiblePosition = 12;
			ultraGridColumn29.Header.VisiblePosition = 34;
			ultraGridColumn30.Header.VisiblePosition = 31;
			ultraGridColumn31.Header.VisiblePosition = 28;
			ultraGridColumn32.Header.VisiblePosition = 38;
			ultraGridColumn32.Hidden = true;
			ultraGridColumn33.Header.VisiblePosition = 23;
			ultraGridColumn33.Hidden = true;
			ultraGridColumn34.Header.VisiblePosition = 21;
			ultraGridColumn34.Hidden = true;
			ultraGridColumn35.Header.VisiblePosition = 22;
			ultraGridColumn35.Hidden = true;
			ultraGridColumn36.Header.VisiblePosition = 43;
			ultraGridColumn37.Header.VisiblePosition = 41;
			ultraGridColumn38.Header.VisiblePosition = 24;
			ultraGridColumn39.Header.VisiblePosition = 45;
			ultraGridColumn40.Header.VisiblePosition = 44;
			ultraGridColumn41.Header.VisiblePosition = 39;
			ultraGridColumn42.Header.VisiblePosition = 40;
			ultraGridColumn43.Header.VisiblePosition = 25;
			ultraGridColumn44.Header.VisiblePosition = 13;
			ultraGridColumn44.Hidden = true;
			ultraGridColumn45.Header.VisiblePosition = 15;
			ultraGridColumn46.Header.VisiblePosition = 42;
			ultraGridColumn46.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46});
			this.grdHeaderList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdHeaderList.DisplayLayout.MaxBandDepth = 1;
			this.grdHeaderList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.grdHeaderList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdHeaderList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
			this.grdHeaderList.DocCurrencyCols = new string[0];
			this.grdHeaderList.EpiBinding = "PartView";
			this.grdHeaderList.EpiGuid = "a8d6b852-51f3-4d4e-9006-b69bf9355dd9";
			this.grdHeaderList.Location = new System.Drawing.Point(0, 3);
			this.grdHeaderList.Name = "grdHeaderList";
			this.grdHeaderList.PreserveColSettings = new string[0];
			this.grdHeaderList.Size = new System.Drawing.Size(773, 170);
			this.grdHeaderList.TabIndex = 22;
			resources.ApplyResources(this.grdHeaderList, "grdHeaderList");
			// 
			// HeaderListPanel
			// 
			this.Controls.Add(this.grdHeaderList);
			this.Name = "HeaderListPanel";
			this.Size = new System.Drawing.Size(776, 176);
			this.Controls.SetChildIndex(this.grdHeaderList, 0);
			((System.ComponentModel.ISupportInitialize)(this.listData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.partDataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdHeaderList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        public Ice.Lib.Framework.EpiUltraGrid GrdList
        {
            get { return this.grdHeaderList; }
        }

		private Erp.BO.CustomerPartXRefDataSet listData;
		private System.ComponentModel.IContainer components;
		private Ice.Lib.Framework.EpiUltraGrid grdHeaderList;
		private Erp.BO.PartDataSet partDataSet1;
    }
}
