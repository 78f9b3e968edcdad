// Stand-in for the application server's customer, part and serial number mask services and their
// client adapters (Erp.Adapters), the field code lookup the combos use, and the search they share:
// all served from the in-process store.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Erp.BO;
using Erp.Server;
using Ice.Lib.Searches;

namespace Erp.Adapters
{
    /// <summary>The search every adapter runs: candidates, filter, optional dialog, chosen rows into the target.</summary>
    internal static class Search
    {
        internal static DialogResult Run(SearchOptions options, string title, DataTable candidates, DataTable target)
        {
            if (options.SearchMethod != null)
            {
                DataSet found = options.SearchMethod(options);
                candidates = found != null && found.Tables.Count > 0 ? found.Tables[0] : candidates.Clone();
            }

            DataTable rows = candidates.Clone();
            string filter = options.PreLoadSearchFilter;
            foreach (DataRow row in string.IsNullOrWhiteSpace(filter) ? candidates.Select() : candidates.Select(filter))
            {
                rows.ImportRow(row);
            }

            if (options.SearchMode == SearchMode.ShowDialog)
            {
                int[] chosen = SearchDialog.Choose(title, rows, options.SelectMode == SelectMode.MultiSelect);
                if (chosen == null)
                {
                    return DialogResult.Cancel;
                }

                DataTable picked = rows.Clone();
                foreach (int index in chosen)
                {
                    picked.ImportRow(rows.Rows[index]);
                }

                rows = picked;
            }

            rows.AcceptChanges();
            target.Clear();
            target.Merge(rows, false, MissingSchemaAction.Ignore);
            target.AcceptChanges();
            return DialogResult.OK;
        }
    }

    public class CustomerAdapter
    {
        /// <summary>
        /// This stub ignores owner, while the library adapter uses it to reach its session; here
        /// only an empty customer list is created.
        /// </summary>
        public CustomerAdapter(object owner)
        {
            CustomerList = new CustomerListDataSet();
        }

        public CustomerListDataSet CustomerList { get; }

        /// <summary>
        /// Always true in this stub with no connection made, unlike the library adapter, which
        /// connects to its business object and reports whether that succeeded.
        /// </summary>
        public bool BOConnect()
        {
            return true;
        }

        public DialogResult InvokeSearch(SearchOptions options)
        {
            return Search.Run(options, "Customer Search", Store.Customers.Copy(), CustomerList.CustomerList);
        }
    }

    public class PartAdapter
    {
        /// <summary>
        /// The owner argument is ignored here, as in the other adapters of this stub.
        /// </summary>
        public PartAdapter(object owner)
        {
            PartData = new PartDataSet();
            PartList = new PartListDataSet();
        }

        public PartDataSet PartData { get; }

        public PartListDataSet PartList { get; }

        /// <summary>
        /// Fixed true, with no connection made.
        /// </summary>
        public bool BOConnect()
        {
            return true;
        }

        public DialogResult InvokeSearch(SearchOptions options)
        {
            DataTable target = options.DataSetMode == DataSetMode.ListDataSet ? (DataTable)PartData.Part : PartList.PartList;
            return Search.Run(options, "Part Search", Store.Parts.Copy(), target);
        }

        /// <summary>The active parts the customer (CustomArgs "CustNum") has no cross reference for.</summary>
        public DataSet GetListFilterCustXPrt(SearchOptions options)
        {
            int custNum;
            int.TryParse(Convert.ToString(options.CustomArgs["CustNum"]), out custNum);
            IEnumerable<DataRow> mapped = Store.XRefsOf(custNum);
            PartListDataSet result = new PartListDataSet();
            Store.CopyInto(result.PartList, Store.Parts.Rows.Cast<DataRow>()
                .Where(p => !(bool)p["InActive"] && !mapped.Any(x => Store.Same(x["PartNum"], p["PartNum"].ToString()))));
            return result;
        }
    }

    public class SerialNumMaskingAdapter
    {
        /// <summary>
        /// Owner is ignored here too.
        /// </summary>
        public SerialNumMaskingAdapter(object owner)
        {
            SerialNumMaskingData = new SerialNumMaskingDataSet();
        }

        public SerialNumMaskingDataSet SerialNumMaskingData { get; }

        public DialogResult InvokeSearch(SearchOptions options)
        {
            return Search.Run(options, "Serial Number Mask Search", Store.Masks.Copy(), SerialNumMaskingData.SerialMask);
        }
    }

    /// <summary>The codes of a coded field, as the combos bound to that field list them.</summary>
    public static class FieldCodes
    {
        /// <returns>A table with the columns CodeID and CodeDesc; empty for a field without codes.</returns>
        public static DataTable Get(string tableName, string fieldName)
        {
            DataTable codes = new DataTable("Codes");
            codes.Columns.Add("CodeID", typeof(string));
            codes.Columns.Add("CodeDesc", typeof(string));
            foreach (DataRow row in Store.Codes.Rows.Cast<DataRow>().Where(r => Store.Same(r["TableName"], tableName) && Store.Same(r["FieldName"], fieldName)))
            {
                codes.Rows.Add(row["CodeID"], row["CodeDesc"]);
            }

            codes.AcceptChanges();
            return codes;
        }
    }
}
