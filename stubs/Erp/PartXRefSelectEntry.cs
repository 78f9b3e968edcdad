// Stand-in for the part cross reference selection program (Erp.UI.PartXRefSelectEntry): a modal
// list of the parts a typed number fits for a customer, from the in-process store.
using System;
using System.Collections;
using System.Data;
using Erp.Server;
using Ice.Lib.Searches;

namespace Erp.UI
{
    public static class PartXRefSelectEntry
    {
        /// <param name="valueIn">"PartNum" (the typed number), "CustNum", "Handheld".</param>
        /// <returns>"PartNum", "RowGUID" (the part's SysRowID) and "PartType" of the chosen part; null when cancelled.</returns>
        public static Hashtable Run(Hashtable valueIn)
        {
            string typed = Convert.ToString(valueIn["PartNum"]);
            int custNum = Convert.ToInt32(valueIn["CustNum"] ?? 0);
            DataTable parts = new DataTable("PartXRefSelect");
            parts.Columns.Add("PartNum", typeof(string));
            parts.Columns.Add("PartDescription", typeof(string));
            parts.Columns.Add("PartType", typeof(string));
            parts.Columns.Add("RowGUID", typeof(string));
            foreach (Tuple<DataRow, string> candidate in Store.Candidates(custNum, typed))
            {
                parts.Rows.Add(candidate.Item1["PartNum"], candidate.Item1["PartDescription"], candidate.Item2, candidate.Item1["SysRowID"].ToString());
            }

            int[] chosen = SearchDialog.Choose("Select the part for " + typed, parts, false);
            if (chosen == null || chosen.Length == 0)
            {
                return null;
            }

            DataRow row = parts.Rows[chosen[0]];
            return new Hashtable { { "PartNum", row["PartNum"] }, { "RowGUID", row["RowGUID"] }, { "PartType", row["PartType"] } };
        }
    }
}
