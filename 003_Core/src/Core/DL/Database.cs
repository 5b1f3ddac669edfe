/*
 * Keeps the handheld's local SQLite store on one sqlite-net connection. The constructor records
 * the file path and creates or upgrades a table for each entity type in Tables. After that,
 * callers save rows, clear tables, count rows and read config and sync history. Writes and id
 * allocation run under one static lock that every instance shares, so SaveRows can wrap many
 * SaveRow calls in a single transaction while other threads wait. Downloaded tables arrive as XML
 * and are mapped onto entity properties by reflection before they go through the same save path.
 * Plain reads and counts do not take the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using Core.BL;
using Core.DL.SQLite;

namespace Core.DL
{
    /// <summary>
    /// The local database: every table the handheld keeps, queried and updated through sqlite-net.
    /// Rows created on the device get negative ids until the web service assigns theirs.
    /// </summary>
    public partial class Database
    {
        #region Members

        /// <summary>
        /// Static, so every Database instance and thread shares this one lock. C# lock is
        /// re-entrant for the thread that holds it, so SaveRows can call SaveRow while it already
        /// holds the lock.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// Each entity type listed here gets a table when the constructor runs, in array order. A
        /// new entity class needs an entry here before its table exists on the device.
        /// </summary>
        private static readonly Type[] Tables = new Type[]
        {
            typeof(Core.BL.Attribute), typeof(AttributeDropDown), typeof(CategoriesAttributes), typeof(CategoriesAttributesClientsVisibility),
            typeof(Category), typeof(CategoryAttributePrefill), typeof(CategoryAttributePrefillDetail), typeof(CategoryClientDefault),
            typeof(CertIntervalUnits), typeof(Chip), typeof(ChipOnItemHistory), typeof(ChipsOnItem), typeof(Client), typeof(ClientModule),
            typeof(ClientsContact), typeof(ClientsCustomer), typeof(ClientSetting), typeof(ClientsForSync), typeof(ClientsKits),
            typeof(Comment), typeof(Config), typeof(Country), typeof(Employee), typeof(Core.BL.File), typeof(IntervalUnits), typeof(Item),
            typeof(ItemAttribute), typeof(ItemAttributeHistory), typeof(ItemFile), typeof(ItemHistory), typeof(Kit), typeof(Location),
            typeof(Model), typeof(Core.BL.Module), typeof(MPFAssociations), typeof(Operation), typeof(OperationOnItems), typeof(OperationTask),
            typeof(OpResult), typeof(OpResultDetail), typeof(OpResultDetailHistory), typeof(OpResultFile), typeof(OpResultHistory),
            typeof(PrefillsFiles), typeof(ProvinceState), typeof(ReOrderEmail), typeof(SchedulesDetails), typeof(SyncResultHistory),
            typeof(TaskEntity), typeof(TaskDropDown), typeof(UnitConversion), typeof(Units), typeof(UserCategoryPermission)
        };

        /// <summary>
        /// The sqlite-net connection that every query in this class runs on; set once by the
        /// constructor.
        /// </summary>
        public Connection database { get; private set; }

        /// <summary>
        /// Static backing field: it stays null until the first Database is constructed, and then
        /// holds the path of the most recently constructed one.
        /// </summary>
        private static string filePath;

        /// <summary>
        /// Full path of the database file last opened; before one is opened, the app's database path.
        /// </summary>
        public static string DatabaseFilePath
        {
            // Before any Database exists, this falls back to the app-wide configured path, so
            // callers get a path even before the file has been opened.
            get { return filePath ?? IC_SharedFunctions.DatabaseFilePathFull; }
            private set { filePath = value; }
        }

        #endregion

        #region Database

        /// <summary>
        /// Opens the database on the connection and creates (or upgrades) every table.
        /// </summary>
        public Database(Connection connection)
        {
            // The connection is kept, not copied, so whoever created it still shares it with this
            // object.
            database = connection;
            // Overwrites the static path, so constructing a second Database on another file
            // changes DatabaseFilePath for all callers.
            DatabaseFilePath = connection.DatabasePath;

            // Taken so table creation cannot interleave with writes from another Database instance
            // on another thread.
            lock (locker)
            {
                foreach (Type table in Tables)
                {
                    // sqlite-net's CreateTable creates the table when it is missing and adds
                    // columns for properties newly added to the class; columns that no longer
                    // exist on the class are left in place.
                    database.CreateTable(table);
                }
            }
        }

        /// <summary>
        /// True when the Employee table has every column of the current Employee class.
        /// </summary>
        public bool VerifyNewEmployeeSchema()
        {
            // Reads the columns that the Employee table really has on disk, which may predate the
            // current Employee class.
            List<string> columns = database.GetTableInfo("Employee").Select(c => c.Name).ToList();

            // Passes only if every mapped column name is found among the on-disk names, using an
            // exact, case-sensitive string match; extra on-disk columns are ignored. Example: the
            // class maps {ID, Name, Pin} and the table has {ID, Name} gives false.
            return database.GetMapping<Employee>().Columns.All(c => columns.Contains(c.Name));
        }

        #endregion

        #region Generic rows

        /// <summary>
        /// Inserts or replaces the row; returns the number of rows written.
        /// </summary>
        public int SaveRow<T>(T row)
        {
            // The whole decide-and-write step runs under the shared lock, so the primary-key check
            // and the write happen together.
            lock (locker)
            {
                // The mapping is sqlite-net's description of T (primary key, columns), built from
                // the class attributes.
                TableMapping map = database.GetMapping<T>();

                // An auto-increment key still at 0 marks a row that has never been stored.
                // Example: Id 0 takes the Insert path; Id -4 (a device-made id) or 17 takes
                // InsertOrReplace. Convert.ToInt32 assumes the key converts to an int.
                if (map.PK != null && map.PK.IsAutoInc && Convert.ToInt32(map.PK.GetValue(row)) == 0)
                {
                    // Plain insert lets SQLite assign the next key; sqlite-net writes the assigned
                    // value back into the row's key property.
                    return database.Insert(row);
                }

                // Replaces any existing row with the same primary key as a whole, so every column
                // is rewritten from this object.
                return database.InsertOrReplace(row);
            }
        }

        /// <summary>
        /// Saves all rows in one transaction and returns the sum of SaveRow's per-row counts.
        /// </summary>
        public int SaveRows<T>(IEnumerable<T> rows)
        {
            // Captured by the lambda below; it is read only after the transaction has finished.
            int count = 0;

            lock (locker)
            {
                // sqlite-net commits at the end of the lambda. If any row throws, the transaction
                // is rolled back and the exception is rethrown, so no partial batch stays and no
                // count is returned.
                database.RunInTransaction(() =>
                {
                    foreach (T row in rows)
                    {
                        // SaveRow takes the lock again; the re-entrant lock lets this thread
                        // through.
                        count += SaveRow(row);
                    }
                });
            }

            return count;
        }

        /// <summary>
        /// Same write as SaveRow, with the written-row count discarded.
        /// </summary>
        public void SaveRecord<T>(T row)
        {
            SaveRow(row);
        }

        public void ClearTable<T>()
        {
            // Deletes every row of T's table under the lock; the table itself and its columns
            // remain.
            lock (locker)
            {
                database.DeleteAll<T>();
            }
        }

        /// <summary>
        /// Counts rows of a table named at run time. The name goes into the SQL text verbatim, so
        /// it must be the exact table name; this read does not take the lock.
        /// </summary>
        public int CountTable(string tableName)
        {
            return database.ExecuteScalar<int>("SELECT COUNT(*) FROM " + tableName);
        }

        /// <summary>
        /// Writes the rows in one transaction; returns the number of rows written.
        /// </summary>
        public int ExecuteCompoundInsert<T>(IEnumerable<T> rows)
        {
            // The typed overload just forwards to SaveRows: same transaction, same
            // insert-or-replace rules.
            return SaveRows(rows);
        }

        /// <summary>
        /// Writes the rows of a downloaded table: each element named tableName is one row,
        /// its child elements the columns (named as the entity's XmlElement names).
        /// </summary>
        public int ExecuteCompoundInsert<T>(string xml, string tableName)
        {
            // Builds the column list once per call: writable properties without XmlIgnore. Each is
            // read from the child element named by its XmlElement ElementName, or by the property
            // name when that attribute is absent or its name is empty.
            var columns = typeof(T).GetProperties()
                .Where(p => p.CanWrite && p.GetCustomAttribute<XmlIgnoreAttribute>() == null)
                .Select(p => new { Property = p, Element = p.GetCustomAttribute<XmlElementAttribute>() })
                .Select(c => new { c.Property, Name = c.Element != null && !string.IsNullOrEmpty(c.Element.ElementName) ? c.Element.ElementName : c.Property.Name })
                .ToList();

            List<T> rows = new List<T>();

            // Descendants matches elements with this local name at any depth (no namespace), so
            // each matching element becomes one row even if nested.
            foreach (XElement element in XDocument.Parse(xml).Descendants(tableName))
            {
                // Needs T to have a public parameterless constructor.
                T row = Activator.CreateInstance<T>();

                // Every listed property is assigned, even when its child element is missing, so
                // defaults set in T's constructor are overwritten by whatever
                // GetValueFromXmlElement returns.
                foreach (var column in columns)
                {
                    column.Property.SetValue(row, GetValueFromXmlElement(element, column.Name, column.Property.PropertyType));
                }

                rows.Add(row);
            }

            // All parsed rows are saved in a single transaction; the return value is the count
            // from SaveRows.
            return SaveRows(rows);
        }

        /// <summary>
        /// Converts one child element to the property's type. Only string, int, bool, DateTime and
        /// float (and their nullable forms) are read; any other type comes back as null, or as its
        /// default value when it is a non-nullable value type.
        /// </summary>
        private static object GetValueFromXmlElement(XElement element, string name, Type type)
        {
            // Unwraps Nullable<T> so that, for example, int? is read with the int helper.
            Type baseType = Nullable.GetUnderlyingType(type) ?? type;
            object value = null;

            // The IC_Tools helpers do the element lookup and parsing for each supported type.
            if (baseType == typeof(string))
                value = IC_Tools.GetStringFromXmlElement(element, name);
            else if (baseType == typeof(int))
                value = IC_Tools.GetIntFromXmlElement(element, name);
            else if (baseType == typeof(bool))
                value = IC_Tools.GetBoolFromXmlElement(element, name);
            else if (baseType == typeof(DateTime))
                value = IC_Tools.GetDateTimeFromXmlElement(element, name);
            else if (baseType == typeof(float))
                value = IC_Tools.GetFloatFromXmlElement(element, name);

            // A null cannot be stored in a non-nullable value-type property. Example: an int
            // property whose helper returned null, or a decimal property (no helper), becomes 0
            // instead.
            if (value == null && type.IsValueType && Nullable.GetUnderlyingType(type) == null)
            {
                // Creates the zero value of the type: 0, false, or DateTime.MinValue for DateTime.
                value = Activator.CreateInstance(type);
            }

            // Null is kept for strings, reference types and nullable value types.
            return value;
        }

        /// <summary>
        /// A new id for a row created on the device: one below the lowest negative id in the table.
        /// </summary>
        public int GetNewNegativeID(string tableName, string columnName)
        {
            // Runs the read under the write lock, so the value it sees is not halfway through a
            // SaveRows batch.
            lock (locker)
            {
                // MIN over the whole column, with 0 when the table is empty. Table and column
                // names are formatted straight into the SQL.
                int lowest = database.ExecuteScalar<int>(string.Format("SELECT IFNULL(MIN({1}), 0) FROM {0}", tableName, columnName));

                // Examples: ids {5, -2, -7} give MIN -7, so -8 is returned; ids {3, 9} give MIN 3,
                // so -1; an empty table gives 0, so -1. Nothing reserves the id, so save that row
                // before asking for the next one.
                return lowest < 0 ? lowest - 1 : -1;
            }
        }

        /// <summary>
        /// Runs a non-query statement under the lock; args bind to ? placeholders in order; returns
        /// sqlite-net's affected-row count.
        /// </summary>
        private int Execute(string sql, params object[] args)
        {
            lock (locker)
            {
                return database.Execute(sql, args);
            }
        }

        /// <summary>
        /// Formats ids for a SQL IN clause. Example: {4, 9, 12} gives "(4,9,12)"; an empty sequence
        /// gives "()".
        /// </summary>
        private static string InList(IEnumerable<int> ids)
        {
            return "(" + string.Join(",", ids) + ")";
        }

        #endregion

        #region Counts

        /// <summary>
        /// Each count property runs SELECT COUNT(*) on its table through sqlite-net each time it is
        /// read, without the lock, so the value can already be stale while a batch is being saved.
        /// </summary>
        public int AttributeCount { get { return database.Table<Core.BL.Attribute>().Count(); } }
        public int AttributeDropDownCount { get { return database.Table<AttributeDropDown>().Count(); } }
        public int CategoriesAttributesCount { get { return database.Table<CategoriesAttributes>().Count(); } }
        public int CategoryAttributePrefillCount { get { return database.Table<CategoryAttributePrefill>().Count(); } }
        public int CategoryAttributePrefillDetailCount { get { return database.Table<CategoryAttributePrefillDetail>().Count(); } }
        public int CategoryClientDefaultCount { get { return database.Table<CategoryClientDefault>().Count(); } }
        public int CategoryCount { get { return database.Table<Category>().Count(); } }
        public int ChipsOnItemCount { get { return database.Table<ChipsOnItem>().Count(); } }
        public int ClientCount { get { return database.Table<Client>().Count(); } }
        public int ClientModuleCount { get { return database.Table<ClientModule>().Count(); } }
        public int ClientsCustomerCount { get { return database.Table<ClientsCustomer>().Count(); } }
        public int ClientSettingCount { get { return database.Table<ClientSetting>().Count(); } }
        public int CommentCount { get { return database.Table<Comment>().Count(); } }
        public int CountryCount { get { return database.Table<Country>().Count(); } }
        public int EmployeeCount { get { return database.Table<Employee>().Count(); } }
        public int FileCount { get { return database.Table<Core.BL.File>().Count(); } }
        public int ItemAttributeCount { get { return database.Table<ItemAttribute>().Count(); } }
        /// <summary>
        /// Counts items on the device, including rows with negative ids created locally.
        /// </summary>
        public int ItemCount { get { return database.Table<Item>().Count(); } }
        public int ItemFileCount { get { return database.Table<ItemFile>().Count(); } }
        public int KitCount { get { return database.Table<Kit>().Count(); } }
        public int LocationCount { get { return database.Table<Location>().Count(); } }
        public int OperationCount { get { return database.Table<Operation>().Count(); } }
        public int OperationOnItemsCount { get { return database.Table<OperationOnItems>().Count(); } }
        public int OperationTaskCount { get { return database.Table<OperationTask>().Count(); } }
        public int OpResultCount { get { return database.Table<OpResult>().Count(); } }
        public int OpResultDetailCount { get { return database.Table<OpResultDetail>().Count(); } }
        public int OpResultFileCount { get { return database.Table<OpResultFile>().Count(); } }
        public int ProvinceStateCount { get { return database.Table<ProvinceState>().Count(); } }
        public int SchedulesDetailsCount { get { return database.Table<SchedulesDetails>().Count(); } }
        public int TaskCount { get { return database.Table<TaskEntity>().Count(); } }
        public int TaskDropDownCount { get { return database.Table<TaskDropDown>().Count(); } }
        public int UnitConversionCount { get { return database.Table<UnitConversion>().Count(); } }
        public int UnitsCount { get { return database.Table<Units>().Count(); } }
        /// <summary>
        /// Same live count, for the user-category permission table.
        /// </summary>
        public int UserCategoryPermissionCount { get { return database.Table<UserCategoryPermission>().Count(); } }

        #endregion

        #region Config and sync history

        public Config GetConfigurationData()
        {
            // The Config row with the lowest ID, or null when the table is empty.
            return database.Table<Config>().OrderBy(c => c.ID).FirstOrDefault();
        }

        public List<SyncResultHistory> GetSyncResultHistories()
        {
            // Every sync history row, newest SyncDate first.
            return database.Table<SyncResultHistory>().OrderByDescending(s => s.SyncDate).ToList();
        }

        public SyncResultHistory GetSyncResultHistoryByDate(DateTime syncDate)
        {
            // Needs an exact DateTime match with the stored value; returns the first match, or
            // null.
            return database.Table<SyncResultHistory>().Where(s => s.SyncDate == syncDate).FirstOrDefault();
        }

        #endregion
    }
}
