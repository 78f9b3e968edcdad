/*
 * Drives a customer part cross-reference UI through three views: a one-row local customer table,
 * PartView over the adapter's list table and CrossView over its detail table. Saving, deleting,
 * refreshing and part lookups share one pattern: clear the adapter datasets, reload by customer
 * number and part, rebuild the DataViews, find the prior selection with a PartNum/XPartNum filter
 * and notify the views to it. Column-changing handlers validate edits through the adapter and
 * throw UIException to reject them; column-changed handlers mark RowMod and mirror values between
 * the two tables. TransactionLoad must run first, since it connects the adapters and wires the
 * handlers Dispose removes.
 */
using Erp.Adapters;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Framework;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace Erp.UI.App.CustomerPartXRefEntry {

    /// <summary>
    /// UI code behind for Customer Part Xref program (CustomerPartXRefEntry).
    /// Provides functionality and logic for the UI and often contains the code that is called by the forms event methods.
    /// This is where all direct data view loading, customized actions on specific data views, and behavior and logic for controls that require code are placed.
    /// </summary>
    public class Transaction : EpiMultiViewTransaction {
        #region Adapters
        /// <summary>
        /// Adapter for the BO used by the program.
        /// </summary>
        Erp.Adapters.CustomerPartXRefAdapter adapter;

        /// <summary>
        /// Adapter for the part table.
        /// </summary>
        Erp.Adapters.PartAdapter partAdapter;

        /// <summary>
        /// Adapter for the customer table.
        /// </summary>
        Erp.Adapters.CustomerAdapter customerAdapter;
        #endregion

        #region Local or Class Scope Variable Declaration
        /// <summary>
        /// Customer List dataset.
        /// </summary>
        Erp.BO.CustomerListDataSet CustomerListDS = new Erp.BO.CustomerListDataSet();

        /// <summary>
        /// Main data view (set on TransactionLoad).
        /// </summary>
        public EpiDataView CustomerView = new EpiDataView();

        /// <summary>
        /// Customer List data view.
        /// </summary>
        public EpiDataView CustomerListView = new EpiDataView();

        /// <summary>
        /// Part List data view.
        /// </summary>
        public EpiDataView PartView = new EpiDataView();

        /// <summary>
        /// Cross Reference data view.
        /// </summary>
        public EpiDataView CrossView = new EpiDataView(true, "NewCrossReference", "New");

        /// <summary>
        /// Datatable reference for the main data view.
        /// </summary>
        private DataTable customerTable = new DataTable("CustomerTable");

        public CustomerPartXRefForm custXPartForm;

        /// <summary>
        /// Becomes the toolbar flag of GetNewPartXRefInt through adapterGetNew, so a true value
        /// creates a blank cross reference with no part lookup; it also moves the PartView AddRow
        /// notice to the list row matching the current PartNum. The PartNum column-changing
        /// handlers set it to false before starting a new record from a typed part.
        /// </summary>
        public bool IsDetailPanelActive = false;

        /// <summary>
        /// Set by customerTable_ColumnChanged when CustPartOpts is edited outside a customer load.
        /// Update saves the options through UpdateCustPartOpts before any cross-reference save and
        /// clears the flag only when that call succeeds; clearDataSets clears it as well.
        /// </summary>
        public bool CustPartOptsChanged = false;

        /// <summary>
        /// True only while createNewCustomerRow is filling the customer table, so
        /// customerTable_ColumnChanged ignores those writes and loading a customer does not count
        /// as an options edit.
        /// </summary>
        public bool loadingCustomer = false;

        /// <summary>
        /// Once the part-selection form has been shown this is true, and FindPart then returns the
        /// typed part unchanged while the PartNum column handlers skip the form. ValidateKeyField
        /// resets it before each key-field check, and InvokeUpdateViaSearch resets it after writing
        /// a part into a new row.
        /// </summary>
        public bool multiplePartSelect = false;
        #endregion

        #region Constructors & Destructors
        /// <summary>
        /// Executes the constructor for the base class.
        /// </summary>
        /// <param name="Sender">Context object.</param>
        public Transaction(object Sender) : base(Sender) { }
        #endregion

        #region Transaction Events
        /// <summary>
        /// Called when the transaction is loaded.
        /// </summary>
        public override void TransactionLoad() {
            //Sets up the adapters to be used by the program (initializes and sets connection for the BO)
            this.adapter = new Erp.Adapters.CustomerPartXRefAdapter(this);
            this.adapter.BOConnect();

            // The part and customer adapters are connected here too, but the search methods below
            // create fresh PartAdapter or CustomerAdapter instances before each search and
            // overwrite these fields.
            this.partAdapter = new Erp.Adapters.PartAdapter(this);
            this.partAdapter.BOConnect();

            this.customerAdapter = new Erp.Adapters.CustomerAdapter(this);
            this.customerAdapter.BOConnect();


            //sets the key field
            this.KeyFieldName = "CustNum";
            //sets the main data view
            this.MainDataView = this.CustomerView;
            //Defines the schema and loads the main/toplevel data table based on a datatable
            this.customerTable.Columns.AddRange(new System.Data.DataColumn[] { 
                new System.Data.DataColumn("CustNum", typeof(int)),
                new System.Data.DataColumn("CustID", typeof(string)),
                new System.Data.DataColumn("Name", typeof(string)),
                new System.Data.DataColumn("CustPartOpts", typeof(string)),  //externally generated column for disk base apps
                new System.Data.DataColumn("RowMod", typeof(string)),        //externally generated column for disk base apps
                new System.Data.DataColumn("SysRowID", typeof(Guid)),     //externally generated column for disk base apps
                new System.Data.DataColumn("RowIdent", typeof(string)) });    //externally generated column for disk base apps  
            
            // CustomerView wraps customerTable, which belongs to no adapter dataset; rows reach it
            // only through createNewCustomerRow, which clears it first, so it holds the single
            // current customer.
            this.CustomerView.dataView = new DataView(customerTable);
            // CustomerListView shows CustomerListDS, which is filled by merging customer search
            // results; selecting another of its rows swaps the current customer through
            // CustomerListView_EpiRowChanging.
            this.CustomerListView.dataView = new DataView(this.CustomerListDS.CustomerList);
            
            //adds the EpiDataViews - should not reference tables directly in app code.
            this.Add("CustomerView", this.CustomerView);
            // Only the customer views are added by name here; CrossView and PartView get their
            // names and DataViews from loadEpiDataView below.
            this.Add("CustomerListView", this.CustomerListView);

            //Loads the datatables into the epidataviews - defines the DataView property
            this.loadEpiDataView(this.CrossView, "CrossView", this.adapter.CustomerPartXRefData.CustXPrt, true);
            // PartView binds the list table CustXPrtList and CrossView the detail table CustXPrt;
            // most methods below reload these adapter tables and then give both views new
            // DataViews with ResetDataView.
            this.loadEpiDataView(this.PartView, "PartView", this.adapter.CustomerPartXRefList.CustXPrtList, true);

            //used to set the search filter and link
            this.customerTable.Columns["CustID"].ExtendedProperties["Like"] = "Customer.CustID";
            //Sets up context menu activity - launches prompts upon context menu entries (will add new context menu entries with labels and callback names).
            RegisterContextHandler("CrossView.XPartNum", Ice.Lib.Framework.EpiString.GetString("CustPartCall"), this.CustXPrtCall, "BaseForm");

            this.ViewChangeAsRowChange = false;

            // Row changes drive reloading: a new PartView row reloads its cross references, a new
            // CrossView row moves PartView to the matching list row, and a new customer-list row
            // replaces the current customer.
            this.PartView.EpiRowChanging += new Ice.Lib.Framework.EpiRowChanging(this.PartView_EpiRowChanging);
            this.CrossView.EpiRowChanging += new Ice.Lib.Framework.EpiRowChanging(this.CrossView_EpiRowChanging);
            this.CustomerListView.EpiRowChanging += new Ice.Lib.Framework.EpiRowChanging(this.CustomerListView_EpiRowChanging);
            
            //Sets up row rules used for the transaction
            setupRowRules();

            //Wires up the column change events of the data tables
            this.adapter.CustomerPartXRefData.CustXPrt.ColumnChanging += new DataColumnChangeEventHandler(this.CrossView_ColumnChanging);
            // Both adapter tables get a Changing handler, which validates and can cancel a value
            // by throwing, and a Changed handler, which marks RowMod and mirrors the stored value
            // into the other table.
            this.adapter.CustomerPartXRefList.CustXPrtList.ColumnChanging += new DataColumnChangeEventHandler(this.PartView_ColumnChanging);
            // customerTable needs only ColumnChanged, which flags edits to CustPartOpts for the
            // next Update.
            this.customerTable.ColumnChanged += new DataColumnChangeEventHandler(this.customerTable_ColumnChanged);
            this.adapter.CustomerPartXRefData.CustXPrt.ColumnChanged += new DataColumnChangeEventHandler(this.CrossView_ColumnChanged);
            this.adapter.CustomerPartXRefList.CustXPrtList.ColumnChanged += new DataColumnChangeEventHandler(this.PartView_ColumnChanged);
        }

        /// <summary>
        /// Callback of the row rule set on CustomerView in setupRowRules. When the current customer
        /// row has a non-empty CustID it makes PartNum and btnPartNum editable on the current
        /// CrossView row, and otherwise disables them and makes them read-only, so no part can be
        /// entered before a customer is chosen. Any exception, such as one from reading a customer
        /// row that does not exist, is shown in an ExceptionBox instead of escaping the rule.
        /// </summary>
        public void PartNumEnabled(object Context) {
            ControlSettings buttonSettings = new ControlSettings();
            ControlSettings partNumSettings = new ControlSettings();
            try {
                // DBNull and an empty string both count as no customer here, since
                // DBNull.ToString() yields an empty string.
                if (!string.IsNullOrEmpty(this.CustomerView.dataView[this.CustomerView.Row]["CustID"].ToString())) {
                    buttonSettings.IsEnabled = true;
                    buttonSettings.IsReadOnly = false;
                    this.CrossView.SetCurrentRowPropertyManually("btnPartNum", buttonSettings);
                    partNumSettings.IsEnabled = true;
                    partNumSettings.IsReadOnly = false;
                    this.CrossView.SetCurrentRowPropertyManually("PartNum", partNumSettings);
                } else {
                    buttonSettings.IsEnabled = false;
                    buttonSettings.IsReadOnly = true;
                    this.CrossView.SetCurrentRowPropertyManually("btnPartNum", buttonSettings);
                    partNumSettings.IsEnabled = false;
                    partNumSettings.IsReadOnly = true;
                    this.CrossView.SetCurrentRowPropertyManually("PartNum", partNumSettings);
                }
            } catch (Exception ex) {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// Only CustPartOpts is watched; every other column edit on the customer row is ignored.
        /// </summary>
        private void customerTable_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            // createNewCustomerRow raises these events while it fills the row, and those writes
            // must not queue an options save.
            if (this.loadingCustomer) {
                return;
            }

            // ProposedValue is DBNull rather than null when the cell is cleared, so clearing the
            // options also sets the flag.
            if (e.Column.ColumnName == "CustPartOpts" && e.ProposedValue != null) {
                this.CustPartOptsChanged = true;
            }
        }

        /// <summary>
        /// When the current PartView row changes, the cross references of the proposed list row are
        /// reloaded for the customer in CustomerView row 0. The row is located again by PartNum and
        /// XPartNum in the list table, and the index is shifted by one because
        /// InvokeUpdateViaSearch treats 0 as a full reload and, when isListRowChng is true, reads
        /// PartView.dataView[position - 1]. Example: a match at table index 0 is passed as 1, skips
        /// the full clear and is read back at index 0.
        /// </summary>
        private void PartView_EpiRowChanging(Ice.Lib.Framework.EpiRowChangingArgs args) {
            // A CurrentRow of -1 skips the reload, so nothing happens when no row was current
            // before.
            if (args.CurrentRow > -1) {
                string partNum = PartView.dataView[args.ProposedRow]["PartNum"].ToString();
                string xPartNum = PartView.dataView[args.ProposedRow]["XPartNum"].ToString();
                string CustNum = CustomerView.dataView[0]["CustNum"].ToString();
                // Single quotes are doubled for DataTable.Select; a part AB'1 becomes 'AB''1'
                // inside the filter.
                string filter = "PartNum = '" + partNum.Replace("'", "''") + "' AND XPartNum = '" + xPartNum.Replace("'", "''") + "'";

                int position = FindRowPosition(PartView, filter);

                InvokeUpdateViaSearch(CustNum, partNum, position + 1, true, false);
            }
        }

        /// <summary>
        /// Changing the selected customer in the list clears both cross-reference datasets and
        /// resets PartView and CrossView before rebuilding the customer row from the proposed list
        /// row; the new customer's cross references are not loaded here.
        /// </summary>
        private void CustomerListView_EpiRowChanging(Ice.Lib.Framework.EpiRowChangingArgs args) {
            if (args.CurrentRow > -1) {
                adapter.CustomerPartXRefData.Clear();
                adapter.CustomerPartXRefList.Clear();
                this.NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, this.PartView);
                this.NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, this.CrossView);
                // createNewCustomerRow sets loadingCustomer, so copying CustPartOpts from the list
                // does not mark the options as changed.
                this.createNewCustomerRow(Convert.ToInt32(CustomerListView.dataView[args.ProposedRow]["CustNum"]), CustomerListView.dataView[args.ProposedRow]["CustID"].ToString(), CustomerListView.dataView[args.ProposedRow]["Name"].ToString(), CustomerListView.dataView[args.ProposedRow]["CustPartOpts"].ToString());
                this.CustomerListView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, args.ProposedRow, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
            }
        }

        /// <summary>
        /// Keeps PartView in step with CrossView: the proposed cross-reference row is found in the
        /// list table by PartNum and XPartNum and PartView is notified to that index. When no list
        /// row matches, FindRowPosition gives -1 and that value is passed on unchanged.
        /// </summary>
        private void CrossView_EpiRowChanging(Ice.Lib.Framework.EpiRowChangingArgs args) {
            if (args.CurrentRow > -1) {
                string partNum = this.CrossView.dataView[args.ProposedRow]["PartNum"].ToString();
                string xPartNum = this.CrossView.dataView[args.ProposedRow]["XPartNum"].ToString();
                string filter = "PartNum = '" + partNum.Replace("'", "''") + "' AND XPartNum = '" + xPartNum.Replace("'", "''") + "'";

                int position = FindRowPosition(this.PartView, filter);

                PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, position, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
            }
        }

        /// <summary>
        /// Context-menu callback registered on CrossView.XPartNum in TransactionLoad. It reads the
        /// customer, part and customer part numbers from the current row of LastView and launches
        /// Erp.UI.CustomerPartXRefEntry non-modally with them joined by commas; for CustNum 12,
        /// part P-1 and XPartNum X9 the ValueIn is "12,P-1,X9". The CurrentValue passed in is
        /// returned unchanged after the launch.
        /// </summary>
        private object CustXPrtCall(object Sender, object CurrentValue) {
            string CustNum = string.Empty;
            string partNum = string.Empty;
            string xPartNum = string.Empty;

            // An empty view or no current row leaves all three values empty.
            if (LastView.dataView.Count > 0 && LastView.Row > -1) {
                CustNum = this.LastView.dataView[this.LastView.Row]["CustNum"].ToString();
                partNum = this.LastView.dataView[this.LastView.Row]["PartNum"].ToString();
                xPartNum = this.LastView.dataView[this.LastView.Row]["XPartNum"].ToString();
            }

            // Without a customer number nothing is launched and null is returned instead of the
            // current value.
            if (CustNum.Equals(string.Empty)) {
                return null;
            }

            try {
                Ice.Lib.Framework.LaunchFormOptions lfOptions = new Ice.Lib.Framework.LaunchFormOptions();
                lfOptions.IsModal = false;
                lfOptions.ValueIn = CustNum + "," + partNum + "," + xPartNum;
                //launches the program as a tab
                Ice.Lib.Framework.ProcessCaller.LaunchForm(this, "Erp.UI.CustomerPartXRefEntry", lfOptions);
            } catch (Exception exc) {
                // A failed launch is shown to the user, and the current value is still returned.
                Ice.Lib.ExceptionBox.Show(exc);
            }
            return CurrentValue;
        }
        #endregion

        #region Public Transaction Methods - Used by multiple layers
        /// <summary>
        /// Looks up a customer by its number and loads it with its cross references.
        /// </summary>
        /// <param name="CustNum">Customer number.</param>
        /// <param name="CustID">Customer ID found, or an empty string.</param>
        public void CustomerSearch(string CustNum, out string CustID) {
            // CustID starts empty so callers get an empty string when no customer matches.
            CustID = "";
            this.customerAdapter = new Erp.Adapters.CustomerAdapter(this);
            Ice.Lib.Searches.SearchOptions so = new Ice.Lib.Searches.SearchOptions(Ice.Lib.Searches.SearchMode.AutoSearch);
            so.DataSetMode = Ice.Lib.Searches.DataSetMode.RowsDataSet;
            int custNumValue;
            // A non-numeric CustNum leaves custNumValue at 0, so the filter becomes "CustNum = 0";
            // for "25" it is "CustNum = 25".
            int.TryParse(CustNum, out custNumValue);
            so.PreLoadSearchFilter = "CustNum = " + custNumValue;

            // The retrieving-data status text lasts only for this using block around the search.
            using (this.PushDisposableStatusText(Ice.Lib.Framework.EpiString.GetString("retrievingData"), true))
            {
                this.customerAdapter.InvokeSearch(so);

                // Only the first returned customer becomes current, though every returned row is
                // merged into the customer list.
                if (this.customerAdapter.CustomerList.CustomerList.Rows.Count > 0) {
                    CustID = this.customerAdapter.CustomerList.CustomerList[0]["CustID"].ToString();
                    this.CustomerListDS.Clear();
                    this.CustomerListDS.CustomerList.Merge(this.customerAdapter.CustomerList.CustomerList, false, MissingSchemaAction.Ignore);
                    // createNewCustomerRow replaces the single customer row, and the list view is
                    // then re-initialized at its first row.
                    this.createNewCustomerRow(Convert.ToInt32(this.customerAdapter.CustomerList.CustomerList[0]["CustNum"]), this.customerAdapter.CustomerList.CustomerList[0]["CustID"].ToString(), this.customerAdapter.CustomerList.CustomerList[0]["Name"].ToString(), this.customerAdapter.CustomerList.CustomerList[0]["CustPartOpts"].ToString());
                    this.CustomerListView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                }
            }

            // Cross references are loaded only when a customer was found, and CrossView is then
            // re-initialized at its current row.
            if (!string.IsNullOrEmpty(CustID)) {
                adapterGetByID(CustNum);
                this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, this.CrossView.Row, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
            }
        }

        /// <summary>
        /// Sets the RowMod of a row to updated unless it is already added or updated.
        /// </summary>
        /// <param name="dr">Datarow to be used in rowmod setting.</param>
        private void setRowMod(DataRow dr) {
            // The edit opened here is not ended in this method; the ColumnChanged handlers call
            // e.Row.EndEdit() after they mirror the value.
            dr.BeginEdit();
            // Writing RowMod raises the column events again for the RowMod column, which the
            // default branch of each ColumnChanged handler deals with. Example: "" becomes "U",
            // while "A" and "U" stay as they are.
            if (dr["RowMod"].ToString() != "A" && dr["RowMod"].ToString() != "U") {
                dr["RowMod"] = "U";
            }
        }

        /// <summary>
        /// Finds a given row at a given filter
        /// </summary>
        /// <param name="edv">Brironix Data View</param>
        /// <param name="filter">Filter for finding a particular row.</param>
        /// <returns>Position of a row in a data table.</returns>
        public int FindRowPosition(EpiDataView edv, string filter) {
            // Returns the index in edv.dataView.Table.Rows of the first row Select returns, which
            // is a table position, not a position inside the DataView.
            try {
                // No match makes Select return an empty array so indexing [0] throws; that and a
                // malformed filter both end in the catch and give -1.
                return edv.dataView.Table.Rows.IndexOf(edv.dataView.Table.Select(filter)[0]);
            } catch (Exception) {
                return -1;
            }
        }

        /// <summary>
        /// This method defines the behavior of the program after a column in the cross reference Grid UI is changed
        /// </summary>
        /// <param name="sender">object used in the event (not used)</param>
        /// <param name="e">DataColumnChangeEventArgs used to get column and proposed value changed </param>
        private void CrossView_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            // Runs after a value is stored in CustXPrt and copies it to the current PartView row
            // when the two differ ignoring case. PartView_ColumnChanged copies back the other way,
            // and this equality test is what stops the two handlers from writing to each other
            // endlessly: the second write finds equal values and does nothing.
            switch (e.Column.ColumnName) {
                // PartNum is copied from the current CrossView row rather than from ProposedValue.
                case "PartNum":
                    if (!(this.PartView.dataView[this.PartView.Row][e.Column.ColumnName].ToString().Equals(this.CrossView.dataView[this.CrossView.Row]["PartNum"].ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                        this.PartView.dataView[this.PartView.Row][e.Column.ColumnName] = this.CrossView.dataView[this.CrossView.Row]["PartNum"].ToString();
                    }
                    break;
                // A non-empty production part number marks its flag valid and clears the service
                // flag, so the two flags are not both set here; clearing it resets only its own
                // flag. Writing these flag columns raises this handler again for them, and the
                // default branch then marks the row and mirrors the flags into PartView.
                case "ProductionPartNum":
                    // A DBNull ProposedValue turns into an empty string here, so a cleared cell
                    // takes the else branch.
                    if (!string.IsNullOrEmpty(e.ProposedValue.ToString())) {
                        this.CrossView.dataView[this.CrossView.Row]["ProductionPartNumIsValid"] = true;
                        this.CrossView.dataView[this.CrossView.Row]["ServicePartNumIsValid"] = false;
                        if (!(this.PartView.dataView[this.PartView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                            this.PartView.dataView[this.PartView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                        }
                    } else {
                        this.CrossView.dataView[this.CrossView.Row]["ProductionPartNumIsValid"] = false;
                        if (!(this.PartView.dataView[this.PartView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                            this.PartView.dataView[this.PartView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                        }
                    }

                    break;
                // Same rule as ProductionPartNum with the two flags swapped.
                case "ServicePartNum":
                    if (!string.IsNullOrEmpty(e.ProposedValue.ToString())) {
                        this.CrossView.dataView[this.CrossView.Row]["ServicePartNumIsValid"] = true;
                        this.CrossView.dataView[this.CrossView.Row]["ProductionPartNumIsValid"] = false;
                        if (!(this.PartView.dataView[this.PartView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                            this.PartView.dataView[this.PartView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                        }
                    } else {
                        this.CrossView.dataView[this.CrossView.Row]["ServicePartNumIsValid"] = false;
                        if (!(this.PartView.dataView[this.PartView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                            this.PartView.dataView[this.PartView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                        }
                    }

                    break;
                // Any other column marks the row as updated and is copied under the same name, so
                // PartView's table must have a column of that name or the indexer throws.
                default:
                    if (!e.Column.ColumnName.Equals("RowMod", StringComparison.InvariantCultureIgnoreCase)) {
                        setRowMod(e.Row);
                        if (!(this.PartView.dataView[this.PartView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                            this.PartView.dataView[this.PartView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                        }
                    } else {
                        // Row Mod field has been changed due to a change elsewhere
                        // Need to only update it
                        if (string.IsNullOrEmpty(this.PartView.dataView[this.PartView.Row][e.Column.ColumnName].ToString())) {
                            // RowMod is copied only while the list row has no RowMod yet, so a
                            // list row already marked "A" or "U" keeps its mark.
                            setRowMod(e.Row);
                            if (!(this.PartView.dataView[this.PartView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                                this.PartView.dataView[this.PartView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                            }
                        }
                    }
                    break;
            }

            // Closes the edit that setRowMod opened with BeginEdit, committing the row's pending
            // changes together.
            e.Row.EndEdit();
        }

        /// <summary>
        /// This method defines the behavior of the program before a column in the cross reference Grid UI is changed
        /// </summary>
        /// <param name="sender">object used in the event (not used)</param>
        /// <param name="e">DataColumnChangeEventArgs used to get column and proposed value changed </param>
        private void CrossView_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
            // Runs before a value is stored in CustXPrt. Throwing UIException here cancels the
            // assignment, because an exception from ColumnChanging leaves the row unchanged and
            // surfaces to the code that set the value; columns without a case pass through
            // unchecked.
            switch (e.Column.ColumnName) {
                case "XPartNum":
                    // Set Row Mod
                    setRowMod(e.Row);
                    // Re-entering the current XPartNum, ignoring case, skips the adapter check; a
                    // different value the adapter reports as invalid for the customer rebuilds the
                    // views without reloading data and is rejected.
                    if (!this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase) && this.adapter.IsCustXPrtXPartNumInValid(e.ProposedValue.ToString(), this.CustNum)) {
                        this.undo(true);
                        throw new Ice.Lib.Framework.UIException();
                    }

                    // With IsEWA true and an XPartNum on the last row, CrossView gets a fresh
                    // DataView and an AddRow notice for its last row that only changes the grid
                    // properties of that row.
                    if (Ice.Lib.Framework.FormFunctions.IsEWA() && !string.IsNullOrEmpty(this.CrossView.dataView[this.CrossView.dataView.Count - 1]["XPartNum"].ToString())) {
                        this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                        Ice.Lib.Framework.EpiNotifyArgs args = new Ice.Lib.Framework.EpiNotifyArgs(this, this.CrossView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.AddRow);
                        args.ChangeGridPropsCurrentRowOnly = true;
                        this.CrossView.Notify(args);
                    }

                    break;
                // The serial-mask columns are marked changed before the adapter validates them; a
                // true result lets the value be stored and false cancels it by throwing. "P" and
                // "S" select whether the prefix or the suffix is checked.
                case "SNMaskPrefix":
                    setRowMod(e.Row);
                    if (this.adapter.ChangeMaskPrefixSuffix(e.ProposedValue.ToString(), "P")) {
                        break;
                    }

                    throw new Ice.Lib.Framework.UIException();
                case "SNMaskSuffix":
                    setRowMod(e.Row);
                    if (this.adapter.ChangeMaskPrefixSuffix(e.ProposedValue.ToString(), "S")) {
                        break;
                    }

                    throw new Ice.Lib.Framework.UIException();
                // The mask and override checks follow the same accept-or-throw rule through their
                // own adapter methods.
                case "SNMask":
                    setRowMod(e.Row);
                    if (this.adapter.ChangeCustXPrtSNMask(e.ProposedValue.ToString())) {
                        break;
                    }

                    throw new Ice.Lib.Framework.UIException();
                case "SNOverride":
                    setRowMod(e.Row);
                    if (this.adapter.ChangeCustXPrtSNOverride(e.ProposedValue.ToString())) {
                        break;
                    }

                    throw new Ice.Lib.Framework.UIException();
                // PartNum has two paths. On an unmodified row that already has an XPartNum, a
                // typed part starts a new cross reference after confirmation, and a No answer
                // refreshes from the server instead; any other row has the part validated in
                // place.
                case "PartNum":
                    if (string.IsNullOrEmpty(this.CrossView.dataView[this.CrossView.Row]["RowMod"].ToString()) && !string.IsNullOrEmpty(this.CrossView.dataView[this.CrossView.Row]["XPartNum"].ToString())) {
                        if (Ice.Lib.EpiMessageBox.Show(Ice.Lib.Framework.EpiString.GetString("areYouSure"),
                                                       Ice.Lib.Framework.EpiString.GetString("addNewCustPart"),
                                                       MessageBoxButtons.YesNo,
                                                       MessageBoxIcon.Question) == DialogResult.No) {
                            this.Refresh();
                            return;
                        }

                        // After confirmation both datasets are emptied and GetNewPartXRefInt
                        // creates a record for the typed part; returning without throwing lets the
                        // assignment itself go ahead.
                        this.adapter.CustomerPartXRefData.Clear();
                        this.adapter.CustomerPartXRefList.Clear();
                        this.IsDetailPanelActive = false;
                        this.GetNewPartXRefInt(false, e.ProposedValue.ToString());
                        return;
                    }

                    // Set Row Mod
                    setRowMod(e.Row);
                    // partNum is passed by reference, so the value used below is whatever the
                    // adapter leaves in it, and multiplePart reports that the entry matches more
                    // than one part.
                    string partNum = e.ProposedValue.ToString();
                    bool multiplePart = false;
                    string error = "";
                    string warn = "";
                    Guid rowGUIDPRC = Guid.Empty;
                    string partType = "";
                    string pPartNum = string.Empty;

                    if (this.PartView.dataView.Count > 0)
                        pPartNum = this.PartView.dataView[0]["PartNum"].ToString();

                    // A rejected part rebuilds the views without reloading and cancels the change.
                    if (!(this.adapter.ChangeCustXPrtPartNum(ref partNum, rowGUIDPRC, partType, ref error, ref warn, ref multiplePart))) {
                        partNum = pPartNum;
                        this.undo(true);
                        throw new Ice.Lib.Framework.UIException();
                    }

                    // Several matching parts open the modal selection form; multiplePartSelect is
                    // set right after it closes, so later lookups before the next ValidateKeyField
                    // skip the form. A returned non-empty PartNum, with its RowGUID and PartType,
                    // is validated by a second adapter call.
                    if (multiplePart && this.multiplePartSelect == false) {
                        Ice.Lib.Framework.LaunchFormOptions LFO = new Ice.Lib.Framework.LaunchFormOptions();
                        Hashtable hashTable = new Hashtable();
                        hashTable.Add("PartNum", partNum);
                        hashTable.Add("CustNum", this.CustNum);
                        hashTable.Add("Handheld", "no");
                        LFO.ValueIn = hashTable;
                        LFO.IsModal = true;
                        Hashtable ht = (Hashtable)Ice.Lib.Framework.ProcessCaller.LaunchForm(this, "Erp.UI.PartXRefSelectEntry", LFO);
                        this.multiplePartSelect = true;
                        // A null result or an empty PartNum keeps the part number from the first
                        // validation.
                        if (ht != null && ht["PartNum"].ToString() != "") {
                            partNum = ht["PartNum"].ToString();
                            rowGUIDPRC = Guid.Parse(ht["RowGUID"].ToString());
                            partType = ht["PartType"].ToString();

                            if (!(this.adapter.ChangeCustXPrtPartNum(ref partNum, rowGUIDPRC, partType, ref error, ref warn, ref multiplePart))) {
                                throw new Ice.Lib.Framework.UIException();
                            }
                        }

                        // The adapter's error text is only shown; a warning asks Yes or No and No
                        // cancels the change. Both are checked only on this multiple-match path.
                        if (error.Length > 0) {
                            Ice.Lib.EpiMessageBox.Show(error);
                        }

                        if (warn.Length > 0) {
                            if (Ice.Lib.EpiMessageBox.Show(warn, "", MessageBoxButtons.YesNo) == DialogResult.No) {
                                throw new Ice.Lib.Framework.UIException();
                            }
                        }
                    }

                    // In IsEWA mode CrossView is rebuilt when its last row has an XPartNum.
                    if (Ice.Lib.Framework.FormFunctions.IsEWA() && !string.IsNullOrEmpty(this.CrossView.dataView[this.CrossView.dataView.Count - 1]["XPartNum"].ToString())) {
                        this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                    }

                    // A row whose RowMod is not "A" also gets a rebuilt DataView, and CrossView is
                    // then moved to its last row.
                    if (!this.CrossView.dataView[this.CrossView.Row]["RowMod"].ToString().Equals("A", StringComparison.InvariantCultureIgnoreCase)) {
                        this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                    }

                    this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, this.CrossView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));

                    break;
                // Before a production or service part number is stored, filling one clears the
                // other's valid flag and emptying one clears its own; CrossView_ColumnChanged then
                // sets the filled one's flag to true.
                case "ProductionPartNum":
                    if (!string.IsNullOrEmpty(e.ProposedValue.ToString())) {
                        this.CrossView.dataView[this.CrossView.Row]["ServicePartNumIsValid"] = false;
                    } else {
                        this.CrossView.dataView[this.CrossView.Row]["ProductionPartNumIsValid"] = false;
                    }

                    break;
                case "ServicePartNum":
                    if (!string.IsNullOrEmpty(e.ProposedValue.ToString())) {
                        this.CrossView.dataView[this.CrossView.Row]["ProductionPartNumIsValid"] = false;
                    } else {
                        this.CrossView.dataView[this.CrossView.Row]["ServicePartNumIsValid"] = false;
                    }

                    break;
            }
        }

        /// <summary>
        /// This method defines the behavior of the program before a column in the Part Grid UI is changed
        /// </summary>
        /// <param name="sender">object used in the event (not used)</param>
        /// <param name="e">DataColumnChangeEventArgs used to get column and proposed value changed </param>
        private void PartView_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
            // Counterpart of CrossView_ColumnChanging for the list table, with the same cases and
            // accept-or-throw rule. It differs for PartNum: the first check goes through
            // ChangeListCustXPrtPartNum, which returns no error or warning, and only a part picked
            // in the selection form is checked with ChangeCustXPrtPartNum.
            switch (e.Column.ColumnName) {
                case "XPartNum":
                    // Set Row Mod
                    setRowMod(e.Row);
                    // Same XPartNum check as for CrossView, but against the current PartView
                    // value.
                    if (!this.PartView.dataView[this.PartView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase) && this.adapter.IsCustXPrtXPartNumInValid(e.ProposedValue.ToString(), this.CustNum)) {
                        this.undo(true);
                        throw new Ice.Lib.Framework.UIException();
                    }

                    if (Ice.Lib.Framework.FormFunctions.IsEWA() && !string.IsNullOrEmpty(this.PartView.dataView[this.PartView.dataView.Count - 1]["XPartNum"].ToString())) {
                        this.PartView.ResetDataView(new DataView(this.adapter.CustomerPartXRefList.CustXPrtList));
                        Ice.Lib.Framework.EpiNotifyArgs args = new Ice.Lib.Framework.EpiNotifyArgs(this, this.PartView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.AddRow);
                        args.ChangeGridPropsCurrentRowOnly = true;
                        this.PartView.Notify(args);
                    }

                    break;
                case "SNMaskPrefix":
                    setRowMod(e.Row);
                    if (this.adapter.ChangeMaskPrefixSuffix(e.ProposedValue.ToString(), "P")) {
                        break;
                    }

                    throw new Ice.Lib.Framework.UIException();
                case "SNMaskSuffix":
                    setRowMod(e.Row);
                    if (this.adapter.ChangeMaskPrefixSuffix(e.ProposedValue.ToString(), "S")) {
                        break;
                    }

                    throw new Ice.Lib.Framework.UIException();
                case "SNMask":
                    setRowMod(e.Row);
                    if (this.adapter.ChangeCustXPrtSNMask(e.ProposedValue.ToString())) {
                        break;
                    }

                    throw new Ice.Lib.Framework.UIException();
                case "SNOverride":
                    setRowMod(e.Row);
                    if (this.adapter.ChangeCustXPrtSNOverride(e.ProposedValue.ToString())) {
                        break;
                    }

                    throw new Ice.Lib.Framework.UIException();
                case "PartNum":
                    // Same new-record path as in CrossView_ColumnChanging, judged on the current
                    // PartView row.
                    if (string.IsNullOrEmpty(this.PartView.dataView[this.PartView.Row]["RowMod"].ToString()) && !string.IsNullOrEmpty(this.PartView.dataView[this.PartView.Row]["XPartNum"].ToString())) {
                        if (Ice.Lib.EpiMessageBox.Show(Ice.Lib.Framework.EpiString.GetString("areYouSure"),
                                                       Ice.Lib.Framework.EpiString.GetString("addNewCustPart"),
                                                       MessageBoxButtons.YesNo,
                                                       MessageBoxIcon.Question) == DialogResult.No) {
                            this.Refresh();
                            return;
                        }

                        this.adapter.CustomerPartXRefData.Clear();
                        this.adapter.CustomerPartXRefList.Clear();
                        this.IsDetailPanelActive = false;
                        this.GetNewPartXRefInt(false, e.ProposedValue.ToString());
                        return;
                    }

                    // Set Row Mod
                    setRowMod(e.Row);
                    string partNum = e.ProposedValue.ToString();
                    bool multiplePart = false;
                    string error = "";
                    string warn = "";
                    Guid rowGUIDPRC = Guid.Empty;
                    string partType = "";
                    string pPartNum = string.Empty;

                    if (this.PartView.dataView.Count > 0)
                        pPartNum = this.PartView.dataView[0]["PartNum"].ToString();

                    // A rejected part rebuilds the views and cancels the change; error and warn
                    // stay empty unless the selection-form path below calls ChangeCustXPrtPartNum.
                    if (!(this.adapter.ChangeListCustXPrtPartNum(ref partNum, rowGUIDPRC, partType, ref multiplePart))) {
                        partNum = pPartNum;
                        this.undo(true);
                        throw new Ice.Lib.Framework.UIException();
                    }

                    if (multiplePart && this.multiplePartSelect == false) {
                        Ice.Lib.Framework.LaunchFormOptions LFO = new Ice.Lib.Framework.LaunchFormOptions();
                        Hashtable hashTable = new Hashtable();
                        hashTable.Add("PartNum", partNum);
                        hashTable.Add("CustNum", this.CustNum);
                        hashTable.Add("Handheld", "no");
                        LFO.ValueIn = hashTable;
                        LFO.IsModal = true;
                        Hashtable ht = (Hashtable)Ice.Lib.Framework.ProcessCaller.LaunchForm(this, "Erp.UI.PartXRefSelectEntry", LFO);
                        this.multiplePartSelect = true;
                        if (ht != null && ht["PartNum"].ToString() != "") {
                            partNum = ht["PartNum"].ToString();
                            rowGUIDPRC = Guid.Parse(ht["RowGUID"].ToString());
                            partType = ht["PartType"].ToString();

                            if (!(this.adapter.ChangeCustXPrtPartNum(ref partNum, rowGUIDPRC, partType, ref error, ref warn, ref multiplePart))) {
                                throw new Ice.Lib.Framework.UIException();
                            }
                        }

                        if (error.Length > 0) {
                            Ice.Lib.EpiMessageBox.Show(error);
                        }

                        if (warn.Length > 0) {
                            if (Ice.Lib.EpiMessageBox.Show(warn, "", MessageBoxButtons.YesNo) == DialogResult.No) {
                                throw new Ice.Lib.Framework.UIException();
                            }
                        }
                    }

                    // The IsEWA check here inspects and rebuilds CrossView, while the RowMod check
                    // below rebuilds PartView.
                    if (Ice.Lib.Framework.FormFunctions.IsEWA() && !string.IsNullOrEmpty(this.CrossView.dataView[this.CrossView.dataView.Count - 1]["XPartNum"].ToString())) {
                        this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                    }

                    if (!this.PartView.dataView[this.PartView.Row]["RowMod"].ToString().Equals("A", StringComparison.InvariantCultureIgnoreCase)) {
                        this.PartView.ResetDataView(new DataView(this.adapter.CustomerPartXRefList.CustXPrtList));
                    }

                    // PartView is then moved to its last row.
                    this.PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, this.PartView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));

                    break;
                // Same flag rules as the CrossView handler, applied to the current PartView row.
                case "ProductionPartNum":
                    if (!string.IsNullOrEmpty(e.ProposedValue.ToString())) {
                        this.PartView.dataView[this.PartView.Row]["ServicePartNumIsValid"] = false;
                    } else {
                        this.PartView.dataView[this.PartView.Row]["ProductionPartNumIsValid"] = false;
                    }

                    break;
                case "ServicePartNum":
                    if (!string.IsNullOrEmpty(e.ProposedValue.ToString())) {
                        this.PartView.dataView[this.PartView.Row]["ProductionPartNumIsValid"] = false;
                    } else {
                        this.PartView.dataView[this.PartView.Row]["ServicePartNumIsValid"] = false;
                    }

                    break;
            }
        }

        /// <summary>
        /// This method defines the behavior of the program after a column in the Part Grid UI is changed
        /// </summary>
        /// <param name="sender">object used in the event (not used)</param>
        /// <param name="e">DataColumnChangeEventArgs used to get column and proposed value changed </param>
        private void PartView_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            // Mirror image of CrossView_ColumnChanged: after a value is stored in CustXPrtList it
            // sets the validity flags on the current PartView row and copies the value into the
            // current CrossView row when they differ ignoring case, which ends the back-and-forth
            // between the two handlers after one round.
            switch (e.Column.ColumnName) {
                case "ProductionPartNum":
                    if (!string.IsNullOrEmpty(e.ProposedValue.ToString())) {
                        this.PartView.dataView[this.PartView.Row]["ProductionPartNumIsValid"] = true;
                        this.PartView.dataView[this.PartView.Row]["ServicePartNumIsValid"] = false;
                        if (!(this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                            this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                        }
                    } else {
                        this.PartView.dataView[this.PartView.Row]["ProductionPartNumIsValid"] = false;
                        if (!(this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                            this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                        }
                    }

                    break;
                case "ServicePartNum":
                    if (!string.IsNullOrEmpty(e.ProposedValue.ToString())) {
                        this.PartView.dataView[this.PartView.Row]["ServicePartNumIsValid"] = true;
                        this.PartView.dataView[this.PartView.Row]["ProductionPartNumIsValid"] = false;
                        if (!(this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                            this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                        }
                    } else {
                        this.PartView.dataView[this.PartView.Row]["ServicePartNumIsValid"] = false;
                        if (!(this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                            this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                        }
                    }

                    break;
                // PartNum is taken from the current PartView row rather than from ProposedValue.
                case "PartNum":
                    if (!(this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName].ToString().Equals(this.PartView.dataView[this.PartView.Row]["PartNum"].ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                        this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName] = this.PartView.dataView[this.PartView.Row]["PartNum"].ToString();
                    }
                    break;
                // Other columns mark the list row as updated and are copied by name, so CustXPrt
                // must have each such column.
                default:
                    if (!e.Column.ColumnName.Equals("RowMod", StringComparison.InvariantCultureIgnoreCase)) {
                        setRowMod(e.Row);
                        if (!(this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                            this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                        }
                    } else {
                        // Row Mod field has been changed due to a change elsewhere
                        // Need to only update it
                        if (string.IsNullOrEmpty(this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName].ToString())) {
                            // RowMod is copied only while the cross-reference row has none, so an
                            // "A" or "U" there is kept.
                            setRowMod(e.Row);
                            if (!(this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName].ToString().Equals(e.ProposedValue.ToString(), StringComparison.InvariantCultureIgnoreCase))) {
                                this.CrossView.dataView[this.CrossView.Row][e.Column.ColumnName] = e.ProposedValue.ToString();
                            }
                        }
                    }

                    break;
            }

            // Commits the edit that setRowMod opened on the list row.
            e.Row.EndEdit();
        }

        /// <summary>
        /// This method is called to update the Part Grid UI
        /// </summary>
        private void updatePartTable() {
            // Merges the detail rows into the list table so a record created or loaded in CustXPrt
            // also appears in PartView. With preserveChanges false, incoming values overwrite list
            // rows matched by primary key, and MissingSchemaAction.Ignore drops detail columns the
            // list table lacks.
            this.adapter.CustomerPartXRefList.CustXPrtList.Merge(this.adapter.CustomerPartXRefData.CustXPrt, false, MissingSchemaAction.Ignore);
            // PartView gets a new DataView so it shows the merged rows.
            PartView.ResetDataView(new DataView(this.adapter.CustomerPartXRefList.CustXPrtList));
        }
        #endregion

        #region Properties - for reference escape hatches for events - used in other layers
        /// <summary>
        /// Method to get the selected customer number.
        /// </summary>
        public int CustNum {
            // 0 stands for no current customer; GetNewPartXRefInt treats it as nothing to add to.
            get { return (this.CustomerView.HasRow && this.CustomerView.Row >= 0) ? Convert.ToInt32(this.CustomerView.dataView[this.CustomerView.Row]["CustNum"]) : 0; }
        }

        /// <summary>
        /// Method to get the selected customer ID
        /// </summary>
        public string CustID {
            // Empty when CustomerView has no current row; ValidateKeyField compares typed IDs
            // against it.
            get { return (this.CustomerView.HasRow && this.CustomerView.Row >= 0) ? this.CustomerView.dataView[this.CustomerView.Row]["CustID"].ToString() : ""; }
        }

        /// <summary>
        /// Method to get the selected part number
        /// </summary>
        public string PartNum {
            // PartNum, XPartNum and SysRowID all read the current CrossView row, not PartView, and
            // give an empty string when it has none.
            get { return (this.CrossView.HasRow && this.CrossView.Row >= 0) ? this.CrossView.dataView[this.CrossView.Row]["PartNum"].ToString() : ""; }
        }

        /// <summary>
        /// Method to get the part number from the other system.
        /// </summary>
        public string XPartNum {
            get { return (this.CrossView.HasRow && this.CrossView.Row >= 0) ? this.CrossView.dataView[this.CrossView.Row]["XPartNum"].ToString() : ""; }
        }

        /// <summary>
        /// Method to obtain the SysRowID of the table 
        /// </summary>
        public string SysRowID {
            // Delete passes this text as the last key value to DeleteByID.
            get { return (this.CrossView.HasRow && this.CrossView.Row >= 0) ? this.CrossView.dataView[this.CrossView.Row]["SysRowID"].ToString() : ""; }
        }
        #endregion

        #region Main Rules
        /// <summary>
        /// Method to set all the row rules used in this transaction. Row rules are used for changing columns (like changing the content depending on context - changes based on values in related columns).
        /// </summary>
        private void setupRowRules() {
            //Used by adding new records only
            //row rule - conditions based on RowMod status
            this.customerTable.Columns["Name"].ExtendedProperties["ReadOnly"] = "True";

            // While the current cross reference is a new row, the customer ID and its search
            // button are disabled, so the customer cannot change in the middle of an add.
            RowRule CustomerRow = new RowRule("CrossView.RowMod", Ice.Lib.ExtendedProps.RuleCondition.Equals, "A");
            CustomerRow.AddAction(RuleAction.DisableColumns(this, "CustomerView", new string[] { "CustID", "btnCustomerSearch" }));
            this.CustomerView.AddRowRule(CustomerRow);

            // XPartNum is read-only on any row not newly added, so a customer part number can only
            // be set while the row is new.
            RowRule CrossRowMod = new RowRule("RowMod", Ice.Lib.ExtendedProps.RuleCondition.NotEqual, "A");
            CrossRowMod.AddAction(RuleAction.AddControlSettings(this, "CrossView.XPartNum", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly));
            this.CrossView.AddRowRule(CrossRowMod);
            RowRule PartRowMod = new RowRule("RowMod", Ice.Lib.ExtendedProps.RuleCondition.NotEqual, "A");
            PartRowMod.AddAction(RuleAction.AddControlSettings(this, "PartView.XPartNum", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly));
            this.PartView.AddRowRule(PartRowMod);

            // Changes values in other field sets depending on what is changed in the PartNum field
            RowRule CrossEmptyPart = new RowRule("PartNum", Ice.Lib.ExtendedProps.RuleCondition.Equals, string.Empty);
            // An empty PartNum hides the container type and the service and production part fields
            // with their flags; the same rule is added to PartView below.
            CrossEmptyPart.AddAction(RuleAction.AddControlSettings(this, "CrossView.EDIContainerType", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            CrossEmptyPart.AddAction(RuleAction.AddControlSettings(this, "CrossView.ServicePartNum", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            CrossEmptyPart.AddAction(RuleAction.AddControlSettings(this, "CrossView.ServicePartNumIsValid", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            CrossEmptyPart.AddAction(RuleAction.AddControlSettings(this, "CrossView.ProductionPartNum", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            CrossEmptyPart.AddAction(RuleAction.AddControlSettings(this, "CrossView.ProductionPartNumIsValid", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            this.CrossView.AddRowRule(CrossEmptyPart);
            RowRule PartEmptyPart = new RowRule("PartNum", Ice.Lib.ExtendedProps.RuleCondition.Equals, string.Empty);
            PartEmptyPart.AddAction(RuleAction.AddControlSettings(this, "PartView.EDIContainerType", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            PartEmptyPart.AddAction(RuleAction.AddControlSettings(this, "PartView.ServicePartNum", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            PartEmptyPart.AddAction(RuleAction.AddControlSettings(this, "PartView.ServicePartNumIsValid", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            PartEmptyPart.AddAction(RuleAction.AddControlSettings(this, "PartView.ProductionPartNum", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            PartEmptyPart.AddAction(RuleAction.AddControlSettings(this, "PartView.ProductionPartNumIsValid", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            this.PartView.AddRowRule(PartEmptyPart);

            // Also on an empty PartNum, XPartNum, XRevisionNum and PartDescription are read-only
            // in CrossView; together with the XPartNum rule above, a new row must receive a part
            // before its XPartNum can be typed.
            RowRule CrossNotNumPart = new RowRule("PartNum", Ice.Lib.ExtendedProps.RuleCondition.Equals, string.Empty);
            CrossNotNumPart.AddAction(RuleAction.AddControlSettings(this, "CrossView.XPartNum", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly));
            CrossNotNumPart.AddAction(RuleAction.AddControlSettings(this, "CrossView.XRevisionNum", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly));
            CrossNotNumPart.AddAction(RuleAction.AddControlSettings(this, "CrossView.PartDescription", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly));
            this.CrossView.AddRowRule(CrossNotNumPart);

            // Disable/Enable columns based on view and conditions
            RowRule CrossPartNumSerial = new RowRule("PartTrackSerialNum", Ice.Lib.ExtendedProps.RuleCondition.Equals, false);
            // Parts that do not track serial numbers get the serial example and override columns
            // disabled in both views.
            CrossPartNumSerial.AddAction(RuleAction.DisableColumns(this, "CrossView", new String[] { "SNPrefixExampleSuffix", "SNOverride" }));
            this.CrossView.AddRowRule(CrossPartNumSerial);
            RowRule PartPartNumSerial = new RowRule("PartTrackSerialNum", Ice.Lib.ExtendedProps.RuleCondition.Equals, false);
            PartPartNumSerial.AddAction(RuleAction.DisableColumns(this, "PartView", new String[] { "SNPrefixExampleSuffix", "SNOverride" }));
            this.PartView.AddRowRule(PartPartNumSerial);

            RowRule CrossSNOverride = new RowRule("SNOverride", Ice.Lib.ExtendedProps.RuleCondition.Equals, false);
            // Without SNOverride the mask columns are disabled; CrossView also disables
            // SerialMaskSearch, which has no PartView rule.
            CrossSNOverride.AddAction(RuleAction.DisableColumns(this, "CrossView", new String[] { "SNMask", "SNMaskPrefix", "SNMaskSuffix", "SerialMaskSearch" }));
            this.CrossView.AddRowRule(CrossSNOverride);
            RowRule PartSNOverride = new RowRule("SNOverride", Ice.Lib.ExtendedProps.RuleCondition.Equals, false);
            PartSNOverride.AddAction(RuleAction.DisableColumns(this, "PartView", new String[] { "SNMask", "SNMaskPrefix", "SNMaskSuffix" }));
            this.PartView.AddRowRule(PartSNOverride);

            // Make Prefix and Suffix not editable if the mask type is not 'Standard' - 0
            RowRule CrossPSNonStandard = new RowRule("SerialMaskMaskType", Ice.Lib.ExtendedProps.RuleCondition.Equals, 0);
            // Prefix and suffix can be made read-only by several separate rules: mask type 0, an
            // empty SNMask, and a zero PrefixLength or SuffixLength; each applies on its own, so
            // one match is enough to lock the field.
            CrossPSNonStandard.AddActionRange(new[] { RuleAction.AddControlSettings(this, "CrossView.SNMaskSuffix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly),
                                                      RuleAction.AddControlSettings(this, "CrossView.SNMaskPrefix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly)});
            this.CrossView.AddRowRule(CrossPSNonStandard);
            RowRule PartPSNonStandard = new RowRule("SerialMaskMaskType", Ice.Lib.ExtendedProps.RuleCondition.Equals, 0);
            PartPSNonStandard.AddActionRange(new[] { RuleAction.AddControlSettings(this, "PartView.SNMaskSuffix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly),
                                                     RuleAction.AddControlSettings(this, "PartView.SNMaskPrefix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly)});
            this.PartView.AddRowRule(PartPSNonStandard);

            // Make Prefix and Suffix not editable unless mask id is null or empty
            RowRule CrossPSNonSNMask = new RowRule("SNMask", Ice.Lib.ExtendedProps.RuleCondition.Equals, string.Empty);
            CrossPSNonSNMask.AddActionRange(new[] { RuleAction.AddControlSettings(this, "CrossView.SNMaskSuffix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly),
                                                    RuleAction.AddControlSettings(this, "CrossView.SNMaskPrefix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly)});
            this.CrossView.AddRowRule(CrossPSNonSNMask);
            RowRule PartPSNonSNMask = new RowRule("SNMask", Ice.Lib.ExtendedProps.RuleCondition.Equals, string.Empty);
            PartPSNonSNMask.AddActionRange(new[] { RuleAction.AddControlSettings(this, "PartView.SNMaskSuffix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly),
                                                   RuleAction.AddControlSettings(this, "PartView.SNMaskPrefix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly)});
            this.PartView.AddRowRule(PartPSNonSNMask);

            // Only allow changes to SNMaskPrefix if prefix length is not 0
            RowRule CrossSNMaskPrefixZeroLength = new RowRule("PrefixLength", Ice.Lib.ExtendedProps.RuleCondition.Equals, 0);
            CrossSNMaskPrefixZeroLength.AddAction(RuleAction.AddControlSettings(this, "CrossView.SNMaskPrefix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly));
            this.CrossView.AddRowRule(CrossSNMaskPrefixZeroLength);
            RowRule PartSNMaskPrefixZeroLength = new RowRule("PrefixLength", Ice.Lib.ExtendedProps.RuleCondition.Equals, 0);
            PartSNMaskPrefixZeroLength.AddAction(RuleAction.AddControlSettings(this, "PartView.SNMaskPrefix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly));
            this.PartView.AddRowRule(PartSNMaskPrefixZeroLength);

            // Only allow changes to SNMaskSuffix if suffix length is not 0
            RowRule CrossSNMaskSuffixZeroLength = new RowRule("SuffixLength", Ice.Lib.ExtendedProps.RuleCondition.Equals, 0);
            CrossSNMaskSuffixZeroLength.AddAction(RuleAction.AddControlSettings(this, "CrossView.SNMaskSuffix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly));
            this.CrossView.AddRowRule(CrossSNMaskSuffixZeroLength);
            RowRule PartSNMaskSuffixZeroLength = new RowRule("SuffixLength", Ice.Lib.ExtendedProps.RuleCondition.Equals, 0);
            PartSNMaskSuffixZeroLength.AddAction(RuleAction.AddControlSettings(this, "PartView.SNMaskSuffix", Ice.Lib.ExtendedProps.SettingStyle.ReadOnly));
            this.PartView.AddRowRule(PartSNMaskSuffixZeroLength);
            
            // Enables or disables the part number depending on the selected customer
            RowRule partNumEnabledRule = new RowRule("True", Ice.Lib.ExtendedProps.RuleCondition.Equals, "True", new Ice.Lib.ExtendedProps.RowRuleActionDelegate2(this.PartNumEnabled), null);
            this.CustomerView.AddRowRule(partNumEnabledRule);

            //Row rule for ControlSettings in PartView
            RowRule PartServicePartNumSync = new RowRule("ProductionPartNum", Ice.Lib.ExtendedProps.RuleCondition.NotEqual, String.Empty);
            // A filled ProductionPartNum hides the service fields, and a filled ServicePartNum
            // below hides the production fields; with the flag handling in the column handlers,
            // only one pair stays visible once either holds a value.
            PartServicePartNumSync.AddAction(RuleAction.AddControlSettings(this, "PartView.ServicePartNum", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            PartServicePartNumSync.AddAction(RuleAction.AddControlSettings(this, "PartView.ServicePartNumIsValid", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            this.PartView.AddRowRule(PartServicePartNumSync);

            //Row Rule for ControlSettings in CrossView
            RowRule CrossServicePartNumSync = new RowRule("ProductionPartNum", Ice.Lib.ExtendedProps.RuleCondition.NotEqual, String.Empty);
            CrossServicePartNumSync.AddAction(RuleAction.AddControlSettings(this, "CrossView.ServicePartNum", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            CrossServicePartNumSync.AddAction(RuleAction.AddControlSettings(this, "CrossView.ServicePartNumIsValid", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            this.CrossView.AddRowRule(CrossServicePartNumSync);

            //Row rule for ControlSettings in PartView
            RowRule PartProductionPartNumSync = new RowRule("ServicePartNum", Ice.Lib.ExtendedProps.RuleCondition.NotEqual, String.Empty);
            PartProductionPartNumSync.AddAction(RuleAction.AddControlSettings(this, "PartView.ProductionPartNum", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            PartProductionPartNumSync.AddAction(RuleAction.AddControlSettings(this, "PartView.ProductionPartNumIsValid", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            this.PartView.AddRowRule(PartProductionPartNumSync);

            //Row Rule for ControlSettings in CrossView
            RowRule CrossProductionPartNumSync = new RowRule("ServicePartNum", Ice.Lib.ExtendedProps.RuleCondition.NotEqual, String.Empty);
            CrossProductionPartNumSync.AddAction(RuleAction.AddControlSettings(this, "CrossView.ProductionPartNum", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            CrossProductionPartNumSync.AddAction(RuleAction.AddControlSettings(this, "CrossView.ProductionPartNumIsValid", Ice.Lib.ExtendedProps.SettingStyle.Invisible));
            this.CrossView.AddRowRule(CrossProductionPartNumSync);
        }
        #endregion

        #region Standard Defined Basic Operations
   
        #region Methods overriden from the base transaction
        /// <summary>
        /// Executes an update to the database and is called from outside the trans.
        /// </summary>
        /// <returns>A value of true if succesfull.</returns>
        protected override bool adapterUpdate() {
            // After a successful save the list is reloaded from the server for the same customer
            // and part numbers, and the previous selection is restored. Exceptions from the
            // adapter are not caught here; Update in this class catches them.
            if (this.adapter.Update()) {
                // The part numbers are collected before the datasets are cleared and joined with
                // "~" after removing duplicates: list rows P1, P1, P2 give "P1~P2".
                string partNumList = string.Join("~", this.adapter.CustomerPartXRefList.CustXPrtList.AsEnumerable().Select(x => x.Field<string>("PartNum")).Distinct());

                // PartNum and XPartNum read CrossView, so they must be captured before Clear
                // empties its table.
                string refPart = this.PartNum;
                string refXPart = this.XPartNum;

                this.adapter.CustomerPartXRefData.Clear();
                this.adapter.CustomerPartXRefList.Clear();
                this.adapter.GetListCustPartXCustPartRefByID(CustNum, partNumList);

                // An empty reload just re-initializes both views.
                if (this.adapter.CustomerPartXRefList.CustXPrtList.Count > 0) {
                    this.PartView.ResetDataView(new DataView(this.adapter.CustomerPartXRefList.CustXPrtList));
                    string filter = "PartNum = '" + refPart.Replace("'", "''") + "' AND XPartNum = '" + refXPart.Replace("'", "''") + "'";

                    int position = FindRowPosition(this.PartView, filter);

                    // When the previous pair is still in the list, its part's cross references are
                    // loaded and both views move to it; otherwise the first list row's part is
                    // loaded and both views start at index 0.
                    if (position > -1) {
                        this.adapter.GetCustPartXCustPartRef(Convert.ToInt32(this.CustomerView.dataView[this.CustomerView.Row]["CustNum"].ToString()), this.PartView.dataView[position]["PartNum"].ToString());
                        this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));

                        int crossPosition = FindRowPosition(this.CrossView, filter);

                        this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, crossPosition, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                        this.PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, position, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                    } else {
                        this.adapter.GetCustPartXCustPartRef(Convert.ToInt32(this.CustomerView.dataView[this.CustomerView.Row]["CustNum"].ToString()), this.PartView.dataView[0]["PartNum"].ToString());
                        this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                        this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                        this.PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                    }

                    // In IsEWA mode both DataViews are rebuilt once more and NotifyAll
                    // re-initializes them after the positioning above.
                    if (Ice.Lib.Framework.FormFunctions.IsEWA()) {
                        this.PartView.ResetDataView(new DataView(this.adapter.CustomerPartXRefList.CustXPrtList));
                        this.NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, this.PartView);
                        this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                        this.NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, this.CrossView);
                    }
                } else {
                    this.NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, this.PartView);
                    this.NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, this.CrossView);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Executes a deletion of a row and will calls an update.
        /// </summary>
        public override void Delete() {
            // Deletes the current cross reference on the server after confirmation and reloads the
            // lists; a row only added locally is handled by Undo instead, and the customer views
            // are not deleted from.
            bool rowDeletedOutsideBrironix = false;
            string filter = string.Empty;

            //This is the method that the trans calls
            if (this.LastView == null) {
                return;
            }

            if (this.LastView.dataView.Count <= 0) {
                return;
            }

            // The customer row and the customer list end the call here; only the cross-reference
            // views continue.
            if (this.LastView.ViewName.Equals("CustomerView", StringComparison.InvariantCultureIgnoreCase) ||
                this.LastView.ViewName.Equals("CustomerListView", StringComparison.InvariantCultureIgnoreCase)) {
                return;
            }

            // The key values come from LastView's current row in the order of its table's primary
            // key and are looked up in the adapter table named like CrossView's table, so
            // LastView's key must match that table's key.
            object[] rowKeys = new object[this.LastView.dataView.Table.PrimaryKey.Length];
            int i = 0;
            foreach (DataColumn column in this.LastView.dataView.Table.PrimaryKey) {
                rowKeys[i] = this.LastView.dataView[this.LastView.Row][column.ColumnName];
                i++;
            }

            DataRow dr = this.adapter.CustomerPartXRefData.Tables[this.CrossView.dataView.Table.TableName].Rows.Find(rowKeys);
            bool setModifiedForDelete = false;

            if (dr != null) {
                // Setting this flag is only because we are deleting this data outside normal Brironix store logic
                rowDeletedOutsideBrironix = true;

                // If the row is still new, then just remove it from the Adapter DataSet
                if (dr.RowState == DataRowState.Added) {
                    // A row not yet saved needs no server delete; the event is marked as a
                    // cancelled delete and, if confirmed, Undo discards the new row.
                    rowDeletedOutsideBrironix = false;
                    this.SetCurrentEvent(Ice.Lib.Framework.TransactionEvent.DeleteHasBeenCancelled);
                    if (this.ConfirmDelete(false)) {
                        this.Undo();
                    }
                } else if (dr.RowState != DataRowState.Modified) {
                    // Bypassing the RowChanged Locking
                    dr.SetModified();
                    // Remembers that this method set the state to Modified, so a declined
                    // confirmation can return the row to Unchanged with RejectChanges; a row
                    // already Modified is left alone so declining keeps its edits.
                    setModifiedForDelete = true;
                }
            }

            // A key that finds no row in the adapter table skips the whole delete.
            if (rowDeletedOutsideBrironix) {
                // Set the current event
                this.SetCurrentEvent(Ice.Lib.Framework.TransactionEvent.Delete);

                // Confirm that the delete should occur; a row flagged only for the delete goes
                // back to unchanged when the user declines.
                if (!this.ConfirmDelete(false)) {
                    if (setModifiedForDelete) {
                        dr.RejectChanges();
                    }
                    return;
                }

                // The status text pushed here is popped in the finally block on every path below.
                this.PushStatusText(Ice.Lib.Framework.EpiString.GetString("deleting"), true);

                try {
                    // The server call needs a current, already saved cross reference; its key is
                    // CustNum, PartNum, XPartNum and SysRowID of the current CrossView row.
                    if (this.CrossViewHR() && !this.isNewRow(CrossView)) {
                        bool delRes = this.adapter.DeleteByID(new object[] { this.CustNum, this.PartNum, this.XPartNum, this.SysRowID });

                        if (delRes) {
                            // The list's part numbers and the deleted row's part are captured
                            // before the datasets are cleared, as in adapterUpdate.
                            string partNumList = string.Join("~", this.adapter.CustomerPartXRefList.CustXPrtList.AsEnumerable().Select(x => x.Field<string>("PartNum")).Distinct());
                            string refPart = this.PartNum;

                            this.adapter.CustomerPartXRefData.Clear();
                            this.adapter.CustomerPartXRefList.Clear();

                            this.adapter.GetListCustPartXCustPartRefByID(CustNum, partNumList);

                            if (adapter.CustomerPartXRefList.CustXPrtList.Count > 0) {
                                this.PartView.ResetDataView(new DataView(this.adapter.CustomerPartXRefList.CustXPrtList));
                                // Only PartNum is filtered, because the deleted XPartNum is gone;
                                // the view moves to another cross reference of the same part when
                                // the list still has one.
                                filter = "PartNum = '" + refPart.Replace("'", "''") + "'";
                                int position = FindRowPosition(this.PartView, filter);

                                if (position > -1) {
                                    this.adapter.GetCustPartXCustPartRef(Convert.ToInt32(this.CustomerView.dataView[this.CustomerView.Row]["CustNum"].ToString()), this.PartView.dataView[position]["PartNum"].ToString());
                                    this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                                    this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                                    this.PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, position, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                                }
                                else {
                                    this.adapter.GetCustPartXCustPartRef(Convert.ToInt32(this.CustomerView.dataView[this.CustomerView.Row]["CustNum"].ToString()), this.PartView.dataView[0]["PartNum"].ToString());
                                    this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                                    this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                                    this.PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                                }
                            }
                            else {
                                // With an empty list, the deleted part's remaining cross
                                // references are loaded directly; if none remain, both views are
                                // re-initialized empty.
                                adapter.GetCustPartXCustPartRef(Convert.ToInt32(this.CustomerView.dataView[this.CustomerView.Row]["CustNum"].ToString()), refPart);

                                if (this.adapter.CustomerPartXRefData.CustXPrt.Count > 0) {
                                    this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                                    this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                                    this.NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, this.PartView);
                                } else {
                                    this.NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, this.PartView);
                                    this.NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, this.CrossView);
                                }
                            }
                        }
                    }
                } catch (Exception exc) {
                    // A failed delete is reported and the data is reloaded through Refresh.
                    Ice.Lib.ExceptionBox.Show(exc, Ice.Lib.Framework.EpiString.GetString("deleteError"));
                    // basically a remove here since the row span doesnt exist
                    this.Refresh();
                } finally {
                    this.PopStatus();
                }
            }
        }

        /// <summary>
        /// Rebuilds both DataViews and repositions them after an edit is abandoned. undoByError
        /// true, used by validation failures, keeps all pending dataset changes and makes no server
        /// call; false rejects the pending changes of both datasets and reloads the detail rows of
        /// the selected part. The only value returned is true.
        /// </summary>
        public bool undo(bool undoByError) {
            string filter = string.Empty;
            string partNum = string.Empty;
            string xPartNum = string.Empty;

            // A new cross-reference row marks the current event as a cancelled begin-edit.
            if (this.isNewRow(this.CrossView)) {
                this.SetCurrentEvent(Ice.Lib.Framework.TransactionEvent.BeginEditHasBeenCancelled);
            }

            // NOTE : Cleaning the undo processing will cause issues related to the filter mechanism
            // USE : undoByError for manually triggered undo and will allow a skip of the dataset removal that (causes filter issues)
            if (!undoByError) {
                // For minor dataset changes cannot use these command below as it would invalidate the search that was most often used
                this.adapter.CustomerPartXRefData.RejectChanges();
                this.adapter.CustomerPartXRefList.RejectChanges();
            }

            PartView.ResetDataView(new DataView(this.adapter.CustomerPartXRefList.CustXPrtList));
            CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));

            if (this.PartView.dataView.Count > 0) {
                int position;
                // When CrossView still has rows, its current PartNum and XPartNum pick the
                // PartView row; otherwise PartView goes to its last row and that row's values make
                // the filter.
                if (this.CrossView.dataView.Count > 0) {
                    // this.PartNum reads CrossView; the local xPartNum stays empty on this path
                    // because the filter uses this.XPartNum directly.
                    partNum = this.PartNum;
                    filter = "PartNum = '" + this.PartNum.Replace("'", "''") + "' AND XPartNum = '" + this.XPartNum.Replace("'", "''") + "'";
                    int partPosition = FindRowPosition(this.PartView, filter);

                    PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, partPosition, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                } else {
                    PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, PartView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));

                    partNum = this.PartView.dataView[this.PartView.Row]["PartNum"].ToString();
                    xPartNum = this.PartView.dataView[this.PartView.Row]["XPartNum"].ToString();

                    filter = "PartNum = '" + partNum.Replace("'", "''") + "' AND XPartNum = '" + xPartNum.Replace("'", "''") + "'";
                }

                // The reload fills the detail table after CrossView got its new DataView, and
                // CrossView is then positioned by the filter, which gives -1 when nothing matches.
                if (!undoByError) {
                    this.adapter.GetCustPartXCustPartRef(this.CustNum, partNum);
                }

                position = FindRowPosition(this.CrossView, filter);
                CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, position, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
            } else {
                // With an empty PartView each view is notified at its last index, which is -1 for
                // PartView.
                PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, PartView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, CrossView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
            }

            return true;
        }

        /// <summary>
        /// Empties every dataset the transaction holds, re-initializes all views and resets both
        /// flags; ValidateKeyField calls it when the customer ID box is cleared.
        /// </summary>
        public void clearDataSets() {
            this.adapter.ClearData();
            this.adapter.ClearList();
            customerTable.Clear();
            this.CustomerListDS.Clear();
            this.NotifyAll();
            this.loadingCustomer = false;
            this.CustPartOptsChanged = false;
        }

        /// <summary>
        /// Creates a new row from the underlying adapter. The row is added to the main dataset and returned to the new grid row binding.
        /// </summary>
        /// <returns>Verified that a new record was created.</returns>
        protected override bool adapterGetNew() {
            // The framework's new-record request becomes GetNewPartXRefInt with
            // IsDetailPanelActive as the toolbar flag and an empty part, so a true flag creates a
            // blank record and a false one looks up an empty part.
            return GetNewPartXRefInt(IsDetailPanelActive, "");
        }

        /// <summary>
        /// Gets a row from the Customer Part XRef table.
        /// </summary>
        /// <param name="id">Customer Number</param>
        /// <returns>A data row from the customer part xref table (with related customer and part lists where applicable).</returns>
        protected override bool adapterGetByID(string id) {
            // id must be numeric text, since Convert.ToInt32 throws on anything else. On success
            // the loaded detail rows are merged into the list table and PartView is rebuilt.
            if (this.adapter.GetCustomerParXRef(Convert.ToInt32(id))) {
                //Merges the related row for the part (CustXPrtList from the CustPartXRefData table)
                this.updatePartTable();

                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Creates a new row on the customer datatable and refreshes the UI.
        /// </summary>
        /// <param name="iCustNum">Customer Number</param>
        /// <param name="iCustID">Customer ID</param>
        /// <param name="iName">Customer name</param>
        /// <param name="iCustPartOpts">Customer Part Options</param>
        private void createNewCustomerRow(int iCustNum, string iCustID, string iName, string iCustPartOpts) {
            // loadingCustomer stays true while the row is filled, so customerTable_ColumnChanged
            // ignores these writes.
            loadingCustomer = true;
            // Clearing first keeps customerTable at a single row, the one CustomerView and the
            // customer properties read.
            this.customerTable.Clear();
            DataRow dr = this.customerTable.NewRow();
            dr["CustNum"] = iCustNum;
            dr["CustID"] = iCustID;
            dr["Name"] = iName;
            dr["CustPartOpts"] = iCustPartOpts;
            // An empty RowMod leaves the row unmarked; RowIdent and SysRowID get fresh GUIDs on
            // each call, so reloading the same customer gives new identifiers.
            dr["RowMod"] = string.Empty;
            dr["RowIdent"] = Guid.NewGuid().ToString();
            dr["SysRowID"] = Guid.NewGuid();
            this.customerTable.Rows.Add(dr);
            // CustomerView is moved to row 0, the only row.
            this.CustomerView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
            loadingCustomer = false;
        }

        /// <summary>
        ///  Method to carry out validation of a KeyField in a cross reference, part or customer. This is executed even if there ain't actual validation in the BO adapter.
        /// </summary>
        /// <param name="tb">Textbox to validate.</param>
        /// <returns>Success value.</returns>
        public override bool ValidateKeyField(Ice.Lib.Framework.EpiTextBox tb) {
            // Allow for an invalidated part num on the part num grid to be overlaid with a replaced one
            multiplePartSelect = false;

            // Two key fields are handled: the cross-reference PartNum box and, for any other
            // binding, the customer ID box.
            if (tb.EpiBinding.Equals("CrossView.PartNum")) {
                string cust = string.Empty;

                // An empty part box is accepted without a lookup.
                if (tb.Text == string.Empty) {
                    this.CustomerView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                    return true;
                }

                cust = CustomerView.dataView[CustomerView.Row]["CustNum"].ToString();

                cust = string.IsNullOrEmpty(cust) ? "" : cust;
                // The comparison is case-sensitive, so "ab" against a stored "AB" still runs the
                // lookup with position 0 and needFindPart true; the entry is rejected when
                // PartView ends up empty.
                if (!this.PartNum.Equals(tb.Text)) {
                    this.InvokeUpdateViaSearch(cust, tb.Text, 0, false, true);

                    if (this.PartView.dataView.Count <= 0) {
                        return false;
                    }
                }

                this.CustomerView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));

                return true;
            }

            // Clearing the customer box empties all data and is accepted.
            if (tb.Text == string.Empty) {
                this.clearDataSets();
                return true;
            }

            // A different ID, compared case-sensitively, is searched with single quotes doubled,
            // as in the filters above.
            if (!this.CustID.Equals(tb.Text)) {
                this.customerAdapter = new Erp.Adapters.CustomerAdapter(this);
                Ice.Lib.Searches.SearchOptions so = new Ice.Lib.Searches.SearchOptions(Ice.Lib.Searches.SearchMode.AutoSearch);
                so.DataSetMode = Ice.Lib.Searches.DataSetMode.RowsDataSet;
                so.PreLoadSearchFilter = "CustId = '" + tb.Text.Replace("'", "''") + "'";

                using (this.PushDisposableStatusText(Ice.Lib.Framework.EpiString.GetString("retrievingData"), true))
                {
                    this.customerAdapter.InvokeSearch(so);

                    if (this.customerAdapter.CustomerList.CustomerList.Rows.Count > 0) {
                        // On a match the box receives the customer number rather than the ID
                        // before base.ValidateKeyField runs; KeyFieldName was set to CustNum in
                        // TransactionLoad.
                        tb.Text = this.customerAdapter.CustomerList.CustomerList[0]["CustNum"].ToString();
                        this.CustomerListDS.Clear();
                        this.CustomerListDS.CustomerList.Merge(this.customerAdapter.CustomerList.CustomerList, false, MissingSchemaAction.Ignore);
                        this.createNewCustomerRow(Convert.ToInt32(this.customerAdapter.CustomerList.CustomerList[0]["CustNum"]), this.customerAdapter.CustomerList.CustomerList[0]["CustID"].ToString(), this.customerAdapter.CustomerList.CustomerList[0]["Name"].ToString(), this.customerAdapter.CustomerList.CustomerList[0]["CustPartOpts"].ToString());
                        this.CustomerListView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                        // The new customer's cross references are not loaded here; both datasets
                        // are emptied and the views rebuilt empty.
                        adapter.CustomerPartXRefData.Clear();
                        adapter.CustomerPartXRefList.Clear();
                        this.PartView.ResetDataView(new DataView(this.adapter.CustomerPartXRefList.CustXPrtList));
                        this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                        
                        this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                        this.PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                        return base.ValidateKeyField(tb);
                    }
                    
                    // An unknown ID puts the current customer's ID back into the box and rejects
                    // the entry.
                    tb.Text = this.CustID;
                    Ice.Lib.EpiMessageBox.ShowLocale("customerNotFound", "customerNotFound_title", MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
            } else {
                // An unchanged ID just re-initializes the customer view and is accepted.
                this.CustomerView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                return true;
            }
        }
        
        /// <summary>
        /// Opens the customer search dialog in multi-select mode; every selected customer goes into
        /// the customer list and the first becomes the current customer. The previous customer's
        /// cross references are cleared and the views re-initialized before the customer row is
        /// replaced, and no cross references are loaded for the new one.
        /// </summary>
        public void InvokeCustomerSearch() {
            //Launches the search GUI so the user can select a row or create a new one (depending on program input)
            this.customerAdapter = new Erp.Adapters.CustomerAdapter(this);
            Ice.Lib.Searches.SearchOptions so = new Ice.Lib.Searches.SearchOptions(Ice.Lib.Searches.SearchMode.ShowDialog);
            so.SelectMode = Ice.Lib.Searches.SelectMode.MultiSelect;
            so.DataSetMode = Ice.Lib.Searches.DataSetMode.RowsDataSet;

            using (this.PushDisposableStatusText(Ice.Lib.Framework.EpiString.GetString("retrievingData"), true))
            {
                if (this.customerAdapter.InvokeSearch(so) == DialogResult.OK && this.customerAdapter.CustomerList.CustomerList.Rows.Count > 0) {
                    this.CustomerListDS.Clear();
                    this.CustomerListDS.CustomerList.Merge(this.customerAdapter.CustomerList.CustomerList, false, MissingSchemaAction.Ignore);
                    adapter.CustomerPartXRefData.Clear();
                    adapter.CustomerPartXRefList.Clear();
                    this.NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, this.PartView);
                    this.NotifyAll(Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize, this.CrossView);
                    this.createNewCustomerRow(Convert.ToInt32(this.customerAdapter.CustomerList.CustomerList[0]["CustNum"]), this.customerAdapter.CustomerList.CustomerList[0]["CustID"].ToString(), this.customerAdapter.CustomerList.CustomerList[0]["Name"].ToString(), this.customerAdapter.CustomerList.CustomerList[0]["CustPartOpts"].ToString());
                    this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                }
            }
        }

        /// <summary>
        /// Launches the window to select a part number to add to a the cross reference.
        /// </summary>
        public void invokePartSearch() {
            // Handles the part button. A new PartView row gets a part picked from a dialog of
            // active parts; otherwise pending changes are saved and, only if that succeeds, the
            // customer-parts search opens.
            if (!this.CustomerView.HasRow) {
                return; //end of method
            }

            if (this.isNewRow(this.PartView)) {
                this.partAdapter = new Erp.Adapters.PartAdapter(this);
                Ice.Lib.Searches.SearchOptions so = new Ice.Lib.Searches.SearchOptions(Ice.Lib.Searches.SearchMode.ShowDialog);
                so.SelectMode = Ice.Lib.Searches.SelectMode.SingleSelect;
                so.DataSetMode = Ice.Lib.Searches.DataSetMode.ListDataSet;
                so.PreLoadSearchFilter = "InActive = false";

                using (this.PushDisposableStatusText(Ice.Lib.Framework.EpiString.GetString("retrievingData"), true))
                {
                    if (this.partAdapter.InvokeSearch(so) == DialogResult.OK && this.partAdapter.PartData.Part.Rows.Count > 0) {
                        // Writing PartNum into the current CrossView row runs
                        // CrossView_ColumnChanging and CrossView_ColumnChanged, so the part is
                        // validated and mirrored like a typed value.
                        this.CrossView.dataView[this.CrossView.Row]["PartNum"] = this.partAdapter.PartData.Part[0]["PartNum"];
                    }
                }
            } else {
                if (this.Update()) {
                    this.InvokeSearchCustomerParts();
                }
            }
        }
        
        /// <summary>
        /// Launches a search window to get all of the current customer's list of parts not in the transaction.
        /// </summary>
        public void InvokeSearchCustomerParts() {
            // Opens a search of the customer's parts through the part adapter's
            // GetListFilterCustXPrt method and loads every selected part into the lists.
            if (!this.CustomerView.HasRow) {
                return;
            }

            string custNum = "";
            string partnum = "";

            this.partAdapter = new Erp.Adapters.PartAdapter(this);

            if (this.CustomerView.dataView.Count > 0 && this.CustomerView.Row >= 0)
                custNum = this.CustomerView.dataView[this.CustomerView.Row]["CustNum"].ToString();

            Ice.Lib.Searches.SearchOptions so = new Ice.Lib.Searches.SearchOptions(Ice.Lib.Searches.SearchMode.ShowDialog);
            so.DataSetMode = Ice.Lib.Searches.DataSetMode.RowsDataSet;
            // CustNum is empty when there is no current customer row; the other custom arguments
            // are passed empty.
            so.CustomArgs.Add("CustNum", custNum);
            so.CustomArgs.Add("PrimaryColumn", string.Empty);
            so.CustomArgs.Add("StartWith", string.Empty);
            so.CustomArgs.Add("TypeCode", string.Empty);
            so.CustomArgs.Add("PartDescription", string.Empty);

            using (this.PushDisposableStatusText(Ice.Lib.Framework.EpiString.GetString("retrievingData"), true))
            {
                so.SearchMethod = new Ice.Lib.Searches.AlternateSearchMethod(this.partAdapter.GetListFilterCustXPrt); //search result row is the same as the BO adapter method.
                if (this.partAdapter.InvokeSearch(so) == DialogResult.OK && this.partAdapter.PartList.PartList.Rows.Count > 0) {
                    for (int row = 0; row < this.partAdapter.PartList.PartList.Rows.Count; row++) {
                        partnum = this.partAdapter.PartList.PartList[row]["PartNum"].ToString();
                        partAdapter.PartList.AcceptChanges();
                        // Each result's index becomes the position. When PartView's current row is
                        // not new, index 0 clears both datasets and loads that part's detail rows,
                        // and every row, the first included, is then appended to the list.
                        // Example: results P1 and P2 give a clear plus detail and list loads for
                        // P1, then a list load for P2.
                        this.InvokeUpdateViaSearch(custNum, partnum, row, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a typed part number into part through adapter.FindCustPartNum, which may
        /// rewrite it and report several matches. part starts empty, so a lookup that finds nothing
        /// yields an empty string, which callers treat as part not found.
        /// </summary>
        public void FindPart(string custNum, string partnum, out string part) {
            bool multiplePart = false;
            Guid rowGUIDPRC = Guid.Empty;
            string partType = "";
            part = string.Empty;
            // After the selection form has been shown, the typed value is returned without a
            // lookup.
            if (multiplePartSelect == true) {
                part = partnum;
                return;
            }
            adapter.FindCustPartNum(Convert.ToInt32(custNum), partnum, ref part, ref multiplePart);

            // Several matches open the modal selection form; a non-empty PartNum it returns
            // replaces the looked-up part, while a cancel keeps what the adapter returned.
            if (multiplePart && this.multiplePartSelect == false) {
                Ice.Lib.Framework.LaunchFormOptions LFO = new Ice.Lib.Framework.LaunchFormOptions();
                Hashtable hashTable = new Hashtable();
                hashTable.Add("PartNum", partnum);
                hashTable.Add("CustNum", this.CustNum);
                hashTable.Add("Handheld", "no");
                LFO.ValueIn = hashTable;
                LFO.IsModal = true;
                Hashtable ht = (Hashtable)Ice.Lib.Framework.ProcessCaller.LaunchForm(this, "Erp.UI.PartXRefSelectEntry", LFO);
                this.multiplePartSelect = true;
                if (ht != null && ht["PartNum"].ToString() != "") {
                    part = ht["PartNum"].ToString();
                    rowGUIDPRC = Guid.Parse(ht["RowGUID"].ToString());
                    partType = ht["PartType"].ToString();


                }
            }
        }

        /// <summary>
        /// Loads a customer's cross references for a part. For a new PartView row the resolved part
        /// is written into CrossView, or a not-found message and undo follow. Otherwise position 0
        /// clears and reloads everything, isListRowChng reloads only the detail rows and a false
        /// isListRowChng appends the part to the list; when no detail rows come back the user may
        /// start a new cross reference.
        /// </summary>
        public void InvokeUpdateViaSearch(string custNum, string partnum, int position, bool isListRowChng, bool needFindPart) {
            if (!this.CustomerView.HasRow) {
                return;
            }

            string rPartNum = string.Empty;

            // needFindPart runs the typed value through FindPart; callers that already hold a real
            // part number pass false.
            if (needFindPart) {
                FindPart(custNum, partnum, out rPartNum);
            } else {
                rPartNum = partnum;
            }

            if (this.isNewRow(this.PartView)) {
                if (string.IsNullOrEmpty(rPartNum)) {
                    Ice.Lib.EpiMessageBox.ShowLocale("partNotFound", "partNotFound_title", MessageBoxButtons.OK, MessageBoxIcon.None);
                    undo(true);
                    return;
                }

                // Writing PartNum runs the CrossView column handlers, and the selection flag is
                // reset afterwards for the next lookup.
                CrossView.dataView[CrossView.Row]["PartNum"] = rPartNum;
                CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, CrossView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                this.multiplePartSelect = false;
            } else {
                // Position 0 starts from empty datasets and loads the part's detail rows.
                if (position == 0) {
                    this.adapter.CustomerPartXRefData.Clear();
                    this.adapter.CustomerPartXRefList.Clear();

                    this.adapter.GetCustPartXCustPartRef(Convert.ToInt32(custNum), rPartNum);
                }

                // A list row change reloads only the detail rows and leaves the list as it is; any
                // other call appends the part's list rows.
                if (isListRowChng) {
                    this.adapter.CustomerPartXRefData.Clear();
                    this.adapter.GetCustPartXCustPartRef(Convert.ToInt32(custNum), rPartNum);
                } else {
                    this.adapter.GetListCustPartXCustPartRef(Convert.ToInt32(custNum), rPartNum);
                }

                // Whether cross references exist is judged by the detail table alone.
                if (this.adapter.CustomerPartXRefData.CustXPrt.Count > 0) {
                    this.PartView.ResetDataView(new DataView(this.adapter.CustomerPartXRefList.CustXPrtList));
                    this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));

                    if (PartView.dataView.Count > 0) {
                        // position - 1 undoes the +1 added by PartView_EpiRowChanging and picks
                        // the list row whose PartNum and XPartNum select the CrossView row.
                        if (isListRowChng) {
                            string tmpPartNum = PartView.dataView[position - 1]["PartNum"].ToString();
                            string tmpXPartNum = PartView.dataView[position - 1]["XPartNum"].ToString();
                            string filter = "PartNum = '" + tmpPartNum.Replace("'", "''") + "' AND XPartNum = '" + tmpXPartNum.Replace("'", "''") + "'";
                            int crossPosition = FindRowPosition(CrossView, filter);

                            CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, crossPosition, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                        }

                        if (position == 0) {
                            CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                            PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                        }
                    }

                    // OnDataChanged is called only when detail rows were found.
                    this.OnDataChanged();
                } else {
                    if (Ice.Lib.EpiMessageBox.Show(Ice.Lib.Framework.EpiString.GetString("areYouSure"),
                                                   Ice.Lib.Framework.EpiString.GetString("addNewCustPart"),
                                                   MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question) == DialogResult.No) {
                        this.undo(true);
                    } else {
                        // The typed partnum is passed, not rPartNum; GetNewPartXRefInt resolves it
                        // again through FindPart.
                        GetNewPartXRefInt(false, partnum);
                    }
                }
            }
        }

        /// <summary>
        /// Launches the window to get a serial number masking to use in the cross reference.
        /// </summary>
        private void invokeSerialMaskSearch() {
            // Picks an active serial mask in a single-select dialog and writes its SerialMaskId
            // into SNMask of the current CrossView row. That assignment runs the SNMask case of
            // CrossView_ColumnChanging, so a UIException from a rejected mask propagates out of
            // this method.
            Erp.Adapters.SerialNumMaskingAdapter serialMaskingAdapter = new Erp.Adapters.SerialNumMaskingAdapter(this);
            Ice.Lib.Searches.SearchOptions so = new Ice.Lib.Searches.SearchOptions(Ice.Lib.Searches.SearchMode.ShowDialog);
            so.SelectMode = Ice.Lib.Searches.SelectMode.SingleSelect;
            so.DataSetMode = Ice.Lib.Searches.DataSetMode.ListDataSet;
            so.PreLoadSearchFilter = "Active = true";

            using (this.PushDisposableStatusText(Ice.Lib.Framework.EpiString.GetString("retrievingData"), true))
            {
                if (serialMaskingAdapter.InvokeSearch(so) == DialogResult.OK && serialMaskingAdapter.SerialNumMaskingData.SerialMask.Rows.Count > 0) {
                    DataRow row = serialMaskingAdapter.SerialNumMaskingData.SerialMask[0];
                    this.CrossView.dataView[this.CrossView.Row]["SNMask"] = row["SerialMaskId"];
                    CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, CrossView.Row, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                }
            }
        }

        /// <summary>
        /// Saves in a fixed order: customer part options first, then cross-reference changes. A
        /// failed options save returns false before the cross references are touched and keeps
        /// CustPartOptsChanged set, so the next Update tries again.
        /// </summary>
        public override bool Update() {
            bool isUpdateSuccess = false;

            if (this.CustPartOptsChanged) {
                if (!this.UpdateCustPartOpts()) {
                    return false;
                }

                this.CustPartOptsChanged = false;
            }

            // No pending changes in either adapter dataset means success without a confirmation
            // prompt.
            if (!this.CrossView.dataView.Table.DataSet.HasChanges() && !this.PartView.dataView.Table.DataSet.HasChanges()) {
                return true;
            }

            if (!this.ConfirmUpdate(false)) {
                return false;
            }

            // When DialogReject is set after the confirmation, Undo runs and true is returned.
            if (this.DialogReject) {
                Undo();
                return true;
            }

            
            //performs the backend call to the adapter for a save
            PushStatusText(Ice.Lib.Framework.EpiString.GetString("savingData"), true);

            try {
                // adapterUpdate saves and reloads the lists; any exception is shown and counted as
                // a failed save, and the status text is popped on every path.
                isUpdateSuccess = adapterUpdate();
            } catch (Exception exc) {
                Ice.Lib.ExceptionBox.Show(exc);
                isUpdateSuccess = false;
            } finally {
                PopStatus();

            }

            return isUpdateSuccess;
        }

        /// <summary>
        /// Saves the options of the customer in CustomerView row 0 through the adapter, keyed by
        /// its CustID. The value is then written into the current CustomerListView row whether the
        /// adapter call returned true or false; only an exception skips that write.
        /// </summary>
        public bool UpdateCustPartOpts() {
            bool isUpdateSuccess = false;
            this.PushStatusText(Ice.Lib.Framework.EpiString.GetString("savingData"), true);

            try {
                //performs the backend call to the adapter for a save
                string iCustID;
                string iCustPartOpts;
                iCustID = CustomerView.dataView[0]["CustID"].ToString();
                iCustPartOpts = CustomerView.dataView[0]["CustPartOpts"].ToString();

                isUpdateSuccess = adapter.UpdateCustPartOpts(iCustID, iCustPartOpts);
                CustomerListView.dataView[CustomerListView.Row]["CustPartOpts"] = iCustPartOpts;
            } catch (Exception exc) {
                Ice.Lib.ExceptionBox.Show(exc);
                isUpdateSuccess = false;
            } finally {
                this.PopStatus();
            }

            return isUpdateSuccess;
        }

        /// <summary>
        /// Creates a new cross-reference row in a fixed sequence: no customer returns true with
        /// nothing created, pending changes are saved first and a failed save returns false, an
        /// existing new row is reused, and ConfirmAddNew can still cancel. With IsNewFromToolBotton
        /// a blank record is requested; otherwise the part is resolved through FindPart and the
        /// record is created with it.
        /// </summary>
        public bool GetNewPartXRefInt(bool IsNewFromToolBotton, string part) {
            if (this.CustNum == 0) { // the customer search was loaded.  This means there is no available customer
                return true;
            }

            if (!this.Update()) {
                return false;
            }

            // An unsaved new row already on CrossView is kept instead of adding another.
            if (this.isNewRow(this.CrossView)) { //	A new record is already created.
                return true;
            }

            if (!this.ConfirmAddNew(false)) {
                return false;
            }

            using (this.PushDisposableStatusText(Ice.Lib.Framework.EpiString.GetString("getNew"), true))
            {
                try {
                    // false here comes after the confirmation, when CustomerView has no current
                    // row.
                    if (CustomerView.Row < 0) {
                        return false;
                    }

                    // Only the detail table is cleared; the list keeps its rows and receives the
                    // new record through updatePartTable.
                    this.adapter.CustomerPartXRefData.CustXPrt.Clear();
                    if (IsNewFromToolBotton) {

                        adapter.GetNewCustXPrt(CustNum, "", "");
                       
                        updatePartTable();
                    }
                    else {
                        string partNum =string.Empty;
                        
                        FindPart(CustNum.ToString(),part,out partNum);

                        // An unresolved part shows a message and rebuilds the views, and the
                        // method still ends in true.
                        if (string.IsNullOrEmpty(partNum)) {
                            Ice.Lib.EpiMessageBox.ShowLocale("partNotFound", "partNotFound_title", MessageBoxButtons.OK, MessageBoxIcon.None);
                            undo(true);
                        } else {
                            adapter.GetNewCustXPrt(CustNum, partNum, "");
                            updatePartTable();
                            this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, CrossView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                            this.PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, PartView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                            // Writing partNum into the new last row runs the CrossView column
                            // handlers, which validate the part and copy it into PartView.
                            this.CrossView.dataView[CrossView.dataView.Count - 1]["PartNum"] = partNum;
                        }
                    }

                    
                } catch (Exception exc) {
                    // After an exception is shown, the AddRow notices below still run and true is
                    // returned.
                    Ice.Lib.ExceptionBox.Show(exc, Ice.Lib.Framework.EpiString.GetString("GetNewError"));
                }

                // With the detail panel active, PartView is notified at the list row matching the
                // current part, which is -1 when none matches; otherwise at its last row.
                if (IsDetailPanelActive) {
                    Ice.Lib.Framework.EpiNotifyArgs args = new Ice.Lib.Framework.EpiNotifyArgs(this, FindRowPosition(this.PartView, "PartNum = '" + this.PartNum.Replace("'", "''") + "'"), Ice.Lib.Framework.EpiTransaction.NotifyType.AddRow);
                    args.ChangeGridPropsCurrentRowOnly = true;
                    this.PartView.Notify(args);
                } else {
                    Ice.Lib.Framework.EpiNotifyArgs args = new Ice.Lib.Framework.EpiNotifyArgs(this, this.PartView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.AddRow);
                    args.ChangeGridPropsCurrentRowOnly = true;
                    this.PartView.Notify(args);
                }

                if (Ice.Lib.Framework.FormFunctions.IsEWA()) {
                    CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                }

                Ice.Lib.Framework.EpiNotifyArgs crossArgs = new Ice.Lib.Framework.EpiNotifyArgs(this, this.CrossView.dataView.Count - 1, Ice.Lib.Framework.EpiTransaction.NotifyType.AddRow);
                crossArgs.ChangeGridPropsCurrentRowOnly = true;
                // CrossView's AddRow notice sets NotifyTree to false, unlike the PartView notices
                // above.
                crossArgs.NotifyTree = false;
                this.CrossView.Notify(crossArgs);
            }
            
            return true;
        }

        /// <summary>
        /// Refreshes the transaction.
        /// </summary>
        public override void Refresh() {
            // Reloads the list for the current customer and part numbers without saving, then
            // restores the selection the way adapterUpdate does. When the reload returns no list
            // rows nothing is notified, so the views keep their DataViews over the emptied tables.
            string partNumList = string.Join("~", this.adapter.CustomerPartXRefList.CustXPrtList.AsEnumerable().Select(x => x.Field<string>("PartNum")).Distinct());

            // Captured before Clear, since PartNum and XPartNum read the CrossView table that is
            // about to be emptied.
            string refPart = this.PartNum;
            string refXPart = this.XPartNum;

            this.adapter.CustomerPartXRefData.Clear();
            this.adapter.CustomerPartXRefList.Clear();
            this.adapter.GetListCustPartXCustPartRefByID(CustNum, partNumList);

            if (this.adapter.CustomerPartXRefList.CustXPrtList.Count > 0) {
                this.PartView.ResetDataView(new DataView(this.adapter.CustomerPartXRefList.CustXPrtList));
                string filter = "PartNum = '" + refPart.Replace("'", "''") + "' AND XPartNum = '" + refXPart.Replace("'", "''") + "'";

                int position = FindRowPosition(this.PartView, filter);

                if (position > -1) {
                    this.adapter.GetCustPartXCustPartRef(Convert.ToInt32(this.CustomerView.dataView[this.CustomerView.Row]["CustNum"].ToString()), this.PartView.dataView[position]["PartNum"].ToString());
                    // The cross-reference position is looked up before CrossView gets its new
                    // DataView; when it is -1 the view falls back to row 0.
                    int crossPosition = FindRowPosition(this.CrossView, filter);
                    this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));

                    if (crossPosition > -1) {
                        this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, crossPosition, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                    } else {
                        this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                    }

                    this.PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, position, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                } else {
                    this.adapter.GetCustPartXCustPartRef(Convert.ToInt32(this.CustomerView.dataView[this.CustomerView.Row]["CustNum"].ToString()), this.PartView.dataView[0]["PartNum"].ToString());
                    this.CrossView.ResetDataView(new DataView(this.adapter.CustomerPartXRefData.CustXPrt));
                    this.CrossView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                    this.PartView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, 0, Ice.Lib.Framework.EpiTransaction.NotifyType.Initialize));
                }
            }
        }

        /// <summary>
        /// This adapter handles the search buttons pressed in the UI.
        /// </summary>
        /// <param name="EpiBinding">Brironix epibinding string</param>
        protected override void OnButtonClick(string EpiBinding) {
            // Routes the customer search, serial mask search and part buttons by binding; other
            // bindings do nothing.
            switch (EpiBinding) {
                case "CustomerView.btnCustomerSearch":
                    this.InvokeCustomerSearch();
                    break;
                case "CrossView.SerialMaskSearch":
                    this.invokeSerialMaskSearch();
                    break;
                case "CrossView.btnPartNum":
                    this.invokePartSearch();
                    break;
            }
        }

        /// <summary>
        /// Method to call GetRows in the backend adapter.
        /// </summary>
        /// <param name="o">Search Options</param>
        /// <param name="morePages">Determines if there are more pages to show.</param>
        protected override void adapterGetRows(Ice.Lib.Searches.SearchOptions o, ref bool morePages) {
            // Paging is left to the adapter, which sets morePages.
            this.adapter.GetRows(o, ref morePages);
        }

        /// <summary>
        /// Method to arrange for the delete function to be overridable based on a dataview. required for row marked as delete.
        /// </summary>
        /// <param name="dr">Datarow to be used for performing the delete.</param>
        /// <returns>The result of trying to delete a row (one of the few methods returning a value.</returns>
        protected override bool adapterDelete(DataRow dr) {
            //Used for augmenting the delete method (to perform the undo if a row was not new, etc.)
            if (base.LastView.ViewName == "CustomerView") { return false; }
            // Returns false for the customer view; rows of other views go to the adapter's Delete.
            return this.adapter.Delete(dr);
        }

        /// <summary>
        /// Check cross view has rows.
        /// </summary>
        /// <returns>A value boolean for the check on the cross view</returns>
        private bool CrossViewHR() {
            // True when CrossView has rows and a current row index of zero or more.
            if (this.CrossView.HasRow && this.CrossView.Row >= 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Executes a search via the adapter to get specific rows from the backend database.
        /// </summary>
        /// <param name="o">Search Options</param>
        protected override void adapterInvokeSearch(Ice.Lib.Searches.SearchOptions o) {
            // The dialog result is kept in SearchResult for the framework.
            this.SearchResult = this.adapter.InvokeSearch(o);
        }

        /// <summary>
        /// Clears datasets.
        /// </summary>
        protected override void adapterClearDataSets() {
            // Unlike clearDataSets, this neither notifies the views nor resets CustPartOptsChanged
            // and loadingCustomer.
            this.adapter.ClearData();
            this.adapter.ClearList();
            this.CustomerListDS.Clear();
            customerTable.Clear();
        }
        #endregion

        #region Dispose and Destructor
        /// <summary>
        /// Close down for the adapters, events, and other assets. This is also used to release the memory when the trans is closed.
        /// </summary>
        /// <param name="disposing">Indicates a disposable object.</param>
        public override void Dispose(bool disposing) {
            //	Place code here to dispose objects created in the constructor, as well as events
            if (disposing) {
                //	Handle events for this transaction that are wired up in TransactionLoad.
                try {
                    // Each -= builds a new delegate for the same method on this instance, which
                    // removes the subscription made in TransactionLoad because delegates compare
                    // by target and method; all eight handlers wired there are removed here.
                    this.CustomerListView.EpiRowChanging -= new Ice.Lib.Framework.EpiRowChanging(this.CustomerListView_EpiRowChanging);
                    this.customerTable.ColumnChanged -= new DataColumnChangeEventHandler(this.customerTable_ColumnChanged);
                    this.adapter.CustomerPartXRefData.CustXPrt.ColumnChanging -= new DataColumnChangeEventHandler(this.CrossView_ColumnChanging);
                    this.adapter.CustomerPartXRefList.CustXPrtList.ColumnChanging -= new DataColumnChangeEventHandler(this.PartView_ColumnChanging);
                    this.adapter.CustomerPartXRefData.CustXPrt.ColumnChanged -= new DataColumnChangeEventHandler(this.CrossView_ColumnChanged);
                    this.adapter.CustomerPartXRefList.CustXPrtList.ColumnChanged -= new DataColumnChangeEventHandler(this.PartView_ColumnChanged);
                    this.PartView.EpiRowChanging -= new Ice.Lib.Framework.EpiRowChanging(this.PartView_EpiRowChanging);
                    this.CrossView.EpiRowChanging -= new Ice.Lib.Framework.EpiRowChanging(this.CrossView_EpiRowChanging);
                } catch {
                    // A failure is reported with the transaction's name and disposal continues.
                    Ice.Lib.EpiMessageBox.Show(Ice.Lib.Framework.EpiString.GetString("EventDeregError") + this.Name);
                }
            }

            // The base class is disposed whether or not disposing is true and whether or not the
            // handler removal failed.
            base.Dispose(disposing);
        }
        #endregion
    }
}
