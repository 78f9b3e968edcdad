using System;
using Ice;

namespace Erp.UI.App.CustomerPartXRefEntry
{
   using Ice.Lib.Searches;
   using Ice.Lib.Framework;
   using Ice.Lib.Customization;
   using Ice.Lib;
   using Ice.Lib.ExtendedProps;

   public partial class CustomerPartXRefForm : Ice.Lib.Framework.EpiBaseForm
   {
      private Infragistics.Win.UltraWinStatusBar.UltraStatusBar baseStatusBar;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager baseToolbarsManager;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Left;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Right;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Top;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VelvoraForm_Toolbars_Dock_Area_Bottom;
      private EpiTreeViewPanel epiTreeViewPanel1;
      private Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager;
      private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaLeft;
      private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaRight;
      private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaTop;
      private Infragistics.Win.UltraWinDock.UnpinnedTabArea _VelvoraFormUnpinnedTabAreaBottom;
      private Infragistics.Win.UltraWinDock.AutoHideControl _VelvoraFormAutoHideControl;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      #region Dispose
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            // Detach event handlers.
            try
            {
                trans.CustomerView.EpiViewNotification -= CustomerView_EpiViewNotification;
                 this.mainPanel1.headerListPanel1.GrdList.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
                 this.mainPanel1.headerListPanel1.GrdList.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
                 this.mainPanel1.headerListPanel1.GrdList.BeforeRowInsert  -= new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowInsert);
                 this.mainPanel1.customerPanel.principalDockPanel1.listCustXPrtPanel1.GrdList.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
                 this.mainPanel1.customerPanel.principalDockPanel1.listCustXPrtPanel1.GrdList.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
                 this.mainPanel1.customerPanel.principalDockPanel1.listCustXPrtPanel1.GrdList.BeforeRowInsert  -= new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowInsert);
            }
            catch
            {
                EpiMessageBox.Show(Ice.Lib.Framework.EpiString.GetString("EventDeregError") + this.Name);
            }

            try
            {
                trans.CustomerView.EpiViewNotification -= CustomerView_EpiViewNotification;
                 this.mainPanel1.customerPanel.txtCustomerId.Validating -= new System.ComponentModel.CancelEventHandler(this.keyFieldValidating);
                 this.mainPanel1.customerPanel.txtPartNum.Validating -= new System.ComponentModel.CancelEventHandler(this.detailKeyFieldValidating);
                 this.mainPanel1.headerListPanel1.GrdList.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
                 this.mainPanel1.headerListPanel1.GrdList.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
                 this.mainPanel1.headerListPanel1.GrdList.BeforeRowInsert  -= new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowInsert);
                 this.mainPanel1.customerPanel.principalDockPanel1.listCustXPrtPanel1.GrdList.BeforeRowsDeleted -= new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
                 this.mainPanel1.customerPanel.principalDockPanel1.listCustXPrtPanel1.GrdList.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
                 this.mainPanel1.customerPanel.principalDockPanel1.listCustXPrtPanel1.GrdList.BeforeRowInsert  -= new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowInsert);
            }
            catch
            {
                EpiMessageBox.Show(Ice.Lib.Framework.EpiString.GetString("EventDeregError") + this.Name);
            }


             if (components != null)
                components.Dispose();
         }
         base.Dispose( disposing );
      }
      #endregion

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerPartXRefForm));
         Ice.Lib.Framework.EpiStyleSettings epiStyle1 = new Ice.Lib.Framework.EpiStyleSettings();
         Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
         Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
         Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
         Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
         Infragistics.Win.UltraWinToolbars.UltraToolbar mainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
         Infragistics.Win.UltraWinToolbars.UltraToolbar standardToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Standard Tools");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewMenuTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
         Infragistics.Win.UltraWinToolbars.UltraToolbar navToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Navigation Toolbar");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
         Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
         Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
         Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
         Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
         Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
         Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
         Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
         Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
         Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
         Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
         Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("logoTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewMenuTool");
         Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool16 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool17 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool18 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
         Infragistics.Win.UltraWinDock.DockAreaPane _VelvoraFormDockAreaLeft = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("380ff2ce-a7b3-4107-8cea-14f6e3ff5466"));
         Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("fed00ec8-6d11-4d4d-b994-660551080333"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("380ff2ce-a7b3-4107-8cea-14f6e3ff5466"), -1);
         Infragistics.Win.UltraWinDock.DockAreaPane _VelvoraFormDockAreaRight = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("c0742d08-5664-4b80-b450-b4574f087704"));
         Infragistics.Win.UltraWinDock.DockableControlPane AnonymousDockableControlPaneGuid_1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("0b375a9b-b4ba-4b67-b83b-7018f3e0ac1a"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("c0742d08-5664-4b80-b450-b4574f087704"), -1);
         this.epiTreeViewPanel1 = new Ice.Lib.Framework.EpiTreeViewPanel();
         this.mainPanel1 = new Erp.UI.App.CustomerPartXRefEntry.MainPanel();
         this.navControl = new Ice.Lib.Framework.EpiUltraComboPlus();
         this.baseStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
         this._VelvoraForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this.baseToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
         this._VelvoraForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this._VelvoraForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this._VelvoraForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this.baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
         this._VelvoraFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
         this._VelvoraFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
         this._VelvoraFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
         this._VelvoraFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
         this._VelvoraFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
         this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
         this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
         this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
         this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
         this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
         ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
         this.windowDockingArea1.SuspendLayout();
         this.dockableWindow2.SuspendLayout();
         this.windowDockingArea2.SuspendLayout();
         this.dockableWindow3.SuspendLayout();
         this.SuspendLayout();
         // 
         // epiTreeViewPanel1
         // 
         this.epiTreeViewPanel1.EpiGuid = "4ab72b4b-88d2-4565-ad70-8e65c513bb5c";
         this.epiTreeViewPanel1.EpiTreeBindings = null;
         this.epiTreeViewPanel1.HasSingleAttachNode = false;
         this.epiTreeViewPanel1.Location = new System.Drawing.Point(0, 18);
         this.epiTreeViewPanel1.Name = "epiTreeViewPanel1";
         resources.ApplyResources(this.epiTreeViewPanel1, "epiTreeViewPanel1");
         this.epiTreeViewPanel1.Size = new System.Drawing.Size(137, 607);
         this.epiTreeViewPanel1.TabIndex = 0;
         this.epiTreeViewPanel1.TabStop = false;
         // 
         // mainPanel1
         // 
         this.mainPanel1.AutoScroll = true;
         this.mainPanel1.EpiGuid = "65ad0f2d-e5e4-4f95-b7cf-52342f6058f6";
         this.mainPanel1.EpiSelectedSheet = null;
         this.mainPanel1.Location = new System.Drawing.Point(0, 18);
         this.mainPanel1.Name = "mainPanel1";
         this.mainPanel1.Size = new System.Drawing.Size(866, 607);
         this.mainPanel1.TabIndex = 0;
         // 
         // navControl
         // 
         this.navControl.ChangesRows = true;
         this.navControl.EpiBinding = "CustomerListView.CustID";
         this.navControl.EpiGuid = "cb27bd11-f6d2-44a0-8686-16db4b4cd048";
         epiStyle1.ApplyToChildren = true;
         epiStyle1.StyleSetCategory = "EpiUltraComboPlus";
         this.navControl.EpiStyleSettings = epiStyle1;
         this.navControl.Location = new System.Drawing.Point(-10000, -10000);
         this.navControl.Name = "navControl";
         this.navControl.Size = new System.Drawing.Size(304, 24);
         this.navControl.TabIndex = 37;
         this.navControl.TabStop = false;
         this.navControl.Visible = false;
         // 
         // baseStatusBar
         // 
         this.baseStatusBar.Location = new System.Drawing.Point(0, 675);
         this.baseStatusBar.Name = "baseStatusBar";
         ultraStatusPanel1.Key = "sbpStatus";
         ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
         resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
         ultraStatusPanel2.Key = "sbpCompany";
         ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
         resources.ApplyResources(ultraStatusPanel2, "ultraStatusPanel2");
         ultraStatusPanel3.Key = "sbpDate";
         ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
         ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
         resources.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
         ultraStatusPanel4.Key = "sbpTime";
         ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
         ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
         resources.ApplyResources(ultraStatusPanel4, "ultraStatusPanel4");
         this.baseStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4});
         this.baseStatusBar.Size = new System.Drawing.Size(1008, 20);
         this.baseStatusBar.TabIndex = 0;
         // 
         // _VelvoraForm_Toolbars_Dock_Area_Left
         // 
         this._VelvoraForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._VelvoraForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
         this._VelvoraForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
         this._VelvoraForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
         this._VelvoraForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 50);
         this._VelvoraForm_Toolbars_Dock_Area_Left.Name = "_VelvoraForm_Toolbars_Dock_Area_Left";
         this._VelvoraForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 625);
         this._VelvoraForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.baseToolbarsManager;
         // 
         // baseToolbarsManager
         // 
         this.baseToolbarsManager.DesignerFlags = 1;
         this.baseToolbarsManager.DockWithinContainer = this;
         this.baseToolbarsManager.DockWithinContainerBaseType = typeof(Ice.Lib.Framework.EpiBaseForm);
         this.baseToolbarsManager.ShowFullMenusDelay = 500;
         mainToolbar.DockedColumn = 0;
         mainToolbar.DockedRow = 0;
         resources.ApplyResources(popupMenuTool1.SharedProps, "popupMenuTool1.SharedProps");
         popupMenuTool1.ForceApplyResources = "SharedProps";
         resources.ApplyResources(popupMenuTool2.SharedProps, "popupMenuTool2.SharedProps");
         popupMenuTool2.ForceApplyResources = "SharedProps";
         resources.ApplyResources(popupMenuTool3.SharedProps, "popupMenuTool3.SharedProps");
         popupMenuTool3.ForceApplyResources = "SharedProps";
         resources.ApplyResources(popupMenuTool4.SharedProps, "popupMenuTool4.SharedProps");
         popupMenuTool4.ForceApplyResources = "SharedProps";
         resources.ApplyResources(popupMenuTool5.SharedProps, "popupMenuTool5.SharedProps");
         popupMenuTool5.ForceApplyResources = "SharedProps";
         resources.ApplyResources(popupMenuTool6.SharedProps, "popupMenuTool6.SharedProps");
         popupMenuTool6.ForceApplyResources = "SharedProps";
         resources.ApplyResources(popupMenuTool7.SharedProps, "popupMenuTool7.SharedProps");
         popupMenuTool7.ForceApplyResources = "SharedProps";
         mainToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4,
            popupMenuTool5,
            popupMenuTool6,
            popupMenuTool7});
         resources.ApplyResources(mainToolbar, "ultraToolbar1");
         standardToolbar.DockedColumn = 0;
         standardToolbar.DockedRow = 1;
         standardToolbar.FloatingSize = new System.Drawing.Size(210, 22);
         resources.ApplyResources(buttonTool1.SharedProps, "buttonTool1.SharedProps");
         buttonTool1.ForceApplyResources = "SharedProps";
         resources.ApplyResources(buttonTool2.SharedProps, "buttonTool2.SharedProps");
         buttonTool2.ForceApplyResources = "SharedProps";
         resources.ApplyResources(buttonTool3.SharedProps, "buttonTool3.SharedProps");
         buttonTool3.ForceApplyResources = "SharedProps";
         buttonTool4.InstanceProps.IsFirstInGroup = true;
         resources.ApplyResources(buttonTool4.SharedProps, "buttonTool4.SharedProps");
         buttonTool4.ForceApplyResources = "SharedProps";
         resources.ApplyResources(buttonTool5.SharedProps, "buttonTool5.SharedProps");
         buttonTool5.ForceApplyResources = "SharedProps";
         buttonTool6.InstanceProps.IsFirstInGroup = true;
         resources.ApplyResources(buttonTool6.SharedProps, "buttonTool6.SharedProps");
         buttonTool6.ForceApplyResources = "SharedProps";
         resources.ApplyResources(buttonTool7.SharedProps, "buttonTool7.SharedProps");
         buttonTool7.ForceApplyResources = "SharedProps";
         resources.ApplyResources(buttonTool8.SharedProps, "buttonTool8.SharedProps");
         buttonTool8.ForceApplyResources = "SharedProps";
         resources.ApplyResources(buttonTool9.SharedProps, "buttonTool9.SharedProps");
         buttonTool9.ForceApplyResources = "SharedProps";
         standardToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            popupMenuTool8,
            buttonTool2,
            popupMenuTool9,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9});
         resources.ApplyResources(standardToolbar, "ultraToolbar2");
         navToolbar.DockedColumn = 1;
         navToolbar.DockedRow = 1;
         resources.ApplyResources(buttonTool10.SharedProps, "buttonTool10.SharedProps");
         buttonTool10.ForceApplyResources = "SharedProps";
         controlContainerTool1.ControlName = "navControl";
         resources.ApplyResources(controlContainerTool1.SharedProps, "controlContainerTool1.SharedProps");
         controlContainerTool1.ForceApplyResources = "SharedProps";
         navToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            controlContainerTool1});
         resources.ApplyResources(navToolbar, "ultraToolbar3");
         this.baseToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            mainToolbar,
            standardToolbar,
            navToolbar});
         popupMenuTool10.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
         resources.ApplyResources(popupMenuTool10.SharedPropsInternal, "popupMenuTool10.SharedPropsInternal");
         resources.ApplyResources(buttonTool16.SharedProps, "buttonTool16.SharedProps");
         buttonTool16.ForceApplyResources = "SharedProps";
         popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16});
         popupMenuTool10.ForceApplyResources = "SharedPropsInternal";
         popupMenuTool11.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
         resources.ApplyResources(popupMenuTool11.SharedPropsInternal, "popupMenuTool11.SharedPropsInternal");
         buttonTool18.InstanceProps.IsFirstInGroup = true;
         popupMenuTool11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20});
         popupMenuTool11.ForceApplyResources = "SharedPropsInternal";
         popupMenuTool12.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
         resources.ApplyResources(popupMenuTool12.SharedPropsInternal, "popupMenuTool12.SharedPropsInternal");
         resources.ApplyResources(buttonTool21.SharedProps, "buttonTool21.SharedProps");
         buttonTool21.ForceApplyResources = "SharedProps";
         popupMenuTool12.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool21});
         popupMenuTool12.ForceApplyResources = "SharedPropsInternal";
         appearance57.Image = 0;
         buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance57;
         appearance58.Image = 0;
         buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance58;
         resources.ApplyResources(buttonTool22.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
         buttonTool22.ForceApplyResources = "SharedPropsInternal";
         appearance59.Image = 2;
         buttonTool23.SharedPropsInternal.AppearancesLarge.Appearance = appearance59;
         appearance60.Image = 2;
         buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance60;
         resources.ApplyResources(buttonTool23.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
         buttonTool23.ForceApplyResources = "SharedPropsInternal";
         appearance61.Image = 3;
         buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance61;
         appearance62.Image = 3;
         buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance62;
         resources.ApplyResources(buttonTool24.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
         buttonTool24.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
         buttonTool24.ForceApplyResources = "SharedPropsInternal";
         resources.ApplyResources(buttonTool25.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
         buttonTool25.ForceApplyResources = "SharedPropsInternal";
         appearance63.Image = 4;
         buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance63;
         appearance64.Image = 4;
         buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance64;
         resources.ApplyResources(buttonTool26.SharedPropsInternal, "buttonTool26.SharedPropsInternal");
         buttonTool26.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
         buttonTool26.ForceApplyResources = "SharedPropsInternal";
         appearance65.Image = 5;
         buttonTool27.SharedPropsInternal.AppearancesLarge.Appearance = appearance65;
         appearance66.Image = 5;
         buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance66;
         resources.ApplyResources(buttonTool27.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
         buttonTool27.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
         buttonTool27.ForceApplyResources = "SharedPropsInternal";
         appearance67.Image = 6;
         buttonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance67;
         appearance68.Image = 6;
         buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance68;
         resources.ApplyResources(buttonTool28.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
         buttonTool28.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
         buttonTool28.ForceApplyResources = "SharedPropsInternal";
         resources.ApplyResources(buttonTool29.SharedPropsInternal, "buttonTool29.SharedPropsInternal");
         buttonTool29.ForceApplyResources = "SharedPropsInternal";
         appearance69.Image = 8;
         buttonTool30.SharedPropsInternal.AppearancesLarge.Appearance = appearance69;
         appearance70.Image = 8;
         buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance70;
         resources.ApplyResources(buttonTool30.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
         buttonTool30.ForceApplyResources = "SharedPropsInternal";
         appearance71.Image = 7;
         buttonTool31.SharedPropsInternal.AppearancesLarge.Appearance = appearance71;
         appearance72.Image = 7;
         buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance72;
         resources.ApplyResources(buttonTool31.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
         buttonTool31.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
         buttonTool31.ForceApplyResources = "SharedPropsInternal";
         popupMenuTool13.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
         resources.ApplyResources(popupMenuTool13.SharedPropsInternal, "popupMenuTool13.SharedPropsInternal");
         stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
         resources.ApplyResources(stateButtonTool1.SharedProps, "stateButtonTool1.SharedProps");
         stateButtonTool1.ForceApplyResources = "SharedProps";
         resources.ApplyResources(buttonTool32.SharedProps, "buttonTool32.SharedProps");
         buttonTool32.ForceApplyResources = "SharedProps";
         resources.ApplyResources(buttonTool33.SharedProps, "buttonTool33.SharedProps");
         buttonTool33.ForceApplyResources = "SharedProps";
         resources.ApplyResources(buttonTool34.SharedProps, "buttonTool34.SharedProps");
         buttonTool34.ForceApplyResources = "SharedProps";
         resources.ApplyResources(buttonTool35.SharedProps, "buttonTool35.SharedProps");
         buttonTool35.ForceApplyResources = "SharedProps";
         resources.ApplyResources(buttonTool36.SharedProps, "buttonTool36.SharedProps");
         buttonTool36.ForceApplyResources = "SharedProps";
         popupMenuTool13.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36});
         popupMenuTool13.ForceApplyResources = "SharedPropsInternal";
         resources.ApplyResources(buttonTool37.SharedPropsInternal, "buttonTool37.SharedPropsInternal");
         buttonTool37.ForceApplyResources = "SharedPropsInternal";
         stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
         resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
         stateButtonTool2.ForceApplyResources = "SharedPropsInternal";
         resources.ApplyResources(buttonTool38.SharedPropsInternal, "buttonTool38.SharedPropsInternal");
         buttonTool38.ForceApplyResources = "SharedPropsInternal";
         resources.ApplyResources(buttonTool39.SharedPropsInternal, "buttonTool39.SharedPropsInternal");
         buttonTool39.ForceApplyResources = "SharedPropsInternal";
         resources.ApplyResources(buttonTool40.SharedPropsInternal, "buttonTool40.SharedPropsInternal");
         buttonTool40.ForceApplyResources = "SharedPropsInternal";
         resources.ApplyResources(buttonTool41.SharedPropsInternal, "buttonTool41.SharedPropsInternal");
         buttonTool41.ForceApplyResources = "SharedPropsInternal";
         resources.ApplyResources(buttonTool42.SharedPropsInternal, "buttonTool42.SharedPropsInternal");
         buttonTool42.ForceApplyResources = "SharedPropsInternal";
         resources.ApplyResources(buttonTool43.SharedPropsInternal, "buttonTool43.SharedPropsInternal");
         buttonTool43.ForceApplyResources = "SharedPropsInternal";
         popupMenuTool14.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
         controlContainerTool2.ControlName = "navControl";
         resources.ApplyResources(controlContainerTool2.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
         controlContainerTool2.ForceApplyResources = "SharedPropsInternal";
         popupMenuTool15.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
         resources.ApplyResources(popupMenuTool15.SharedPropsInternal, "popupMenuTool15.SharedPropsInternal");
         popupMenuTool15.SharedPropsInternal.Visible = false;
         popupMenuTool15.ForceApplyResources = "SharedPropsInternal";
         popupMenuTool16.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
         resources.ApplyResources(popupMenuTool16.SharedPropsInternal, "popupMenuTool16.SharedPropsInternal");
         popupMenuTool16.SharedPropsInternal.Visible = false;
         popupMenuTool16.ForceApplyResources = "SharedPropsInternal";
         popupMenuTool17.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Standard;
         resources.ApplyResources(popupMenuTool17.SharedPropsInternal, "popupMenuTool17.SharedPropsInternal");
         popupMenuTool17.SharedPropsInternal.Visible = false;
         popupMenuTool17.ForceApplyResources = "SharedPropsInternal";
         popupMenuTool18.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
         popupMenuTool18.SharedPropsInternal.Visible = false;
         resources.ApplyResources(buttonTool44.SharedPropsInternal, "buttonTool44.SharedPropsInternal");
         buttonTool44.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
         buttonTool44.ForceApplyResources = "SharedPropsInternal";
         this.baseToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool10,
            popupMenuTool11,
            popupMenuTool12,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            popupMenuTool13,
            buttonTool37,
            stateButtonTool2,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            popupMenuTool14,
            controlContainerTool2,
            popupMenuTool15,
            popupMenuTool16,
            popupMenuTool17,
            popupMenuTool18,
            buttonTool44});
         // 
         // _VelvoraForm_Toolbars_Dock_Area_Right
         // 
         this._VelvoraForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._VelvoraForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
         this._VelvoraForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
         this._VelvoraForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
         this._VelvoraForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1008, 50);
         this._VelvoraForm_Toolbars_Dock_Area_Right.Name = "_VelvoraForm_Toolbars_Dock_Area_Right";
         this._VelvoraForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 625);
         this._VelvoraForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.baseToolbarsManager;
         // 
         // _VelvoraForm_Toolbars_Dock_Area_Top
         // 
         this._VelvoraForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._VelvoraForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
         this._VelvoraForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
         this._VelvoraForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
         this._VelvoraForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
         this._VelvoraForm_Toolbars_Dock_Area_Top.Name = "_VelvoraForm_Toolbars_Dock_Area_Top";
         this._VelvoraForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1008, 50);
         this._VelvoraForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.baseToolbarsManager;
         // 
         // _VelvoraForm_Toolbars_Dock_Area_Bottom
         // 
         this._VelvoraForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._VelvoraForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
         this._VelvoraForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
         this._VelvoraForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
         this._VelvoraForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 675);
         this._VelvoraForm_Toolbars_Dock_Area_Bottom.Name = "_VelvoraForm_Toolbars_Dock_Area_Bottom";
         this._VelvoraForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1008, 0);
         this._VelvoraForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.baseToolbarsManager;
         // 
         // baseDockManager
         // 
         _VelvoraFormDockAreaLeft.DockedBefore = new System.Guid("c0742d08-5664-4b80-b450-b4574f087704");
         dockableControlPane1.Control = this.epiTreeViewPanel1;
         dockableControlPane1.Key = "TreeView";
         dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(168, 64, 150, 150);
         dockableControlPane1.Size = new System.Drawing.Size(100, 100);
         resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
         _VelvoraFormDockAreaLeft.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
         _VelvoraFormDockAreaLeft.Size = new System.Drawing.Size(137, 625);
         AnonymousDockableControlPaneGuid_1.Control = this.mainPanel1;
         AnonymousDockableControlPaneGuid_1.OriginalControlBounds = new System.Drawing.Rectangle(72, 40, 552, 312);
         AnonymousDockableControlPaneGuid_1.Size = new System.Drawing.Size(560, 486);
         resources.ApplyResources(AnonymousDockableControlPaneGuid_1, "dockableControlPane2");
         _VelvoraFormDockAreaRight.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
         _VelvoraFormDockAreaRight.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            AnonymousDockableControlPaneGuid_1});
         _VelvoraFormDockAreaRight.Size = new System.Drawing.Size(866, 625);
         _VelvoraFormDockAreaRight.UnfilledSize = new System.Drawing.Size(560, 497);
         this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            _VelvoraFormDockAreaLeft,
            _VelvoraFormDockAreaRight});
         this.baseDockManager.HostControl = this;
         this.baseDockManager.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.FillContainer;
         this.baseDockManager.ShowCloseButton = false;
         // 
         // _VelvoraFormUnpinnedTabAreaLeft
         // 
         this._VelvoraFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
         this._VelvoraFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._VelvoraFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 50);
         this._VelvoraFormUnpinnedTabAreaLeft.Name = "_VelvoraFormUnpinnedTabAreaLeft";
         this._VelvoraFormUnpinnedTabAreaLeft.Owner = this.baseDockManager;
         this._VelvoraFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 625);
         this._VelvoraFormUnpinnedTabAreaLeft.TabIndex = 6;
         // 
         // _VelvoraFormUnpinnedTabAreaRight
         // 
         this._VelvoraFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
         this._VelvoraFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._VelvoraFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(1008, 50);
         this._VelvoraFormUnpinnedTabAreaRight.Name = "_VelvoraFormUnpinnedTabAreaRight";
         this._VelvoraFormUnpinnedTabAreaRight.Owner = this.baseDockManager;
         this._VelvoraFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 625);
         this._VelvoraFormUnpinnedTabAreaRight.TabIndex = 7;
         // 
         // _VelvoraFormUnpinnedTabAreaTop
         // 
         this._VelvoraFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
         this._VelvoraFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._VelvoraFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 50);
         this._VelvoraFormUnpinnedTabAreaTop.Name = "_VelvoraFormUnpinnedTabAreaTop";
         this._VelvoraFormUnpinnedTabAreaTop.Owner = this.baseDockManager;
         this._VelvoraFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(1008, 0);
         this._VelvoraFormUnpinnedTabAreaTop.TabIndex = 8;
         // 
         // _VelvoraFormUnpinnedTabAreaBottom
         // 
         this._VelvoraFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
         this._VelvoraFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._VelvoraFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 675);
         this._VelvoraFormUnpinnedTabAreaBottom.Name = "_VelvoraFormUnpinnedTabAreaBottom";
         this._VelvoraFormUnpinnedTabAreaBottom.Owner = this.baseDockManager;
         this._VelvoraFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1008, 0);
         this._VelvoraFormUnpinnedTabAreaBottom.TabIndex = 9;
         // 
         // _VelvoraFormAutoHideControl
         // 
         this._VelvoraFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._VelvoraFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
         this._VelvoraFormAutoHideControl.Name = "_VelvoraFormAutoHideControl";
         this._VelvoraFormAutoHideControl.Owner = this.baseDockManager;
         this._VelvoraFormAutoHideControl.TabIndex = 10;
         // 
         // dockableWindow1
         // 
         this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
         this.dockableWindow1.Name = "dockableWindow1";
         this.dockableWindow1.TabIndex = 0;
         // 
         // windowDockingArea1
         // 
         this.windowDockingArea1.Controls.Add(this.dockableWindow2);
         this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
         this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.windowDockingArea1.Location = new System.Drawing.Point(0, 50);
         this.windowDockingArea1.Name = "windowDockingArea1";
         this.windowDockingArea1.Owner = this.baseDockManager;
         this.windowDockingArea1.Size = new System.Drawing.Size(142, 625);
         this.windowDockingArea1.TabIndex = 31;
         // 
         // dockableWindow2
         // 
         this.dockableWindow2.Controls.Add(this.epiTreeViewPanel1);
         this.dockableWindow2.Location = new System.Drawing.Point(0, 0);
         this.dockableWindow2.Name = "dockableWindow2";
         this.dockableWindow2.Owner = this.baseDockManager;
         this.dockableWindow2.Size = new System.Drawing.Size(137, 625);
         this.dockableWindow2.TabIndex = 42;
         // 
         // windowDockingArea2
         // 
         this.windowDockingArea2.Controls.Add(this.dockableWindow3);
         this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.windowDockingArea2.Location = new System.Drawing.Point(142, 50);
         this.windowDockingArea2.Name = "windowDockingArea2";
         this.windowDockingArea2.Owner = this.baseDockManager;
         this.windowDockingArea2.Size = new System.Drawing.Size(866, 625);
         this.windowDockingArea2.TabIndex = 36;
         // 
         // dockableWindow3
         // 
         this.dockableWindow3.Controls.Add(this.mainPanel1);
         this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
         this.dockableWindow3.Name = "dockableWindow3";
         this.dockableWindow3.Owner = this.baseDockManager;
         this.dockableWindow3.Size = new System.Drawing.Size(866, 625);
         this.dockableWindow3.TabIndex = 43;
         // 
         // CustomerPartXRefForm
         // 
         this.ClientSize = new System.Drawing.Size(1008, 695);
         this.Controls.Add(this._VelvoraFormAutoHideControl);
         this.Controls.Add(this.navControl);
         this.Controls.Add(this.dockableWindow1);
         this.Controls.Add(this.windowDockingArea2);
         this.Controls.Add(this.windowDockingArea1);
         this.Controls.Add(this._VelvoraFormUnpinnedTabAreaTop);
         this.Controls.Add(this._VelvoraFormUnpinnedTabAreaBottom);
         this.Controls.Add(this._VelvoraFormUnpinnedTabAreaLeft);
         this.Controls.Add(this._VelvoraFormUnpinnedTabAreaRight);
         this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Left);
         this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Right);
         this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Bottom);
         this.Controls.Add(this.baseStatusBar);
         this.Controls.Add(this._VelvoraForm_Toolbars_Dock_Area_Top);
         this.EpiGuid = "2dcd1674-5e34-4d98-b493-c75747027376";
         this.Name = "CustomerPartXRefForm";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         resources.ApplyResources(this, "$this");
         ((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
         this.windowDockingArea1.ResumeLayout(false);
         this.dockableWindow2.ResumeLayout(false);
         this.windowDockingArea2.ResumeLayout(false);
         this.dockableWindow3.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #region Methods

      protected override void OnClickNew()
      {
         OnClickNew("NEWCROSSREFERENCE");
      }

      protected override void OnClickNew(string newButtonText)
      {
         string buttonTextUpper = newButtonText.ToUpper();

         if (buttonTextUpper == "NEWCROSSREFERENCE")
         {
            if (FormFunctions.GetActiveSheetKey(this.mainPanel1)
                             .Equals("listHeaderPanel", StringComparison.InvariantCultureIgnoreCase) &&
                this.mainPanel1.customerPanel.txtPartNum.Value != null)
            {
               trans.IsDetailPanelActive = false;
            }
            else
            {
               trans.IsDetailPanelActive = true;
            }

            if (trans.GetNewPartXRefInt(true, ""))
            {
               if (!trans.IsDetailPanelActive)
               {
                  this.mainPanel1.ActivateSheet("listHeaderPanel");
                  this.mainPanel1.headerListPanel1.GrdList.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
               }
               else
               {
                  this.mainPanel1.customerPanel.principalDockPanel1.ActivateSheet("customerPanel");
                  this.mainPanel1.customerPanel.txtPartNum.Focus();
               }
            }
         }
      }

      private void UpdateData()
      {
         trans.Update();
      }

      private void beforeRowInsert(object sender, Infragistics.Win.UltraWinGrid.BeforeRowInsertEventArgs e)
      {
         /* Don't allow a new row - run the New button logic instead. */
         e.Cancel = true;
         trans.SetCurrentEvent(TransactionEvent.Preview);
         OnClickNew("NEWCROSSREFERENCE");
      }

      private void grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if (e.KeyCode == System.Windows.Forms.Keys.Escape)
         {
            Undo();
         }
      }

      private void Undo()
      {
         trans.undo(false);
      }

      protected override void OnClickUndo()
      {
         Undo();
      }

      protected override void OnClickSave()
      {
         try
         {
            UpdateData();
         }
         catch
         {
         }
      }

      protected override void OnClickRefresh()
      {
         trans.Refresh();
      }

      protected override void OnClickDelete()
      {
         trans.Delete();
      }

      protected override void OnClickSearch(SearchOptions options)
      {
         trans.InvokeCustomerSearch();
      }

      protected override void OnClickClear()
      {
         trans.clearDataSets();
         this.mainPanel1.ActivateSheet("detailPanel");
         this.mainPanel1.customerPanel.txtCustomerId.Focus();
      }

      private void keyFieldValidating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         e.Cancel = !trans.ValidateKeyField(mainPanel1.customerPanel.txtCustomerId);
      }

      private void detailKeyFieldValidating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         e.Cancel = !trans.ValidateKeyField(mainPanel1.customerPanel.txtPartNum);
      }

      private void grid_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
      {
         e.Cancel = true;
         trans.Delete();
      }

      protected override void SetDisplay()
      {
         base.SetDisplay();
      }

      protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
      {
         trans.SetCurrentEvent(TransactionEvent.Exit);
         if (trans.Update())
         {
            base.OnClosing(e);
         }
         else
         {
            e.Cancel = true;
         }
      }

      protected override void OnFormLoad()
      {
         base.SuppressInitialSearch = true;
         base.OnFormLoad();
      }

      protected override void OnFormLoaded()
      {
         base.OnFormLoaded();
         try
         {
            if ((this.LaunchFormOpts != null) && (this.LaunchFormOpts.ValueIn != null))
            {
               string strCustId = string.Empty;
               string strResult = string.Empty;
               string[] hKeys = this.LaunchFormOpts.ValueIn.ToString().Split(',');
               strCustId = hKeys[0];
               trans.CustomerSearch(strCustId, out strResult);
               this.mainPanel1.customerPanel.txtCustomerId.Value = strResult;

               if (hKeys.Length > 1)
               {
                  string strPartNum = hKeys[1];
                  trans.InvokeUpdateViaSearch(strCustId, hKeys[1], 0, false, true);
                  string filter = string.Format("PartNum = '{0}'", strPartNum.Replace("'", "''"));
                  if (hKeys.Length > 2)
                  {
                     string strXPartNum = hKeys[2];
                     filter += string.Format(" AND XPartNum = '{0}'", strXPartNum.Replace("'", "''"));
                  }
                  int iPos = trans.FindRowPosition(trans.PartView, filter);
                  if (iPos > -1)
                  {
                     trans.CrossView.Notify(new EpiNotifyArgs(this, iPos, EpiTransaction.NotifyType.Initialize));
                     trans.PartView.Notify(new EpiNotifyArgs(this, iPos, EpiTransaction.NotifyType.Initialize));
                  }
               }
            }
         }
         catch (Exception ex)
         {
            ExceptionBox.Show(ex);
         }
         this.mainPanel1.ActivateSheet("detailPanel");
         this.mainPanel1.customerPanel.txtCustomerId.Focus();
      }

      private void CustomerView_EpiViewNotification(EpiDataView view, EpiNotifyArgs args)
      {
         if (trans.CustomerView.dataView.Count > 0)
         {
            mainPanel1.customerPanel.txtPartNum.IsEpiReadOnly = false;
            mainPanel1.customerPanel.btnPartNum.IsEpiReadOnly = false;
            mainPanel1.customerPanel.txtPartNum.ReadOnly = false;
            mainPanel1.customerPanel.btnPartNum.ReadOnly = false;
         }
         else
         {
            mainPanel1.customerPanel.txtPartNum.IsEpiReadOnly = true;
            mainPanel1.customerPanel.btnPartNum.IsEpiReadOnly = true;
            mainPanel1.customerPanel.txtPartNum.ReadOnly = true;
            mainPanel1.customerPanel.btnPartNum.ReadOnly = true;
         }
      }
      #endregion
   }
}
