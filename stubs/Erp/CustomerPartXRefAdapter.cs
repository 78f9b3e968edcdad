// Stand-in for the application server's customer part cross reference service and its client
// adapter (Erp.Adapters.CustomerPartXRefAdapter): loads, part number resolution, validations, save
// and delete, done on the in-process store. A refusal shows its reason as a server error would be;
// a delete of a mapping that is no longer stored throws, as the server does, and the screen reports it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Erp.BO;
using Erp.Server;
using Ice.Lib;
using Ice.Lib.Searches;

namespace Erp.Adapters
{
    public class CustomerPartXRefAdapter
    {
        private static readonly string[] Watched = { "PartNum", "XPartNum", "SNMask", "SNMaskPrefix", "SNMaskSuffix", "SNOverride" };

        // Changes of the watched columns in progress, innermost last.
        private readonly List<DataColumnChangeEventArgs> changes = new List<DataColumnChangeEventArgs>();

        public CustomerPartXRefAdapter(object owner)
        {
            CustomerPartXRefData = new CustomerPartXRefDataSet();
            CustomerPartXRefList = new CustomerPartXRefListDataSet();

            // Registered before any handler of the screen, so these see each change first: they tell
            // the Change* methods which row is being changed.
            foreach (DataTable table in new DataTable[] { CustomerPartXRefData.CustXPrt, CustomerPartXRefList.CustXPrtList })
            {
                table.ColumnChanging += Track;
                table.ColumnChanged += Untrack;
            }
        }

        public CustomerPartXRefDataSet CustomerPartXRefData { get; }

        public CustomerPartXRefListDataSet CustomerPartXRefList { get; }

        private CustXPrtDataTable Cross { get { return CustomerPartXRefData.CustXPrt; } }

        private CustXPrtListDataTable List { get { return CustomerPartXRefList.CustXPrtList; } }

        public bool BOConnect()
        {
            return true;
        }

        /// <summary>Loads all the customer's cross references; false when there is no such customer.</summary>
        public bool GetCustomerParXRef(int custNum)
        {
            Cross.Clear();
            if (Store.Customer(custNum) == null)
            {
                return false;
            }

            Load(Cross, Store.XRefsOf(custNum));
            return true;
        }

        public void GetCustPartXCustPartRef(int custNum, string partNum)
        {
            Load(Cross, custNum, partNum);
        }

        public void GetListCustPartXCustPartRef(int custNum, string partNum)
        {
            Load(List, custNum, partNum);
        }

        /// <param name="partNums">Part numbers joined by '~'.</param>
        public void GetListCustPartXCustPartRefByID(int custNum, string partNums)
        {
            Load(List, custNum, (partNums ?? string.Empty).Split('~'));
        }

        /// <summary>Adds a new cross reference row (RowMod "A") for the customer, with the part's columns when a part is given.</summary>
        public bool GetNewCustXPrt(int custNum, string partNum, string xPartNum)
        {
            DataRow customer = Store.Customer(custNum);
            DataRow part = string.IsNullOrEmpty(partNum) ? null : Store.Part(partNum);
            DataTable added = Store.Mappings(Enumerable.Empty<DataRow>());
            DataRow row = added.NewRow();
            row["Company"] = customer["Company"];
            row["CustNum"] = custNum;
            row["PartNum"] = part == null ? string.Empty : part["PartNum"];
            row["PartDescription"] = part == null ? string.Empty : part["PartDescription"];
            row["XPartNum"] = xPartNum ?? string.Empty;
            row["SysRowID"] = Guid.NewGuid();
            row["ChangeDate"] = DateTime.Today;
            row["RowMod"] = "A";
            Store.ApplyCustomer(row, customer);
            Store.ApplyPart(row, part);
            added.Rows.Add(row);
            Cross.Merge(added, false, MissingSchemaAction.Ignore);
            return true;
        }

        /// <summary>
        /// Resolves a typed number for the customer: one part -> <paramref name="part"/> is it; several ->
        /// <paramref name="multiplePart"/> and the typed number; none -> empty.
        /// </summary>
        public void FindCustPartNum(int custNum, string typed, ref string part, ref bool multiplePart)
        {
            List<Tuple<DataRow, string>> found = Store.Candidates(custNum, typed);
            multiplePart = found.Count > 1;
            part = found.Count == 1 ? found[0].Item1["PartNum"].ToString() : found.Count > 1 ? typed : string.Empty;
        }

        public bool ChangeCustXPrtPartNum(ref string partNum, Guid rowGUID, string partType, ref string error, ref string warn, ref bool multiplePart)
        {
            return ChangePartNum(Cross, ref partNum, rowGUID, ref warn, ref multiplePart);
        }

        public bool ChangeListCustXPrtPartNum(ref string partNum, Guid rowGUID, string partType, ref bool multiplePart)
        {
            string warn = string.Empty;
            return ChangePartNum(List, ref partNum, rowGUID, ref warn, ref multiplePart);
        }

        /// <summary>True (with a message) when the customer already has that customer part number.</summary>
        public bool IsCustXPrtXPartNumInValid(string xPartNum, int custNum)
        {
            DataColumnChangeEventArgs current = InProgress("XPartNum");
            Guid self = current == null ? Guid.Empty : (Guid)current.Row["SysRowID"];
            if (string.IsNullOrWhiteSpace(xPartNum) || !Store.XRefsOf(custNum).Any(r => Store.Same(r["XPartNum"], xPartNum) && (Guid)r["SysRowID"] != self))
            {
                return false;
            }

            Refuse(Duplicate(xPartNum, custNum));
            return true;
        }

        /// <summary>Sets the mask columns of the row being changed; an empty id clears them.</summary>
        public bool ChangeCustXPrtSNMask(string maskId)
        {
            DataRow mask = null;
            if (!string.IsNullOrWhiteSpace(maskId))
            {
                mask = Store.Mask(maskId);
                if (mask == null)
                {
                    return Refuse("Serial number mask " + maskId + " not found.");
                }

                if (!(bool)mask["Active"])
                {
                    return Refuse("Serial number mask " + maskId + " is not active.");
                }
            }

            DataColumnChangeEventArgs current = InProgress("SNMask");
            DataRow row = current != null ? current.Row : Changing("SNMask", Cross, List);
            if (row != null)
            {
                if (current != null && mask != null)
                {
                    current.ProposedValue = mask["SerialMaskId"];
                }

                Store.ApplyMask(row, mask);
            }

            return true;
        }

        /// <param name="which">"P" for the prefix, "S" for the suffix.</param>
        public bool ChangeMaskPrefixSuffix(string value, string which)
        {
            bool prefix = string.Equals(which, "P", StringComparison.OrdinalIgnoreCase);
            DataRow row = Changing(prefix ? "SNMaskPrefix" : "SNMaskSuffix", Cross, List);
            if (row == null)
            {
                return true;
            }

            string text = value ?? string.Empty;
            int length = (int)row[prefix ? "PrefixLength" : "SuffixLength"];
            if (text.Length > length)
            {
                return Refuse("The serial number " + (prefix ? "prefix" : "suffix") + " can have at most " + length + " characters.");
            }

            Store.Set(row, "SNPrefixExampleSuffix", Store.Example(prefix ? text : row["SNMaskPrefix"].ToString(), row["SNMaskExample"].ToString(), prefix ? row["SNMaskSuffix"].ToString() : text));
            return true;
        }

        /// <summary>The override needs a serial tracked part; turning it off clears the mask.</summary>
        public bool ChangeCustXPrtSNOverride(string value)
        {
            bool on;
            if (!bool.TryParse(value, out on))
            {
                return Refuse("Serial number override: invalid value " + value + ".");
            }

            DataRow row = Changing("SNOverride", Cross, List);
            if (row == null)
            {
                return true;
            }

            if (on)
            {
                DataRow part = Store.Part(row["PartNum"].ToString());
                if (part == null || !(bool)part["TrackSerialNum"])
                {
                    return Refuse("Part " + row["PartNum"] + " is not serial tracked: the serial number override is not available.");
                }
            }
            else
            {
                Store.Set(row, "SNMask", string.Empty);
                Store.ApplyMask(row, null);
            }

            return true;
        }

        /// <summary>Validates and stores every added or changed row of both tables (the CustXPrt row wins).</summary>
        public bool Update()
        {
            Dictionary<Guid, DataRow> pending = new Dictionary<Guid, DataRow>();
            try
            {
                foreach (DataRow row in List.Rows.Cast<DataRow>().Concat(Cross.Rows.Cast<DataRow>()).Where(IsPending).ToList())
                {
                    row.EndEdit();
                    pending[(Guid)row["SysRowID"]] = row;
                }
            }
            catch (Exception ex)
            {
                return Refuse(ex.Message);
            }

            HashSet<string> taken = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<Guid, DataRow> item in pending)
            {
                DataRow row = item.Value;
                int custNum = (int)row["CustNum"];
                string xPartNum = row["XPartNum"].ToString().Trim();
                if (Store.Customer(custNum) == null)
                {
                    return Refuse("Customer " + custNum + " not found.");
                }

                if (xPartNum.Length == 0)
                {
                    return Refuse("Customer part number is required (part " + row["PartNum"] + ").");
                }

                if (Store.Part(row["PartNum"].ToString()) == null)
                {
                    return Refuse(row["PartNum"].ToString().Length == 0 ? "Part is required for customer part " + xPartNum + "." : "Part " + row["PartNum"] + " not found.");
                }

                if (!taken.Add(custNum + "|" + xPartNum) || Store.XRefsOf(custNum).Any(r => Store.Same(r["XPartNum"], xPartNum) && (Guid)r["SysRowID"] != item.Key))
                {
                    return Refuse(Duplicate(xPartNum, custNum));
                }

                if (row["SNMask"].ToString().Length > 0 && Store.Mask(row["SNMask"].ToString()) == null)
                {
                    return Refuse("Serial number mask " + row["SNMask"] + " not found.");
                }
            }

            List<DataRow> saved = new List<DataRow>();
            foreach (KeyValuePair<Guid, DataRow> item in pending)
            {
                DataRow stored = item.Key == Guid.Empty ? null : Store.XRef(item.Key);
                bool isNew = stored == null;
                stored = stored ?? Store.XRefs.NewRow();
                stored.BeginEdit();
                foreach (DataColumn column in Store.XRefs.Columns)
                {
                    stored[column] = column.ColumnName == "RowMod" ? (object)string.Empty : item.Value[column.ColumnName];
                }

                stored["PartNum"] = Store.Part(item.Value["PartNum"].ToString())["PartNum"];
                stored["SysRowID"] = isNew && item.Key == Guid.Empty ? Guid.NewGuid() : item.Key;
                stored["ChangedBy"] = Environment.UserName;
                stored["ChangeDate"] = DateTime.Today;
                stored["ChangeTime"] = (int)DateTime.Now.TimeOfDay.TotalSeconds;
                stored["SysRevID"] = (long)stored["SysRevID"] + 1;
                stored.EndEdit();
                if (isNew)
                {
                    Store.XRefs.Rows.Add(stored);
                }

                saved.Add(stored);
            }

            Store.XRefs.AcceptChanges();
            Load(Cross, saved);
            Load(List, saved);
            CustomerPartXRefData.AcceptChanges();
            CustomerPartXRefList.AcceptChanges();
            return true;
        }

        /// <param name="keys">CustNum, PartNum, XPartNum, SysRowID (as text).</param>
        public bool DeleteByID(object[] keys)
        {
            Guid id;
            DataRow stored = keys.Length > 3 && Guid.TryParse(Convert.ToString(keys[3]), out id) ? Store.XRef(id) : null;
            if (stored == null && keys.Length > 2)
            {
                stored = Store.XRefsOf(Convert.ToInt32(keys[0])).FirstOrDefault(r => Store.Same(r["PartNum"], Convert.ToString(keys[1])) && Store.Same(r["XPartNum"], Convert.ToString(keys[2])));
            }

            if (stored == null)
            {
                throw new InvalidOperationException("The customer part cross reference was not found.");
            }

            Store.XRefs.Rows.Remove(stored);
            return true;
        }

        /// <summary>Deletes the row's cross reference on the store (the screen's adapterDelete calls it).</summary>
        public bool Delete(DataRow row)
        {
            return DeleteByID(new[] { row["CustNum"], row["PartNum"], row["XPartNum"], row["SysRowID"] });
        }

        public bool UpdateCustPartOpts(string custID, string custPartOpts)
        {
            DataRow customer = Store.CustomerById(custID);
            if (customer == null)
            {
                return Refuse("Customer " + custID + " not found.");
            }

            DataRow code = FieldCodes.Get("Customer", "CustPartOpts").Rows.Cast<DataRow>().FirstOrDefault(r => Store.Same(r["CodeID"], custPartOpts));
            if (code == null)
            {
                return Refuse("Invalid customer part option " + custPartOpts + ".");
            }

            customer["CustPartOpts"] = code["CodeID"];
            Store.Customers.AcceptChanges();
            return true;
        }

        public void ClearData()
        {
            CustomerPartXRefData.Clear();
        }

        public void ClearList()
        {
            CustomerPartXRefList.Clear();
        }

        /// <summary>Cross references matching the search filter, into the list.</summary>
        public void GetRows(SearchOptions options, ref bool morePages)
        {
            morePages = false;
            SearchOptions auto = new SearchOptions(SearchMode.AutoSearch) { PreLoadSearchFilter = options.PreLoadSearchFilter };
            Search.Run(auto, null, Store.Mappings(Store.XRefs.Rows.Cast<DataRow>()), List);
        }

        public DialogResult InvokeSearch(SearchOptions options)
        {
            DataTable target = options.DataSetMode == DataSetMode.ListDataSet ? (DataTable)Cross : List;
            return Search.Run(options, "Customer Part Search", Store.Mappings(Store.XRefs.Rows.Cast<DataRow>()), target);
        }

        private static bool Refuse(string reason)
        {
            EpiMessageBox.Show(reason);
            return false;
        }

        private static string Duplicate(string xPartNum, int custNum)
        {
            DataRow customer = Store.Customer(custNum);
            return "Customer part number " + xPartNum.Trim() + " already exists for customer " + (customer == null ? custNum.ToString() : customer["CustID"].ToString()) + ".";
        }

        private static bool IsPending(DataRow row)
        {
            if (row == null || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
            {
                return false;
            }

            string rowMod = row["RowMod"].ToString();
            return rowMod == "A" || rowMod == "U";
        }

        /// <summary>Fills the target from stored rows through a detached table, so no column event fires.</summary>
        private static void Load(DataTable target, IEnumerable<DataRow> stored)
        {
            target.Merge(Store.Mappings(stored), false, MissingSchemaAction.Ignore);
        }

        private static void Load(DataTable target, int custNum, params string[] partNums)
        {
            Load(target, Store.XRefsOf(custNum).Where(r => partNums.Any(p => !string.IsNullOrEmpty(p) && Store.Same(r["PartNum"], p))));
        }

        private void Track(object sender, DataColumnChangeEventArgs e)
        {
            if (Watched.Contains(e.Column.ColumnName))
            {
                // A change refused by a handler never ends: drop its stale entry when the column is changed again.
                changes.RemoveAll(c => (c.Row == e.Row && c.Column == e.Column) || c.Row.RowState == DataRowState.Detached);
                changes.Add(e);
            }
        }

        private void Untrack(object sender, DataColumnChangeEventArgs e)
        {
            int index = changes.FindLastIndex(c => c.Row == e.Row && c.Column == e.Column);
            if (index >= 0)
            {
                changes.RemoveRange(index, changes.Count - index);
            }
        }

        private DataColumnChangeEventArgs InProgress(string column)
        {
            return changes.LastOrDefault(c => c.Column.ColumnName == column && c.Row.RowState != DataRowState.Deleted && c.Row.RowState != DataRowState.Detached);
        }

        /// <summary>
        /// The row a Change* call is about: the row whose <paramref name="column"/> is being changed right
        /// now, else a row of the given tables marked "A" or "U" (one being edited first).
        /// </summary>
        private DataRow Changing(string column, params DataTable[] tables)
        {
            DataColumnChangeEventArgs current = InProgress(column);
            if (current != null)
            {
                return current.Row;
            }

            List<DataRow> rows = tables.SelectMany(t => t.Rows.Cast<DataRow>()).Where(IsPending).ToList();
            return rows.FirstOrDefault(r => r.HasVersion(DataRowVersion.Proposed)) ?? rows.LastOrDefault();
        }

        private bool ChangePartNum(DataTable table, ref string partNum, Guid rowGUID, ref string warn, ref bool multiplePart)
        {
            DataColumnChangeEventArgs current = InProgress("PartNum");
            DataRow row = Changing("PartNum", table);
            multiplePart = false;
            DataRow part = rowGUID == Guid.Empty ? null : Store.PartByRowId(rowGUID);
            if (part == null)
            {
                if (string.IsNullOrWhiteSpace(partNum))
                {
                    if (row != null)
                    {
                        Store.ApplyPart(row, null);
                    }

                    return true;
                }

                List<Tuple<DataRow, string>> found = Store.Candidates(row == null ? 0 : (int)row["CustNum"], partNum);
                if (found.Count == 0)
                {
                    return Refuse("Part " + partNum + " not found.");
                }

                // Several parts fit: the caller lets the user choose. Meanwhile the row shows the
                // internal part of that number, which is what the typed number stores as it is.
                multiplePart = found.Count > 1;
                if (multiplePart && found[0].Item2 != Store.InternalPart)
                {
                    return true;
                }

                part = found[0].Item1;
            }

            if (!multiplePart)
            {
                partNum = part["PartNum"].ToString();
                if ((bool)part["InActive"])
                {
                    warn = "Part " + partNum + " is inactive.";
                }
            }

            if (row != null)
            {
                // The typed number (a customer part number, or another case) is what the screen is
                // about to store: make it the resolved part number.
                if (current != null && current.Row == row)
                {
                    current.ProposedValue = part["PartNum"];
                }

                // A description the user did not type (empty, or the old part's) follows the part.
                bool typed = row["PartDescription"].ToString().Length > 0 && row["PartDescription"].ToString() != row["PartPartDescription"].ToString();
                Store.ApplyPart(row, part);
                if (!typed)
                {
                    Store.Set(row, "PartDescription", part["PartDescription"]);
                }

                if (!(bool)part["TrackSerialNum"] && (bool)row["SNOverride"])
                {
                    row["SNOverride"] = false;
                }
            }

            return true;
        }
    }
}
