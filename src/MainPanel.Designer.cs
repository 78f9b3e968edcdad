namespace Erp.UI.App.CustomerPartXRefEntry
{
	partial class MainPanel
	{
		#region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("efc6c511-3269-4475-b2ce-a2c0ab62694a"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("c9709a8b-19c8-413f-a9f4-2efe959747c1"), new System.Guid("f579d590-ccdd-475a-8c9c-ee0c31a5246e"), 0, new System.Guid("efc6c511-3269-4475-b2ce-a2c0ab62694a"), 0);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("5b882eac-4f47-4f26-82fa-6132ebe405f3"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("efc6c511-3269-4475-b2ce-a2c0ab62694a"), -1);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("f579d590-ccdd-475a-8c9c-ee0c31a5246e"));
            this.customerPanel = new global::Erp.UI.App.CustomerPartXRefEntry.customerPanel();
            this.headerListPanel1 = new global::Erp.UI.App.CustomerPartXRefEntry.HeaderListPanel();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
            this.dockableWindow1.SuspendLayout();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseDockManager
            // 
            this.baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Top;
            this.baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio;
            this.baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            // 
            // dockAreaPane1
            // 
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane1.DockedBefore = new System.Guid("f579d590-ccdd-475a-8c9c-ee0c31a5246e");
            dockableControlPane1.Control = this.customerPanel;
            dockableControlPane1.Key = "detailPanel";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(99, 56, 468, 102);
            dockableControlPane1.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockableControlPane2.Control = this.headerListPanel1;
            dockableControlPane2.Key = "listHeaderPanel";
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(3, 149, 869, 174);
            dockableControlPane2.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane2, "dockableControlPane2");
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1,
            dockableControlPane2});
            dockAreaPane1.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.Size = new System.Drawing.Size(875, 575);
            dockAreaPane1.UnfilledSize = new System.Drawing.Size(875, 575);
            // 
            // dockAreaPane2
            // 
            dockAreaPane2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane2.FloatingLocation = new System.Drawing.Point(365, 124);
            dockAreaPane2.Settings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane2.Size = new System.Drawing.Size(875, 360);
            dockAreaPane2.UnfilledSize = new System.Drawing.Size(875, 384);
            this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2});
            // 
            // customerPanel
            //
            this.customerPanel.EpiGuid = "2bb44892-5478-43b1-b74b-222f02264dd5";
            this.customerPanel.Location = new System.Drawing.Point(0, 2);
            this.customerPanel.Name = "customerPanel";
            this.customerPanel.Size = new System.Drawing.Size(875, 549);
            this.customerPanel.TabIndex = 16;
            // 
            // headerListPanel1
            //
            this.headerListPanel1.EpiGuid = "4bbd0ea5-3a60-45a0-886d-8906b5584955";
            this.headerListPanel1.Location = new System.Drawing.Point(0, 2);
            this.headerListPanel1.Name = "headerListPanel1";
            this.headerListPanel1.Size = new System.Drawing.Size(875, 549);
            this.headerListPanel1.TabIndex = 20;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.customerPanel);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 24);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.baseDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(875, 551);
            this.dockableWindow1.TabIndex = 20;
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
            this.windowDockingArea1.Size = new System.Drawing.Size(875, 575);
            this.windowDockingArea1.TabIndex = 19;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.headerListPanel1);
            this.dockableWindow2.Location = new System.Drawing.Point(-10000, 24);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.baseDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(875, 551);
            this.dockableWindow2.TabIndex = 21;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea2.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.baseDockManager;
            this.windowDockingArea2.Size = new System.Drawing.Size(875, 360);
            this.windowDockingArea2.TabIndex = 0;
            // 
            // MainPanel
            // 
            this.Controls.Add(this.windowDockingArea1);
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(875, 575);
            this.Controls.SetChildIndex(this.windowDockingArea1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
            this.dockableWindow1.ResumeLayout(false);
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        public customerPanel customerPanel;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        public HeaderListPanel headerListPanel1;
        private System.ComponentModel.IContainer components;
    }
}
