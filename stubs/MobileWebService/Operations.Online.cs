// Stand-in for the company server's online look-ups: CAS search and the by-id fetches behind a security value,
// on-demand assets, the guest asset views, completed forms and the customer list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Core.BL;
using Newtonsoft.Json;

namespace MobileWebServiceStandIn
{
    public partial class Operations
    {
        // rows of the CAS group of the security value's client whose column is one of the ids
        IEnumerable<XElement> ByIds(string table, string column, IEnumerable<int> ids, int clientUID, string securityValue)
        {
            HashSet<int> owners = Group(Secured(securityValue, clientUID));
            HashSet<int> wanted = Ids(ids);
            return _store.Select(table, owners, DateTime.MinValue).Where(r => wanted.Contains(Store.Int(r, column) ?? 0));
        }

        #region CAS search and by-id fetches

        /// <summary>The CAS group's assets whose asset number (or chip) is the search value, as JSON {SecurityValue, ItemUidArray}</summary>
        public byte[] getItemUidsByCasGroup(string searchValue, int clientUID, bool isChipId, string key)
        {
            HashSet<int> owners = Group(Client(key, clientUID));
            IEnumerable<int> found = isChipId
                ? _store.Select(Store.ChipsOnItems, owners, DateTime.MinValue).Where(c => (string)c.Element("ChipID") == searchValue && (string)c.Element("Status") != "D")
                    .Select(c => Store.Int(c, "ItemUID") ?? 0)
                : _store.Select(Store.Items, owners, DateTime.MinValue).Where(i => (string)i.Element("AssetNumber") == searchValue && (string)i.Element("Status") != "D")
                    .Select(i => Store.Int(i, "ItemUID") ?? 0);
            return JsonConvert.SerializeObject(new { SecurityValue = NewSecurityValue(clientUID), ItemUidArray = found.Distinct().ToArray() }).CompressMyStringData();
        }

        public byte[] getItemsbyItemUIDs(int[] itemUIDs, int clientUID, string securityValue)
        {
            return Document(ByIds(Store.Items, "ItemUID", itemUIDs, clientUID, securityValue));
        }

        public byte[] getChipsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue)
        {
            return Document(ByIds(Store.ChipsOnItems, "ItemUID", itemUIDs, clientUID, securityValue));
        }

        public byte[] getItemsAttributesByItemUIDs(int[] itemUIDs, int clientUID, string securityValue)
        {
            return Document(ByIds(Store.ItemsAttributes, "ItemUID", itemUIDs, clientUID, securityValue));
        }

        public byte[] getOpsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue)
        {
            return Document(ByIds(Store.OperationsOnItems, "ItemUID", itemUIDs, clientUID, securityValue));
        }

        public byte[] getClientsByClientUID(int[] clientUIDs, int clientUID, string securityValue)
        {
            return Document(ByIds(Store.Clients, "ClientUID", clientUIDs, clientUID, securityValue));
        }

        public byte[] getEmployeesByEmployeeIDs(int[] employeeIDs, int clientUID, string securityValue)
        {
            return Document(ByIds(Store.Employees, "EmployeeID", employeeIDs, clientUID, securityValue));
        }

        public byte[] getLocationsByLocationID(int[] locationID, int clientUID, string securityValues)
        {
            return Document(ByIds(Store.Locations, "LocationID", locationID, clientUID, securityValues));
        }

        public byte[] getAttributesByAttributeID(int[] attributeIDs, int clientUID, string securityValue)
        {
            return Document(ByIds(Store.Attributes, "AttributeID", attributeIDs, clientUID, securityValue));
        }

        /// <summary>The categories with their parent categories (their ValuePath)</summary>
        public byte[] getCategoriesByCategoryIDs(int[] categoryIDs, int clientUID, string securityValue)
        {
            List<XElement> categories = ByIds(Store.Categories, "CategoryID", categoryIDs, clientUID, securityValue).ToList();
            IEnumerable<int> parents = categories.SelectMany(c => ((string)c.Element("ValuePath") ?? string.Empty).Split('/'))
                .Select(id => { int value; return int.TryParse(id, out value) ? value : 0; });
            return Document(ByIds(Store.Categories, "CategoryID", (categoryIDs ?? new int[0]).Concat(parents), clientUID, securityValue));
        }

        public byte[] getOperationByOperationID(int OperationID, int clientUID, string securityValue)
        {
            return Document(ByIds(Store.Operations, "OperationID", new[] { OperationID }, clientUID, securityValue));
        }

        public byte[] getOperationTasksByOperationID(int OperationID, int clientUID, string securityValue)
        {
            return Document(ByIds(Store.OperationsTasks, "OperationID", new[] { OperationID }, clientUID, securityValue));
        }

        public byte[] getTasksByTaskIDs(int[] taskIDs, int clientUID, string securityValue)
        {
            return Document(ByIds(Store.Tasks, "TaskID", taskIDs, clientUID, securityValue));
        }

        /// <summary>A form, with its sub forms, details, file links and files</summary>
        public byte[] getCompletedWorkDataByOpResultsGUID(string OpResultsGUID, int clientUID, string securityValue)
        {
            HashSet<int> owners = Group(Secured(securityValue, clientUID));
            return CompletedWork(_store.Select(Store.OpResults, owners, DateTime.MinValue)
                .Where(r => (string)r.Element("OpResultsGUID") == OpResultsGUID || (string)r.Element("MasterFormOpResultsGUID") == OpResultsGUID).ToList());
        }

        /// <summary>An asset with its chips (id named ChipsOnItemsUID), attributes, file links and files changed since the given time</summary>
        public byte[] getOnDemandItemData(int ItemUID, int clientUID, DateTime ModifiedSince, string key)
        {
            HashSet<int> owners = Group(Client(key, clientUID));
            Func<string, IEnumerable<XElement>> rows = table => _store.Select(table, owners, ModifiedSince).Where(r => Store.Int(r, "ItemUID") == ItemUID);
            List<XElement> links = rows(Store.ItemsFiles).ToList();
            HashSet<string> files = Strings(links, "FileGUID");
            return Document(rows(Store.Items), rows(Store.ChipsOnItems).Select(c => new XElement(Store.ChipsOnItems,
                c.Elements().Select(e => e.Name == "ChipsOnItemsID" ? new XElement("ChipsOnItemsUID", e.Value) : e))),
                rows(Store.ItemsAttributes), links, _store.Rows(Store.Files).Where(f => files.Contains((string)f.Element("FileGUID"))));
        }

        #endregion

        #region Guest views and customers

        // vw_pribevio1_ClientsItems: an asset with its category, location and owner names, one row per chip
        IEnumerable<XElement> ClientsItems(XElement item)
        {
            XElement category = _store.Find(Store.Categories, (string)item.Element("ItemSubCategoryUID"));
            XElement location = _store.Find(Store.Locations, (string)item.Element("LocationID"));
            XElement owner = _store.Find(Store.Clients, (string)item.Element("OwnerClientUID"));
            var row = new XElement("vw_pribevio1_ClientsItems", item.Elements().Select(e => e.Name == "Description" ? new XElement("ItemDescription", e.Value) : e),
                new XElement("CategoryDescription", (string)category?.Element("ShortDescription")),
                new XElement("LocationDescription", (string)location?.Element("ShortDescription")),
                new XElement("LocationLongDescription", (string)location?.Element("LongDescription")),
                new XElement("OwnerClientName", (string)owner?.Element("Name")));
            List<string> chips = _store.Rows(Store.ChipsOnItems).Where(c => (string)c.Element("ItemUID") == (string)item.Element("ItemUID") && (string)c.Element("Status") != "D")
                .Select(c => (string)c.Element("ChipID")).ToList();
            return chips.Count == 0 ? new[] { row } : chips.Select(chip => new XElement(row.Name, row.Elements(), new XElement("ChipID", chip)));
        }

        public byte[] searchItemsByItemUIDs(string ItemUID_CSV)
        {
            var ids = new HashSet<string>((ItemUID_CSV ?? string.Empty).Split(',').Select(id => id.Trim()));
            return Document(_store.Rows(Store.Items).Where(i => ids.Contains((string)i.Element("ItemUID"))).SelectMany(ClientsItems));
        }

        /// <summary>The guest view of an asset: the asset, its attributes by name and its forms</summary>
        public byte[] getCompleteItemByItemUID(int ItemUID)
        {
            XElement item = _store.Find(Store.Items, ItemUID);
            if (item == null)
            {
                return Document();
            }
            IEnumerable<XElement> attributes = _store.Rows(Store.ItemsAttributes).Where(a => Store.Int(a, "ItemUID") == ItemUID).Select(a =>
                new XElement("vw_pribevio1_ItemsAttributes", new XElement("AttributeDescription", (string)_store.Find(Store.Attributes, (string)a.Element("AttributeID"))?.Element("Description")),
                    new XElement("AttributeData", (string)a.Element("Data"))));
            return Document(ClientsItems(item), attributes, OpResultsByItem(ItemUID));
        }

        // vw_pribevio1_OpResultsByItem: the asset's forms with their operation's and asset's columns
        IEnumerable<XElement> OpResultsByItem(int itemUID)
        {
            XElement item = _store.Find(Store.Items, itemUID);
            return _store.Rows(Store.OpResults).Where(r => Store.Int(r, "ItemUID") == itemUID && (string)r.Element("Status") != "D").Select(r =>
            {
                XElement operation = _store.Find(Store.Operations, (string)r.Element("OperationID"));
                var row = new XElement("vw_pribevio1_OpResultsByItem", r.Elements(), new XElement("OperationDescription", (string)operation?.Element("ShortDescription")),
                    new XElement("OperationType", (string)operation?.Element("OperationType")), new XElement("ItemDescription", (string)item?.Element("Description")));
                row.Add(item?.Elements().Where(e => e.Name != "Description" && row.Element(e.Name) == null));
                return row;
            });
        }

        public byte[] getOpResultsByItemUID(int ItemUID, int clientUID, string securityValue)
        {
            Secured(securityValue, clientUID);
            return Document(OpResultsByItem(ItemUID));
        }

        /// <summary>The guest chip look-up: the assets carrying the chip, comma separated</summary>
        public string getItemUIDbyChipID(string chipID, int clientUID)
        {
            return string.Join(",", _store.Rows(Store.ChipsOnItems).Where(c => (string)c.Element("ChipID") == chipID && (string)c.Element("Status") != "D")
                .Select(c => (string)c.Element("ItemUID")).Distinct());
        }

        /// <summary>The client's customer links changed since the given time, with the customers' client rows</summary>
        public byte[] getClientsCustomers(int ClientUID, DateTime ModifiedSince, string key)
        {
            int client = Client(key, ClientUID);
            List<XElement> customers = _store.Select(Store.ClientsCustomers, new[] { client }, ModifiedSince).ToList();
            var ids = new HashSet<int>(customers.Select(c => Store.Int(c, "CustomersClientUID") ?? 0));
            return Document(customers, _store.Rows(Store.Clients).Where(c => ids.Contains(Store.Int(c, "ClientUID") ?? 0)));
        }

        #endregion
    }
}
