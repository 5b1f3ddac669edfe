/*
 * Part of Database that reads and updates the reference tables kept on the device: clients and
 * their customers, contacts, comments, modules, settings, employees, locations, kits, categories
 * with their attributes and prefills, and attributes. Most members are single lookups through the
 * shared database connection. The rest serve sync: choosing which customers to sync, carrying that
 * choice across a download through the ClientsForSync table, moving a location onto the id the
 * server issued, and listing ids that item rows refer to but no local row holds. Writes that must
 * not interleave with others take locker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;

namespace Core.DL
{
    public partial class Database
    {
        #region Clients and customers

        /// <summary>
        /// The client; deleted clients too when includeInactive is set.
        /// </summary>
        public Client GetClientByClientUID(int ClientUID, bool includeInactive)
        {
            Client client = database.Find<Client>(ClientUID);
            // Only status A counts as active: a found client with any other status is returned
            // only when includeInactive is set, and a missing client gives null either way.
            return (client != null && !includeInactive && client.Status != "A") ? null : client;
        }

        public Client GetClientByName(string Name)
        {
            // NOCASE folds only ASCII letters; with several matches the first row returned wins.
            return database.Query<Client>("SELECT * FROM Client WHERE Name = ? COLLATE NOCASE", Name).FirstOrDefault();
        }

        public List<Client> GetClients()
        {
            return database.Table<Client>().ToList();
        }

        public ClientsCustomer GetClientsCustomerByClientsCustomerID(int ClientsCustomersID)
        {
            return database.Find<ClientsCustomer>(ClientsCustomersID);
        }

        public List<ClientsCustomer> GetClientsCustomerByCustomerID(int CustomersClientUID)
        {
            return database.Table<ClientsCustomer>().Where(c => c.CustomersClientUID == CustomersClientUID).ToList();
        }

        public List<ClientsCustomer> GetClientsCustomers()
        {
            return database.Table<ClientsCustomer>().ToList();
        }

        public List<ClientsCustomer> GetClientsCustomersByClientUID(int ClientUID)
        {
            return database.Table<ClientsCustomer>().Where(c => c.ClientUID == ClientUID).ToList();
        }

        /// <summary>
        /// The active customers whose data the user chose to sync.
        /// </summary>
        public List<ClientsCustomer> GetClientsCustomersForSync()
        {
            // A customer needs both the sync flag and status A; one that is selected but inactive
            // is left out.
            return database.Table<ClientsCustomer>().Where(c => c.SelectedForDataSync == true && c.Status == "A").ToList();
        }

        public List<int> GetClientsCustomersIDsForSync()
        {
            // Distinct because several rows can name the same customer client, for example one
            // customer linked to two clients, which gives a single id.
            return GetClientsCustomersForSync().Select(c => c.CustomersClientUID).Distinct().ToList();
        }

        /// <summary>
        /// Selects for sync every customer received since the date.
        /// </summary>
        public void SetAllClientsCustomersAsSelectedForDataSync(DateTime modifiedSince)
        {
            // Sets the flag only: rows older than the date keep their current value. The bound is
            // inclusive, so a row modified exactly at modifiedSince is selected, and Status is not
            // checked.
            Execute("UPDATE ClientsCustomer SET SelectedForDataSync = 1 WHERE ModifiedDate >= ?", modifiedSince);
        }

        /// <summary>
        /// Records the customers selected for sync while the client data downloads.
        /// </summary>
        public void fillClientsForSync()
        {
            lock (locker)
            {
                // Emptied first so customers deselected since the last run do not linger in the
                // table.
                database.DeleteAll<ClientsForSync>();
                // DISTINCT together with INSERT OR REPLACE keeps one row per customer client even
                // when several ClientsCustomer rows share it. Call this before the download
                // replaces ClientsCustomer, because deleteClientsForSync restores the selection
                // from what is recorded here.
                database.Execute("INSERT OR REPLACE INTO ClientsForSync (ClientUID) SELECT DISTINCT CustomersClientUID FROM ClientsCustomer WHERE SelectedForDataSync = 1 AND Status = 'A'");
            }
        }

        public void deleteClientsForSync()
        {
            // the downloaded rows come without the device's selection: put it back before the copy goes
            Execute("UPDATE ClientsCustomer SET SelectedForDataSync = 1 WHERE CustomersClientUID IN (SELECT ClientUID FROM ClientsForSync)");
            // The restore only sets the flag and never clears it, so customers not recorded keep
            // whatever value the download brought; the table is emptied afterwards so a later
            // restore cannot reuse it.
            ClearTable<ClientsForSync>();
        }

        public List<ClientsContact> GetClientsContacts()
        {
            return database.Table<ClientsContact>().ToList();
        }

        public ClientsContact GetClientsContactByClientsContactID(int ClientsContactID)
        {
            return database.Find<ClientsContact>(ClientsContactID);
        }

        /// <summary>
        /// The contacts of the logged in client.
        /// </summary>
        public List<ClientsContact> GetClientsContactsByClientUID()
        {
            // When LastLoggedClientUID is null, GetIntValue turns it into -1, so only contacts
            // with ClientUID -1 would match.
            int clientUID = GetConfigurationData().LastLoggedClientUID.GetIntValue();
            return database.Table<ClientsContact>().Where(c => c.ClientUID == clientUID).ToList();
        }

        public List<Comment> GetCommentsByClientUID(int ClientUID)
        {
            return database.Table<Comment>().Where(c => c.ClientUID == ClientUID).ToList();
        }

        public Comment GetCommentByCommentID(int CommentID)
        {
            return database.Find<Comment>(CommentID);
        }

        #endregion

        #region Modules and settings

        public bool HasModule(int ClientUID, string ModuleID)
        {
            // Any status except D counts, so a module row with a status other than A still makes
            // this true.
            return database.Table<ClientModule>().Where(m => m.ClientUID == ClientUID && m.ModuleID == ModuleID && m.Status != "D").Count() > 0;
        }

        public ClientModule GetClientModuleByModuleID(string ModuleID)
        {
            // Not limited to one client: when the module is assigned to several clients, whichever
            // row comes first is returned.
            return database.Table<ClientModule>().Where(m => m.ModuleID == ModuleID && m.Status != "D").FirstOrDefault();
        }

        /// <summary>
        /// The module of the logged in client.
        /// </summary>
        public ClientModule GetClientModuleByModuleAndClientID(string ModuleID)
        {
            int clientUID = GetConfigurationData().LastLoggedClientUID.GetIntValue();
            // Same -1 fallback as the contacts lookup when no client is recorded as logged in.
            return database.Table<ClientModule>().Where(m => m.ModuleID == ModuleID && m.ClientUID == clientUID && m.Status != "D").FirstOrDefault();
        }

        public List<ClientModule> GetClientModules()
        {
            return database.Table<ClientModule>().ToList();
        }

        public Module GetModuleByModuleID(string ModuleID)
        {
            return database.Find<Module>(ModuleID);
        }

        public List<Module> GetModules()
        {
            return database.Table<Module>().ToList();
        }

        public ClientSetting GetClientSetting(int ClientsSettingsID)
        {
            return database.Find<ClientSetting>(ClientsSettingsID);
        }

        public List<ClientSetting> GetClientSettings()
        {
            return database.Table<ClientSetting>().ToList();
        }

        #endregion

        #region Employees

        public Employee GetEmployeeByEmployeeID(int EmployeeID)
        {
            return database.Find<Employee>(EmployeeID);
        }

        public Employee GetEmployeeByName(string Name)
        {
            return database.Query<Employee>("SELECT * FROM Employee WHERE Name = ? COLLATE NOCASE", Name).FirstOrDefault();
        }

        public Employee AuthenticateEmployeeByChipId(string ChipID)
        {
            // Matches the chip id regardless of case by upper-casing both sides, and finds only
            // active employees; ChipID must not be null.
            return database.Query<Employee>("SELECT * FROM Employee WHERE upper(ChipID) = ? AND Status = 'A'", ChipID.ToUpper()).FirstOrDefault();
        }

        public List<Employee> GetEmployees()
        {
            return database.Table<Employee>().ToList();
        }

        /// <summary>
        /// The employee's default search location and whether its sub-locations are included.
        /// </summary>
        public Tuple<int, bool> GetEmployeeDefaultLocation(int EmployeeID)
        {
            Employee employee = GetEmployeeByEmployeeID(EmployeeID);
            // Null for an unknown employee; otherwise unset values fall back to location 0 and to
            // including sub-locations, so an employee with no defaults gives (0, true).
            return employee == null ? null : new Tuple<int, bool>(employee.DefaultLocationID ?? 0, employee.IncludeSubLocationsByDefault ?? true);
        }

        #endregion

        #region Locations and kits

        public Location GetLocationByLocationID(int LocationID)
        {
            return database.Find<Location>(LocationID);
        }

        public List<Location> GetLocations()
        {
            return database.Table<Location>().ToList();
        }

        public List<Location> GetLocationsByClientUID(int ClientUID)
        {
            return database.Table<Location>().Where(l => l.ClientUID == ClientUID).ToList();
        }

        public List<Location> GetLocationsByParentID(int ParentID, int ClientUID)
        {
            return database.Table<Location>().Where(l => l.ParentID == ParentID && l.ClientUID == ClientUID).ToList();
        }

        public List<Location> GetLocationsByParentIDAndOwnerClientUID(int ParentID, int OwnerClientUID)
        {
            // Unlike GetLocationsByParentID, this keeps only active rows and sorts them by short
            // description.
            return database.Table<Location>().Where(l => l.ParentID == ParentID && l.ClientUID == OwnerClientUID && l.Status == "A").OrderBy(l => l.ShortDescription).ToList();
        }

        /// <summary>
        /// Active locations of the client under the parent with the same name (any case).
        /// </summary>
        public List<Location> GetLocationsByFilter(Location location)
        {
            // The passed location itself is among the results when it is already stored, active,
            // with these values, so a caller counting duplicates sees at least one match for a
            // saved row.
            return database.Query<Location>("SELECT * FROM Location WHERE ShortDescription = ? COLLATE NOCASE AND ParentID = ? AND ClientUID = ? AND Status = 'A'",
                location.ShortDescription, location.ParentID, location.ClientUID);
        }

        public List<Location> GetLocationsRequiringUpload()
        {
            return database.Table<Location>().Where(l => l.RequiresUpload).ToList();
        }

        /// <summary>
        /// The next location to upload: its parent is on the server already (or uploaded in this run).
        /// </summary>
        public Location GetNextLocationForUpload(List<int> completedLocationIDs)
        {
            // A candidate's parent is either a non-negative id or one uploaded in this run.
            // Highest id first, so non-negative ids come before negative ones, and -3 comes before
            // -5. A row stays a candidate until its RequiresUpload is cleared, which
            // UpdateNewLocationID does; that method also gives the children the new parent id.
            return GetLocationsRequiringUpload()
                .Where(l => l.ParentID >= 0 || completedLocationIDs.Contains(l.ParentID))
                .OrderByDescending(l => l.LocationID).FirstOrDefault();
        }

        /// <summary>
        /// Gives a new location the id the web service assigned, in the location and every row that refers to it.
        /// </summary>
        public bool UpdateNewLocationID(int oldLocationID, int newLocationID)
        {
            lock (locker)
            {
                // Held under locker and run in one transaction, so no other write sees the
                // location renamed while its references still hold the old id.
                database.RunInTransaction(() =>
                {
                    // When the server id already has a row, for example from a download, the local
                    // copy is dropped first so the rename below cannot collide on the primary key;
                    // the UPDATE then matches nothing and the existing row stays as it was.
                    database.Execute("DELETE FROM Location WHERE LocationID = ? AND EXISTS (SELECT 1 FROM Location WHERE LocationID = ?)", oldLocationID, newLocationID);
                    database.Execute("UPDATE Location SET LocationID = ?, RequiresUpload = 0 WHERE LocationID = ?", newLocationID, oldLocationID);
                    // Child locations and the references in Item, ItemHistory, OpResult and
                    // Employee are repointed whether or not the old row was deleted above, so none
                    // keep the old id.
                    database.Execute("UPDATE Location SET ParentID = ? WHERE ParentID = ?", newLocationID, oldLocationID);
                    database.Execute("UPDATE Item SET LocationID = ? WHERE LocationID = ?", newLocationID, oldLocationID);
                    database.Execute("UPDATE ItemHistory SET LocationID = ? WHERE LocationID = ?", newLocationID, oldLocationID);
                    database.Execute("UPDATE OpResult SET InspectedLocationID = ? WHERE InspectedLocationID = ?", newLocationID, oldLocationID);
                    database.Execute("UPDATE Employee SET DefaultLocationID = ? WHERE DefaultLocationID = ?", newLocationID, oldLocationID);
                });
            }

            // True when a row with the new id exists afterwards, which also holds when the old id
            // never existed.
            return GetLocationByLocationID(newLocationID) != null;
        }

        public void DeleteLocation(int LocationID)
        {
            // Removes only the location row; items and child locations that reference it are left
            // unchanged.
            Execute("DELETE FROM Location WHERE LocationID = ?", LocationID);
        }

        public Kit GetKitByKitID(int KitID)
        {
            return database.Find<Kit>(KitID);
        }

        public List<Kit> GetKits()
        {
            return database.Table<Kit>().ToList();
        }

        #endregion

        #region Categories

        public Category GetCategoryByCategoryID(int CategoryID)
        {
            return database.Find<Category>(CategoryID);
        }

        public List<Category> GetCategories()
        {
            return database.Table<Category>().ToList();
        }

        public List<Category> GetCategoriesActive()
        {
            // Only active categories, sorted by short description, so rows hidden by
            // hideCategories are left out.
            return database.Table<Category>().Where(c => c.Status == "A").OrderBy(c => c.ShortDescription).ToList();
        }

        public List<Category> GetCategoriesByParentID(int ParentID)
        {
            return database.Table<Category>().Where(c => c.ParentID == ParentID && c.Status == "A").OrderBy(c => c.ShortDescription).ToList();
        }

        public List<Category> getCategoriesWithAssets()
        {
            // Categories referenced by at least one active item, whatever the category's own
            // status.
            return database.Query<Category>("SELECT * FROM Category WHERE CategoryID IN (SELECT ItemSubCategoryUID FROM Item WHERE Status = 'A') ORDER BY ShortDescription");
        }

        public List<int> GetCategoryIDs()
        {
            // All statuses, hidden and deleted ones included.
            return database.QueryScalars<int>("SELECT CategoryID FROM Category");
        }

        /// <summary>
        /// Marks categories downloaded only to complete another client's asset as hidden (status H), so the user's lists leave them out.
        /// </summary>
        public void hideCategories(string CategoryIDs)
        {
            if (!string.IsNullOrEmpty(CategoryIDs))
            {
                // The text must be integers separated by commas: 4,7,9 sets three rows to H, while
                // an empty piece as in 4,,9 or any non-number makes int.Parse throw before any row
                // changes.
                Execute("UPDATE Category SET Status = 'H' WHERE CategoryID IN " + InList(CategoryIDs.Split(',').Select(int.Parse)));
            }
        }

        public List<CategoriesAttributes> GetCategoriesAttributes()
        {
            return database.Table<CategoriesAttributes>().ToList();
        }

        public CategoriesAttributes GetCategoriesAttributesByCategoriesAttributesID(int CategoriesAttributesID)
        {
            return database.Find<CategoriesAttributes>(CategoriesAttributesID);
        }

        public List<CategoriesAttributes> GetAllCategoriesAttributesByCategoryID(List<int> CategoryIDs)
        {
            // An empty list matches nothing; the rows are ordered by SortOrder across all the
            // given categories together.
            return database.Table<CategoriesAttributes>().Where(c => CategoryIDs.Contains(c.CategoryID) && c.Status == "A").OrderBy(c => c.SortOrder).ToList();
        }

        public List<CategoriesAttributesClientsVisibility> GetAllCatsAttribsClientsVisibilityByCategoryID(int CategoryID)
        {
            // Only the visibility row's status is checked, so visibility rows of inactive
            // attributes of the category are still returned.
            return database.Query<CategoriesAttributesClientsVisibility>("SELECT * FROM CategoriesAttributesClientsVisibility WHERE Status = 'A' AND CategoriesAttributesID IN " +
                "(SELECT CategoriesAttributesID FROM CategoriesAttributes WHERE CategoryID = ?)", CategoryID);
        }

        public CategoryAttributePrefill GetCategoryAttributePrefillByID(int CatsAttribsPrefillsID)
        {
            return database.Find<CategoryAttributePrefill>(CatsAttribsPrefillsID);
        }

        public List<CategoryAttributePrefill> GetCategoryAttributePrefills()
        {
            return database.Table<CategoryAttributePrefill>().ToList();
        }

        public CategoryClientDefault GetCategoryClientDefaultByID(int CategoriesClientsDefaultsID)
        {
            return database.Find<CategoryClientDefault>(CategoriesClientsDefaultsID);
        }

        public List<CategoryClientDefault> GetCategoryClientDefaults()
        {
            return database.Table<CategoryClientDefault>().ToList();
        }

        public List<PrefillsFiles> getPrefillsFilesByPrefillID(int CatsAttribsPrefillsID)
        {
            return database.Table<PrefillsFiles>().Where(p => p.CatsAttribsPrefillsID == CatsAttribsPrefillsID && p.Status == "A").ToList();
        }

        public int CountModelRows()
        {
            return database.Table<Model>().Count();
        }

        public Model GetModelByModelID(int ModelID)
        {
            return database.Find<Model>(ModelID);
        }

        public List<Model> GetModelByCategoryID(int CategoryID)
        {
            return database.Table<Model>().Where(m => m.CategoryID == CategoryID && m.Status == "A").OrderBy(m => m.ModelName).ToList();
        }

        public Chip GetChipByChipID(string ChipID)
        {
            return database.Find<Chip>(ChipID);
        }

        #endregion

        #region Attributes

        public Core.BL.Attribute GetAttributeByAttributeID(int AttributeID)
        {
            return database.Find<Core.BL.Attribute>(AttributeID);
        }

        public Core.BL.Attribute GetAttributeByAlias(string AttributeAlias)
        {
            return database.Table<Core.BL.Attribute>().Where(a => a.AttributeAlias == AttributeAlias).FirstOrDefault();
        }

        public List<Core.BL.Attribute> GetAttributes()
        {
            return database.Table<Core.BL.Attribute>().ToList();
        }

        public AttributeDropDown GetAttributeDropDownByID(int AttributesDropDownsID)
        {
            return database.Find<AttributeDropDown>(AttributesDropDownsID);
        }

        public List<AttributeDropDown> GetAttributeDropDownByAttributeID(int AttributeID)
        {
            return database.Table<AttributeDropDown>().Where(d => d.AttributeID == AttributeID).ToList();
        }

        public List<AttributeDropDown> GetAttributeDropDowns()
        {
            return database.Table<AttributeDropDown>().ToList();
        }

        #endregion

        #region Rows the items refer to but the device lacks

        public List<int> getMissingLocations()
        {
            // Zero and negative ids are skipped, and each missing location id is listed once.
            return database.QueryScalars<int>("SELECT DISTINCT LocationID FROM Item WHERE LocationID > 0 AND LocationID NOT IN (SELECT LocationID FROM Location)");
        }

        public List<int> getMissingCategories()
        {
            return database.QueryScalars<int>("SELECT DISTINCT ItemSubCategoryUID FROM Item WHERE ItemSubCategoryUID > 0 AND ItemSubCategoryUID NOT IN (SELECT CategoryID FROM Category)");
        }

        public List<int> getMissingAttributes()
        {
            return database.QueryScalars<int>("SELECT DISTINCT AttributeID FROM ItemAttribute WHERE AttributeID > 0 AND AttributeID NOT IN (SELECT AttributeID FROM Attribute)");
        }

        public List<int> getMissingEmployees()
        {
            // UNION merges the three sources and drops duplicates, so an employee who both created
            // and is assigned items appears once without DISTINCT.
            return database.QueryScalars<int>("SELECT EmployeeID FROM (SELECT AssignedToEmployeeID AS EmployeeID FROM Item UNION SELECT CreatedByEmployeeID FROM Item UNION SELECT EmployeeID FROM OpResult) " +
                "WHERE EmployeeID > 0 AND EmployeeID NOT IN (SELECT EmployeeID FROM Employee)");
        }

        public List<int> getMissingClients()
        {
            // Only item owners are checked; customer clients named in ClientsCustomer are not.
            return database.QueryScalars<int>("SELECT DISTINCT OwnerClientUID FROM Item WHERE OwnerClientUID > 0 AND OwnerClientUID NOT IN (SELECT ClientUID FROM Client)");
        }

        #endregion
    }
}
