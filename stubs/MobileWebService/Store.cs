// Stand-in for the company server's database: the rows of its tables (named as in Core.BL.Tables_enum,
// columns named as the client's parsers read them) kept in a SQLite file, seeded from the user's seed file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SQLite;

namespace MobileWebServiceStandIn
{
    public class StoredRow
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed]
        public string Tbl { get; set; }

        [Indexed]
        public string RowKey { get; set; }

        public string Xml { get; set; }

        [Ignore]
        public XElement Row { get; set; }
    }

    public class Store
    {
        public const string Clients = "pribevio1_Clients", ClientsCustomers = "pribevio1_ClientsCustomers", Employees = "pribevio1_Employees",
            Items = "pribevio1_Items", ChipsOnItems = "pribevio1_ChipsOnItems", ItemsAttributes = "pribevio1_ItemsAttributes",
            ItemsFiles = "pribevio1_ItemsFiles", Files = "pribevio1_Files", Locations = "pribevio1_Locations", Categories = "pribevio1_Categories",
            Attributes = "pribevio1_Attributes", Operations = "pribevio1_Operations", OperationsTasks = "pribevio1_OperationsTasks",
            Tasks = "pribevio1_Tasks", OperationsOnItems = "pribevio1_OperationsOnItems", SchedulesDetails = "pribevio1_SchedulesDetails",
            OpResults = "pribevio1_OpResults", OpResultsDetails = "pribevio1_OpResultsDetails", OpResultsFiles = "pribevio1_OpResultsFiles";

        // the key column of each table whose rows are looked up or given ids; other tables only get rows added
        static readonly Dictionary<string, string> KeyColumns = new Dictionary<string, string>
        {
            { Clients, "ClientUID" }, { ClientsCustomers, "ClientsCustomersID" }, { Employees, "EmployeeID" }, { Items, "ItemUID" },
            { ChipsOnItems, "ChipsOnItemsID" }, { ItemsAttributes, "ItemsAttributesID" }, { ItemsFiles, "ItemsFilesID" }, { Files, "FileGUID" },
            { Locations, "LocationID" }, { Categories, "CategoryID" }, { Attributes, "AttributeID" }, { Operations, "OperationID" },
            { OperationsTasks, "OperationsTasksID" }, { Tasks, "TaskID" }, { OperationsOnItems, "OperationsOnItemsID" },
            { SchedulesDetails, "SchedulesDetailsID" }, { OpResults, "OpResultsGUID" }, { OpResultsDetails, "OpResultsDetailsID" },
            { OpResultsFiles, "OpResultsFilesID" }
        };

        // a row without OwnerClientUID/ClientUID belongs to the client of the first parent row it names
        static readonly string[][] Parents =
        {
            new[] { "ItemUID", Items }, new[] { "OpResultsGUID", OpResults }, new[] { "EmployeeID", Employees },
            new[] { "CategoryID", Categories }, new[] { "OperationID", Operations }, new[] { "TaskID", Tasks },
            new[] { "AttributeID", Attributes }, new[] { "FileGUID", ItemsFiles }, new[] { "FileGUID", OpResultsFiles }
        };

        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        readonly SQLiteConnection _db;
        readonly Dictionary<string, List<StoredRow>> _tables = new Dictionary<string, List<StoredRow>>();

        public Store(string file)
        {
            _db = new SQLiteConnection(file);
            _db.CreateTable<StoredRow>();
            foreach (var group in _db.Table<StoredRow>().ToList().GroupBy(r => r.Tbl))
            {
                _tables[group.Key] = group.OrderBy(r => r.Id).ToList();
                _tables[group.Key].ForEach(r => r.Row = XElement.Parse(r.Xml));
            }
        }

        public bool IsEmpty
        {
            get { return _tables.Count == 0; }
        }

        #region Rows

        public List<XElement> Rows(string table)
        {
            List<StoredRow> rows;
            return _tables.TryGetValue(table, out rows) ? rows.Select(r => r.Row).ToList() : new List<XElement>();
        }

        public XElement Find(string table, string column, string value)
        {
            return value == null ? null : Rows(table).FirstOrDefault(r => (string)r.Element(column) == value);
        }

        public XElement Find(string table, object key)
        {
            return Find(table, KeyColumns[table], Convert.ToString(key, CultureInfo.InvariantCulture));
        }

        /// <summary>Stores a row under its key (replacing the stored one) and stamps its ModifiedDate</summary>
        public XElement Save(string table, XElement row, bool stamp = true)
        {
            row = Clean(table, row);
            if (stamp || row.Element("ModifiedDate") == null)
            {
                row.SetElementValue("ModifiedDate", Now());
            }
            string column;
            string key = KeyColumns.TryGetValue(table, out column) ? (string)row.Element(column) : null;
            List<StoredRow> rows;
            if (!_tables.TryGetValue(table, out rows))
            {
                _tables[table] = rows = new List<StoredRow>();
            }
            StoredRow stored = key == null ? null : rows.FirstOrDefault(r => r.RowKey == key);
            if (stored == null)
            {
                stored = new StoredRow { Tbl = table, RowKey = key };
                rows.Add(stored);
            }
            stored.Row = row;
            stored.Xml = row.ToString(SaveOptions.DisableFormatting);
            _db.Insert(stored, stored.Id == 0 ? string.Empty : "OR REPLACE"); // a new row gets its own id
            return row;
        }

        /// <summary>The next server id of a table with an integer key</summary>
        public int NextId(string table)
        {
            return Rows(table).Select(r => Int(r, KeyColumns[table]) ?? 0).DefaultIfEmpty(0).Max() + 1;
        }

        // a row as the server keeps it: named after its table, no nil or client-only columns
        static XElement Clean(string table, XElement row)
        {
            var clean = new XElement(table);
            foreach (XElement column in row.Elements())
            {
                if ((string)column.Attribute(Xsi + "nil") == "true" || column.Name.LocalName.Contains("RequiresUpload")
                    || column.Name.LocalName == "SyncErrorCode")
                {
                    continue;
                }
                clean.Add(new XElement(column.Name.LocalName, column.Value));
            }
            return clean;
        }

        #endregion

        #region Ownership and time

        /// <summary>The client a row belongs to; null for rows every client sees (units, countries, global forms)</summary>
        public int? Owner(string table, XElement row)
        {
            foreach (string column in new[] { "OwnerClientUID", "ClientUID" })
            {
                if (row.Element(column) != null)
                {
                    return Int(row, column);
                }
            }
            foreach (string[] parent in Parents)
            {
                if (parent[1] != table && row.Element(parent[0]) != null)
                {
                    XElement parentRow = Find(parent[1], parent[0], (string)row.Element(parent[0]));
                    if (parentRow != null)
                    {
                        return Owner(parent[1], parentRow);
                    }
                }
            }
            return null;
        }

        /// <summary>The rows of a table that the given clients see, changed in (since, until]</summary>
        public IEnumerable<XElement> Select(string table, ICollection<int> owners, DateTime since, DateTime? until = null)
        {
            return Rows(table).Where(r =>
            {
                int? owner = Owner(table, r);
                return (owner == null || owners.Contains(owner.Value)) && Changed(r, since, until);
            });
        }

        public static bool Changed(XElement row, DateTime since, DateTime? until)
        {
            DateTime? modified = Date(row, "ModifiedDate");
            return modified == null || (modified > Utc(since) && (until == null || modified <= Utc(until.Value)));
        }

        public static string Now()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        // the server's times are UTC; times the client sends without a zone are taken as UTC
        static DateTime Utc(DateTime value)
        {
            return value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : DateTime.SpecifyKind(value, DateTimeKind.Utc);
        }

        public static DateTime? Date(XElement row, string column)
        {
            DateTime value;
            return DateTime.TryParse((string)row.Element(column), CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out value) ? value : (DateTime?)null;
        }

        public static int? Int(XElement row, string column)
        {
            int value;
            return int.TryParse((string)row.Element(column), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (int?)null;
        }

        #endregion

        #region Seed

        /// <summary>
        /// Loads a seed file: a JSON object whose names are server tables and whose values are lists of rows
        /// (column: value). An employee's "Password" is stored as its BCrypt hash (pwbcrypthash).
        /// </summary>
        public void Seed(string file)
        {
            JObject seed;
            using (var reader = new JsonTextReader(new StreamReader(file)) { DateParseHandling = DateParseHandling.None })
            {
                seed = JObject.Load(reader);
            }
            _db.RunInTransaction(() =>
            {
                foreach (JProperty table in seed.Properties())
                {
                    foreach (JObject row in table.Value.Children<JObject>())
                    {
                        var element = new XElement(table.Name);
                        foreach (JProperty column in row.Properties().Where(c => c.Value.Type != JTokenType.Null))
                        {
                            if (table.Name == Employees && column.Name == "Password")
                            {
                                element.Add(new XElement("pwbcrypthash", BCrypt.Net.BCrypt.HashPassword((string)column.Value)));
                            }
                            else
                            {
                                element.Add(new XElement(column.Name, column.Value.Type == JTokenType.Boolean
                                    ? ((bool)column.Value ? "true" : "false") : Convert.ToString(((JValue)column.Value).Value, CultureInfo.InvariantCulture)));
                            }
                        }
                        Save(table.Name, element, false);
                    }
                }
            });
        }

        #endregion
    }
}
