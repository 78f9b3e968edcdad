// Stand-in for the application server's database: customers, parts, serial number masks, customer
// part cross references and field codes, loaded once per process from SeedData.xml (beside this
// assembly) and kept in memory, shared by every screen of the process.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Erp.BO;

namespace Erp.Server
{
    /// <summary>
    /// Keeps the seed rows in one in-memory DataSet that is built lazily under a lock, shared by
    /// every caller, and replaced only by Reset. The lookups scan a table row by row and compare
    /// text trimmed and case-insensitively, so they return the first match or null. Candidates,
    /// Mappings and the Apply methods use these lookups to copy customer, part and mask columns
    /// into cross reference rows, and Set writes a column only when its value differs. Load reads
    /// each child element of the XML root as a row and each child of that element as a column, and
    /// a name that matches no table or column throws. It parses Guid columns, converts other
    /// columns with the invariant culture, fills an empty SysRowID with a new Guid and a null
    /// ChangeDate with today's date, then accepts all changes.
    /// </summary>
    public static class Store
    {
        internal const string InternalPart = "Internal part";
        internal const string CustomerPart = "Customer part";

        private static readonly object Gate = new object();
        private static DataSet data;

        // Part columns of a cross reference row and the Part columns they come from.
        private static readonly string[] PartColumns =
        {
            "PartPartDescription:PartDescription", "PartIUM:IUM", "PartSalesUM:SalesUM", "PartSellingFactor:SellingFactor",
            "PartTrackLots:TrackLots", "PartTrackDimension:TrackDimension", "PartPricePerCode:PricePerCode",
            "PartTrackSerialNum:TrackSerialNum",
        };

        private static readonly string[] MaskColumns =
        {
            "SerialMaskDescription:Description", "SerialMaskMaskType:MaskType", "PrefixLength:PrefixLength",
            "SuffixLength:SuffixLength", "SNMaskExample:MaskExample",
        };

        /// <summary>Reloads the seed data, dropping every change made since the process started.</summary>
        public static void Reset()
        {
            lock (Gate)
            {
                data = Load();
            }
        }

        internal static DataTable Customers { get { return Data.Tables["Customer"]; } }
        internal static DataTable Parts { get { return Data.Tables["Part"]; } }
        internal static DataTable Masks { get { return Data.Tables["SerialMask"]; } }
        internal static DataTable XRefs { get { return Data.Tables["CustXPrt"]; } }
        internal static DataTable Codes { get { return Data.Tables["Code"]; } }

        private static DataSet Data
        {
            get
            {
                lock (Gate)
                {
                    return data ?? (data = Load());
                }
            }
        }

        internal static bool Same(object value, string text)
        {
            return string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), (text ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        internal static DataRow Customer(int custNum)
        {
            return Customers.Rows.Cast<DataRow>().FirstOrDefault(r => (int)r["CustNum"] == custNum);
        }

        internal static DataRow CustomerById(string custID)
        {
            return Customers.Rows.Cast<DataRow>().FirstOrDefault(r => Same(r["CustID"], custID));
        }

        internal static DataRow Part(string partNum)
        {
            return Parts.Rows.Cast<DataRow>().FirstOrDefault(r => Same(r["PartNum"], partNum));
        }

        internal static DataRow Mask(string maskId)
        {
            return Masks.Rows.Cast<DataRow>().FirstOrDefault(r => Same(r["SerialMaskId"], maskId));
        }

        internal static IEnumerable<DataRow> XRefsOf(int custNum)
        {
            return XRefs.Rows.Cast<DataRow>().Where(r => (int)r["CustNum"] == custNum).ToList();
        }

        internal static DataRow XRef(Guid sysRowId)
        {
            return XRefs.Rows.Cast<DataRow>().FirstOrDefault(r => (Guid)r["SysRowID"] == sysRowId);
        }

        /// <summary>The part with that SysRowID, or the part of the cross reference with that SysRowID.</summary>
        internal static DataRow PartByRowId(Guid sysRowId)
        {
            DataRow part = Parts.Rows.Cast<DataRow>().FirstOrDefault(r => (Guid)r["SysRowID"] == sysRowId);
            DataRow xref = part == null ? XRef(sysRowId) : null;
            return xref != null ? Part(xref["PartNum"].ToString()) : part;
        }

        /// <summary>
        /// The parts a typed number fits for a customer: an internal part with that number, and the parts
        /// mapped to that customer part number; one entry per part, internal match first.
        /// </summary>
        internal static List<Tuple<DataRow, string>> Candidates(int custNum, string typed)
        {
            List<Tuple<DataRow, string>> found = new List<Tuple<DataRow, string>>();
            if (string.IsNullOrWhiteSpace(typed))
            {
                return found;
            }

            DataRow own = Part(typed);
            if (own != null)
            {
                found.Add(Tuple.Create(own, InternalPart));
            }

            foreach (DataRow xref in XRefsOf(custNum).Where(r => Same(r["XPartNum"], typed)))
            {
                DataRow part = Part(xref["PartNum"].ToString());
                if (part != null && !found.Any(f => f.Item1 == part))
                {
                    found.Add(Tuple.Create(part, CustomerPart));
                }
            }

            return found;
        }

        /// <summary>A detached table of cross reference rows with their customer, part and mask columns filled.</summary>
        internal static DataTable Mappings(IEnumerable<DataRow> stored)
        {
            DataTable table = Schema.Define(new DataTable("CustXPrt"), Schema.XPrt, Schema.XPrtKey);
            foreach (DataRow source in stored)
            {
                DataRow row = table.NewRow();
                row.ItemArray = source.ItemArray;
                row["RowMod"] = string.Empty;
                ApplyCustomer(row, Customer((int)row["CustNum"]));
                ApplyPart(row, Part(row["PartNum"].ToString()));
                ApplyMask(row, Mask(row["SNMask"].ToString()));
                table.Rows.Add(row);
            }

            table.AcceptChanges();
            return table;
        }

        /// <summary>Copies the columns both tables have from each row into a new row of the target.</summary>
        internal static void CopyInto(DataTable target, IEnumerable<DataRow> rows)
        {
            foreach (DataRow source in rows)
            {
                DataRow row = target.NewRow();
                foreach (DataColumn column in target.Columns)
                {
                    if (source.Table.Columns.Contains(column.ColumnName))
                    {
                        row[column] = source[column.ColumnName];
                    }
                }

                target.Rows.Add(row);
            }

            target.AcceptChanges();
        }

        /// <summary>Sets a column only when its value differs, so a screen's column events see real changes only.</summary>
        internal static void Set(DataRow row, string column, object value)
        {
            if (!Equals(row[column], value))
            {
                row[column] = value;
            }
        }

        internal static void ApplyCustomer(DataRow row, DataRow customer)
        {
            Set(row, "CustNumCustID", customer == null ? string.Empty : customer["CustID"]);
            Set(row, "CustNumName", customer == null ? string.Empty : customer["Name"]);
            Set(row, "CustNumBTName", customer == null ? string.Empty : customer["Name"]);
        }

        internal static void ApplyPart(DataRow row, DataRow part)
        {
            Apply(row, part, PartColumns);
        }

        /// <summary>Fills the mask columns (cleared for no mask), drops a prefix or suffix the mask can't hold, and the example.</summary>
        internal static void ApplyMask(DataRow row, DataRow mask)
        {
            Apply(row, mask, MaskColumns);
            if (row["SNMaskPrefix"].ToString().Length > (int)row["PrefixLength"])
            {
                Set(row, "SNMaskPrefix", string.Empty);
            }

            if (row["SNMaskSuffix"].ToString().Length > (int)row["SuffixLength"])
            {
                Set(row, "SNMaskSuffix", string.Empty);
            }

            Set(row, "SNPrefixExampleSuffix", Example(row["SNMaskPrefix"].ToString(), row["SNMaskExample"].ToString(), row["SNMaskSuffix"].ToString()));
        }

        internal static string Example(string prefix, string example, string suffix)
        {
            return example.Length == 0 ? string.Empty : prefix + example + suffix;
        }

        private static void Apply(DataRow row, DataRow source, string[] columns)
        {
            foreach (string pair in columns)
            {
                string[] names = pair.Split(':');
                Set(row, names[0], source == null ? row.Table.Columns[names[0]].DefaultValue : source[names[1]]);
            }
        }

        private static DataSet Load()
        {
            DataSet set = new DataSet("SeedData");
            set.Tables.Add(Schema.Define(new DataTable("Customer"), Schema.Customer, "CustNum"));
            set.Tables.Add(Schema.Define(new DataTable("Part"), Schema.Part, "PartNum"));
            set.Tables.Add(Schema.Define(new DataTable("SerialMask"), Schema.Mask, "SerialMaskId"));
            set.Tables.Add(Schema.Define(new DataTable("CustXPrt"), Schema.XPrt, Schema.XPrtKey));
            set.Tables.Add(Schema.Define(new DataTable("Code"), Schema.Code, null));

            // Beside this assembly; where a test runner shadow-copies it, beside the original.
            string[] folders = { Path.GetDirectoryName(typeof(Store).Assembly.Location), Path.GetDirectoryName(new Uri(typeof(Store).Assembly.CodeBase).LocalPath), AppDomain.CurrentDomain.BaseDirectory };
            string path = folders.Select(f => Path.Combine(f, "SeedData.xml")).FirstOrDefault(File.Exists) ?? Path.Combine(folders[0], "SeedData.xml");
            XmlDocument document = new XmlDocument();
            document.Load(path);
            foreach (XmlElement element in document.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                DataTable table = set.Tables[element.Name];
                if (table == null)
                {
                    throw new InvalidDataException(path + ": unknown table " + element.Name);
                }

                DataRow row = table.NewRow();
                foreach (XmlElement field in element.ChildNodes.OfType<XmlElement>())
                {
                    DataColumn column = table.Columns[field.Name];
                    if (column == null)
                    {
                        throw new InvalidDataException(path + ": unknown column " + element.Name + "." + field.Name);
                    }

                    row[column] = column.DataType == typeof(Guid) ? (object)Guid.Parse(field.InnerText)
                        : Convert.ChangeType(field.InnerText, column.DataType, CultureInfo.InvariantCulture);
                }

                table.Rows.Add(row);
            }

            foreach (DataRow row in set.Tables["Part"].Rows.Cast<DataRow>().Concat(set.Tables["CustXPrt"].Rows.Cast<DataRow>()))
            {
                if ((Guid)row["SysRowID"] == Guid.Empty)
                {
                    row["SysRowID"] = Guid.NewGuid();
                }
            }

            foreach (DataRow row in set.Tables["CustXPrt"].Rows)
            {
                if (row.IsNull("ChangeDate"))
                {
                    row["ChangeDate"] = DateTime.Today;
                }
            }

            set.AcceptChanges();
            return set;
        }
    }
}
