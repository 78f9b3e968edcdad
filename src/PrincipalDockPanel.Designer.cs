namespace Erp.UI.App.CustomerPartXRefEntry
{
    using System;
    using Ice.Lib.Framework;
    
    
    public class PrincipalDockPanel : Ice.Lib.Framework.EpiDockManagerPanel
    {
        public customerPartDetail detailPanel1;
        public ListPanel listCustXPrtPanel1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private System.ComponentModel.IContainer components;

        public PrincipalDockPanel()
        {
            InitializeComponent();
        }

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
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("f6cc85a4-cdd9-49bf-af15-7a71a645bc55"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("73e519f6-45f6-4301-8dbb-505b6ca0945e"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("f6cc85a4-cdd9-49bf-af15-7a71a645bc55"), -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrincipalDockPanel));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("52c1e0f7-db5f-4444-8a34-082c4fc4efd3"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("f6cc85a4-cdd9-49bf-af15-7a71a645bc55"), -1);
            this.detailPanel1 = new customerPartDetail();
            this.listCustXPrtPanel1 = new ListPanel();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseDockManager
            // 
            this.baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Bottom;
            this.baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Flat;
            this.baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            // 
            // dockAreaPane1
            // 
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.detailPanel1;
            dockableControlPane1.Key = "customerPanel";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(99, 56, 468, 102);
            dockableControlPane1.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockableControlPane2.Control = this.listCustXPrtPanel1;
            dockableControlPane2.Key = "listPanel";
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(172, 177, 520, 352);
            dockableControlPane2.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane2, "dockableControlPane2");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1,
            dockableControlPane2});
            dockAreaPane1.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.Size = new System.Drawing.Size(875, 384);
            dockAreaPane1.UnfilledSize = new System.Drawing.Size(875, 384);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            // 
            // detailPanel1
            // 
            this.detailPanel1.EpiGuid = "625f7b5d-2162-4301-ad29-76eb1c766882";
            this.detailPanel1.Location = new System.Drawing.Point(0, 2);
            this.detailPanel1.Name = "detailPanel1";
            this.detailPanel1.Size = new System.Drawing.Size(875, 358);
            this.detailPanel1.TabIndex = 16;
            // 
            // listCustXPrtPanel1
            // 
            this.listCustXPrtPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listCustXPrtPanel1.EpiGuid = "01867117-b92e-42fc-b860-76072eb3f25b";
            this.listCustXPrtPanel1.Location = new System.Drawing.Point(0, 2);
            this.listCustXPrtPanel1.Name = "listCustXPrtPanel1";
            this.listCustXPrtPanel1.Size = new System.Drawing.Size(875, 358);
            this.listCustXPrtPanel1.TabIndex = 17;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Controls.Add(this.dockableWindow2);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.baseDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(875, 384);
            this.windowDockingArea1.TabIndex = 19;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.detailPanel1);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 24);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(875, 360);
            this.dockableWindow1.TabIndex = 20;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.listCustXPrtPanel1);
            this.dockableWindow2.Location = new System.Drawing.Point(-10000, 24);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.baseDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(875, 360);
            this.dockableWindow2.TabIndex = 21;
            // 
            // PrincipalDockPanel
            // 
            this.Controls.Add(this.windowDockingArea1);
            this.Name = "PrincipalDockPanel";
            this.Size = new System.Drawing.Size(875, 384);
            this.Controls.SetChildIndex(this.windowDockingArea1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
