// Stand-in for the application server's business-object datasets (Erp.BO): typed-style datasets
// with the tables and columns this screen reads; the schemas are shared with the in-process store.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Erp.BO
{
    /// <summary>Column lists ("Name" is a string, "Name:type" otherwise) and a builder for them.</summary>
    internal static class Schema
    {
        internal const string XPrt =
            "Company PartNum CustNum:int XPartNum XRevisionNum PartDescription SourceDBRecid BasePartNum BaseRevisionNum " +
            "ChangedBy ChangeDate:date ChangeTime:int SNMask SNMaskExample SNMaskSuffix SNMaskPrefix SNLastUsedSeq:int " +
            "SNOverride:bool GlobalCustXPrt:bool GlobalLock:bool WIApplication SysRevID:long SysRowID:guid EDIContainerType " +
            "ProductionPartNum ProductionPartNumIsValid:bool ServicePartNum ServicePartNumIsValid:bool SNPrefixExampleSuffix " +
            "SuffixLength:int PrefixLength:int BitFlag:int CustNumName CustNumBTName CustNumCustID PartSalesUM PartIUM " +
            "PartPartDescription PartSellingFactor:dec PartTrackLots:bool PartTrackDimension:bool PartPricePerCode " +
            "PartTrackSerialNum:bool SerialMaskDescription SerialMaskMaskType:int RowMod";
        internal const string XPrtKey = "Company CustNum PartNum XPartNum";
        internal const string Customer = "Company CustNum:int CustID Name CustPartOpts";
        internal const string Part =
            "Company PartNum PartDescription TypeCode InActive:bool TrackSerialNum:bool TrackLots:bool TrackDimension:bool " +
            "IUM SalesUM SellingFactor:dec PricePerCode SysRowID:guid";
        internal const string PartList = "Company PartNum PartDescription TypeCode InActive:bool";
        internal const string Mask = "Company SerialMaskId Description MaskType:int PrefixLength:int SuffixLength:int Active:bool MaskExample";
        internal const string Code = "TableName FieldName CodeID CodeDesc";

        private static readonly Dictionary<string, Tuple<Type, object>> Types = new Dictionary<string, Tuple<Type, object>>
        {
            { "string", Tuple.Create(typeof(string), (object)string.Empty) },
            { "int", Tuple.Create(typeof(int), (object)0) },
            { "long", Tuple.Create(typeof(long), (object)0L) },
            { "bool", Tuple.Create(typeof(bool), (object)false) },
            { "dec", Tuple.Create(typeof(decimal), (object)0m) },
            { "date", Tuple.Create(typeof(DateTime), (object)DBNull.Value) },
            { "guid", Tuple.Create(typeof(Guid), (object)Guid.Empty) },
        };

        /// <summary>Adds the columns of <paramref name="spec"/> with their defaults and sets the primary key.</summary>
        internal static T Define<T>(T table, string spec, string key) where T : DataTable
        {
            foreach (string item in spec.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = item.Split(':');
                Tuple<Type, object> type = Types[parts.Length > 1 ? parts[1] : "string"];
                table.Columns.Add(parts[0], type.Item1).DefaultValue = type.Item2;
            }

            if (key != null)
            {
                table.PrimaryKey = key.Split(' ').Select(name => table.Columns[name]).ToArray();
            }

            return table;
        }
    }

    /// <summary>Base of the typed-style tables: row indexer and row count.</summary>
    public class BOTable : DataTable
    {
        internal BOTable(string name, string spec, string key) : base(name)
        {
            Schema.Define(this, spec, key);
        }

        /// <summary>
        /// The indexer returns a plain DataRow that is read by column name, and this stub defines
        /// no typed row class. The application server's typed datasets return their own row type
        /// here (ds.Part[0] gives a PartRow with properties such as PartNum), so code written
        /// against this stub compiles against plain rows only.
        /// </summary>
        public DataRow this[int index]
        {
            get { return Rows[index]; }
        }

        public int Count
        {
            get { return Rows.Count; }
        }
    }

    public class CustXPrtDataTable : BOTable
    {
        public CustXPrtDataTable() : base("CustXPrt", Schema.XPrt, Schema.XPrtKey) { }
    }

    public class CustXPrtListDataTable : BOTable
    {
        public CustXPrtListDataTable() : base("CustXPrtList", Schema.XPrt, Schema.XPrtKey) { }
    }

    public class CustomerListDataTable : BOTable
    {
        public CustomerListDataTable() : base("CustomerList", Schema.Customer, "CustNum") { }
    }

    public class PartDataTable : BOTable
    {
        public PartDataTable() : base("Part", Schema.Part, "PartNum") { }
    }

    public class PartListDataTable : BOTable
    {
        public PartListDataTable() : base("PartList", Schema.PartList, "PartNum") { }
    }

    public class SerialMaskDataTable : BOTable
    {
        public SerialMaskDataTable() : base("SerialMask", Schema.Mask, "SerialMaskId") { }
    }

    public class CustomerPartXRefDataSet : DataSet
    {
        public CustomerPartXRefDataSet()
        {
            DataSetName = "CustomerPartXRefDataSet";
            Tables.Add(new CustXPrtDataTable());
        }

        public CustXPrtDataTable CustXPrt
        {
            get { return (CustXPrtDataTable)Tables["CustXPrt"]; }
        }
    }

    public class CustomerPartXRefListDataSet : DataSet
    {
        public CustomerPartXRefListDataSet()
        {
            DataSetName = "CustomerPartXRefListDataSet";
            Tables.Add(new CustXPrtListDataTable());
        }

        public CustXPrtListDataTable CustXPrtList
        {
            get { return (CustXPrtListDataTable)Tables["CustXPrtList"]; }
        }
    }

    public class CustomerListDataSet : DataSet
    {
        public CustomerListDataSet()
        {
            DataSetName = "CustomerListDataSet";
            Tables.Add(new CustomerListDataTable());
        }

        public CustomerListDataTable CustomerList
        {
            get { return (CustomerListDataTable)Tables["CustomerList"]; }
        }
    }

    public class PartDataSet : DataSet
    {
        public PartDataSet()
        {
            DataSetName = "PartDataSet";
            Tables.Add(new PartDataTable());
        }

        public PartDataTable Part
        {
            get { return (PartDataTable)Tables["Part"]; }
        }
    }

    public class PartListDataSet : DataSet
    {
        public PartListDataSet()
        {
            DataSetName = "PartListDataSet";
            Tables.Add(new PartListDataTable());
        }

        public PartListDataTable PartList
        {
            get { return (PartListDataTable)Tables["PartList"]; }
        }
    }

    public class SerialNumMaskingDataSet : DataSet
    {
        public SerialNumMaskingDataSet()
        {
            DataSetName = "SerialNumMaskingDataSet";
            Tables.Add(new SerialMaskDataTable());
        }

        public SerialMaskDataTable SerialMask
        {
            get { return (SerialMaskDataTable)Tables["SerialMask"]; }
        }
    }
}
