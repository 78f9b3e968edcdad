/*
 * Builds the customer part cross-reference form and connects it to its transaction. The
 * constructor that takes an EpiTransaction runs the designer layout first, then stores the
 * transaction in trans and wires the grid, view and validation handlers that the other part of the
 * class defines and that Dispose later detaches. Every handler works through trans, so trans has
 * to be set before any of them is subscribed.
 */
using System;
using Ice;

namespace Erp.UI.App.CustomerPartXRefEntry 
{
   using Ice.Lib.Framework;
   using Ice.Lib.Searches;
   using Ice.Lib.Customization;
   using Ice.Lib;
   using Ice.Lib.ExtendedProps;

   public partial class CustomerPartXRefForm : Ice.Lib.Framework.EpiBaseForm
   {
      private System.ComponentModel.IContainer components;
      private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
      private System.Data.DataTable dtWorkflowType;
      private Erp.UI.App.CustomerPartXRefEntry.MainPanel mainPanel1;
      private Ice.Lib.Framework.EpiUltraComboPlus navControl;
      private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
      private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
      private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
      private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
      /// <summary>
      /// Shared by every handler and toolbar override; only the EpiTransaction constructor assigns
      /// it.
      /// </summary>
      private Erp.UI.App.CustomerPartXRefEntry.Transaction trans;

      /// <summary>
      /// Builds the layout only; trans stays null and no handlers are attached on this path.
      /// </summary>
      public CustomerPartXRefForm(Win2WebArgs args )
      {
          InitializeComponent();
      }

      public CustomerPartXRefForm(EpiTransaction iTrans) : base(iTrans)
      {
         InitializeComponent();

         // The cast must come before the wiring below, because trans.CustomerView and every
         // handler use this field.
         this.trans = (Erp.UI.App.CustomerPartXRefEntry.Transaction)iTrans;
         if (this.trans.PrimaryAdapter != null)
         {
             this.SearchName = this.trans.PrimaryAdapter.PrimarySearchForm;
         }
         // The "sbpStatus" key matches the spring-sized panel created in InitializeComponent, so
         // this must run after it.
         this.trans.StatusPanel = baseStatusBar.Panels["sbpStatus"];
         this.SetupToolbarImages(this.baseToolbarsManager);

         // The tree has a single binding level, one node per CustomerView.CustID.
         Ice.Lib.Framework.EpiTreeBinding[] treeBindings = new Ice.Lib.Framework.EpiTreeBinding[] {
                                                                                 new Ice.Lib.Framework.EpiTreeBinding("CustomerView.CustID", Ice.Lib.EpiUIImages.IndexOf("TreeViewNode"))};
         treeBindings[0].ColumnString = EpiString.GetString("customerId");
         treeBindings[0].ColumnCaption = false;
         this.epiTreeViewPanel1.EpiTreeView.EpiTreeBindings = treeBindings;
         this.epiTreeViewPanel1.TreeImages = Ice.Lib.EpiUIImages.SmallEnabledImages;
         // Limits the hidden navigation combo to the CustID column, the same field as its
         // CustomerListView.CustID binding.
         this.navControl.EpiCombo.SetColumnFilter(new string[] {"CustID"});

         //Event Subscribing
         this.mainPanel1.headerListPanel1.GrdList.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
         this.mainPanel1.headerListPanel1.GrdList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
         this.mainPanel1.headerListPanel1.GrdList.BeforeRowInsert  += new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowInsert);

         // The detail grid gets the same three handlers as the header list grid. Deletes and
         // inserts are cancelled and sent to trans.Delete and the New logic, and Escape undoes.
         this.mainPanel1.customerPanel.principalDockPanel1.listCustXPrtPanel1.GrdList.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grid_BeforeRowsDeleted);
         this.mainPanel1.customerPanel.principalDockPanel1.listCustXPrtPanel1.GrdList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
         this.mainPanel1.customerPanel.principalDockPanel1.listCustXPrtPanel1.GrdList.BeforeRowInsert  += new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.beforeRowInsert);

         // Makes the part number field and its button editable only while CustomerView has at
         // least one row.
         this.trans.CustomerView.EpiViewNotification += new EpiViewNotification(CustomerView_EpiViewNotification);
         
         //Event Subscribing
         this.mainPanel1.customerPanel.txtCustomerId.Validating += new System.ComponentModel.CancelEventHandler(this.keyFieldValidating);
         // Cancelling Validating keeps focus in the field while trans.ValidateKeyField returns
         // false.
         this.mainPanel1.customerPanel.txtPartNum.Validating += new System.ComponentModel.CancelEventHandler(this.detailKeyFieldValidating);
         this.dtWorkflowType = new System.Data.DataTable();
      }
    }
}
