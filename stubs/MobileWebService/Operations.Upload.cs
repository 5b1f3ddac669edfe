// Stand-in for the company server's sync uploads: stores the rows the client sends (XmlSerializer XML of Core.BL
// entities, compressed), gives new rows (negative ids) server ids and answers what the client's parsers expect.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MobileWebServiceStandIn
{
    public partial class Operations
    {
        const int ChipIdLength = 32; // ChipsOnItem.ChipID's MaxLength
        const int ChipInUse = -1; // ChipsOnItem.Error.InUse
        const string NoChipId = "NOCHIPID"; // the client's placeholder of an asset without a chip

        // gives a row without a server id (none, zero or negative) the table's next id
        XElement Identify(string table, XElement row, string column)
        {
            if ((Store.Int(row, column) ?? 0) <= 0)
            {
                row.SetElementValue(column, _store.NextId(table));
            }
            return row;
        }

        // the chip the server makes for an asset without one, "IC" and hex digits as IC_SharedFunctions checks a ChipID
        static string ChipId(string chipID, string itemUID)
        {
            return chipID == NoChipId ? "IC" + int.Parse(itemUID).ToString("X14") : chipID;
        }

        static List<XElement> List(byte[] data)
        {
            return Parse(data).Elements().ToList();
        }

        #region Assets

        public byte[] syncUploadItemNew(byte[] data, string ChipIDs, int clientUID, string syncID, string key)
        {
            Client(key, clientUID);
            XElement item;
            try
            {
                item = Parse(data);
            }
            catch (Exception)
            {
                return Text("UnableToParseXml");
            }
            string[] chips = (ChipIDs ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToArray();
            List<XElement> items = _store.Rows(Store.Items);
            XElement stored = items.FirstOrDefault(i => item.Element("ItemGUID") != null && (string)i.Element("ItemGUID") == (string)item.Element("ItemGUID"));
            if (stored == null)
            {
                if (chips.Any(c => c.Length == 0 || c.Length > ChipIdLength))
                {
                    return Text("InvalidChip");
                }
                if (_store.Rows(Store.ChipsOnItems).Any(c => chips.Contains((string)c.Element("ChipID")) && (string)c.Element("Status") != "D"))
                {
                    return Text("ChipAlreadyInUse");
                }
                string assetNumber = (string)item.Element("AssetNumber");
                if (!string.IsNullOrEmpty(assetNumber) && items.Any(i => (string)i.Element("AssetNumber") == assetNumber
                    && (string)i.Element("OwnerClientUID") == (string)item.Element("OwnerClientUID") && (string)i.Element("Status") != "D"))
                {
                    return Text("AssetNumberAlreadyInUse");
                }
                item.SetElementValue("ItemUID", 0);
                stored = _store.Save(Store.Items, Identify(Store.Items, item, "ItemUID"));
                foreach (string chip in chips)
                {
                    var row = new XElement(Store.ChipsOnItems, new XElement("ChipsOnItemsID", _store.NextId(Store.ChipsOnItems)),
                        new XElement("ChipID", ChipId(chip, (string)stored.Element("ItemUID"))), new XElement("ItemUID", (string)stored.Element("ItemUID")), new XElement("Status", "A"));
                    _store.Save(Store.ChipsOnItems, row);
                }
            }
            // this reply names the chip row's id ChipsOnItemsUID
            IEnumerable<XElement> chipRows = _store.Rows(Store.ChipsOnItems).Where(c => (string)c.Element("ItemUID") == (string)stored.Element("ItemUID"))
                .Select(c => new XElement(Store.ChipsOnItems, c.Elements().Select(e => e.Name == "ChipsOnItemsID" ? new XElement("ChipsOnItemsUID", e.Value) : e)));
            return Document(new[] { stored }, chipRows);
        }

        public bool syncUploadItemUpdates(byte[] data, int clientUID, string syncID, string key)
        {
            HashSet<int> owners = Allowed(Client(key, clientUID));
            bool all = true;
            foreach (XElement item in List(data))
            {
                XElement stored = _store.Find(Store.Items, (string)item.Element("ItemUID"));
                if (stored == null || !owners.Contains(_store.Owner(Store.Items, stored) ?? 0))
                {
                    all = false;
                    continue;
                }
                _store.Save(Store.Items, item);
            }
            return all;
        }

        /// <summary>Stores the asset attributes and answers the ids (as sent) it stored, comma separated</summary>
        public byte[] syncUploadItemAttributes(byte[] data, int clientUID, string syncID, string key)
        {
            Client(key, clientUID);
            var stored = new List<string>();
            foreach (XElement attribute in List(data))
            {
                if (_store.Find(Store.Items, (string)attribute.Element("ItemUID")) == null)
                {
                    continue;
                }
                string sentId = (string)attribute.Element("ItemsAttributesID");
                XElement existing = _store.Rows(Store.ItemsAttributes).FirstOrDefault(a => (Store.Int(attribute, "ItemsAttributesID") ?? 0) <= 0
                    && (string)a.Element("ItemUID") == (string)attribute.Element("ItemUID") && (string)a.Element("AttributeID") == (string)attribute.Element("AttributeID"));
                if (existing != null)
                {
                    attribute.SetElementValue("ItemsAttributesID", (string)existing.Element("ItemsAttributesID"));
                }
                _store.Save(Store.ItemsAttributes, Identify(Store.ItemsAttributes, attribute, "ItemsAttributesID"));
                stored.Add(sentId);
            }
            return Text(string.Join(",", stored));
        }

        /// <summary>Stores the asset-file links and answers the ids of those it could not store (asset or file unknown)</summary>
        public byte[] syncUploadItemsFilesNew(byte[] data, int clientUID, string syncID, string key)
        {
            Client(key, clientUID);
            var failed = new List<string>();
            foreach (XElement link in List(data))
            {
                if (_store.Find(Store.Items, (string)link.Element("ItemUID")) == null || _store.Find(Store.Files, (string)link.Element("FileGUID")) == null)
                {
                    failed.Add((string)link.Element("ItemsFilesID"));
                    continue;
                }
                _store.Save(Store.ItemsFiles, Identify(Store.ItemsFiles, link, "ItemsFilesID"));
            }
            return Text(string.Join(",", failed));
        }

        /// <summary>Stores new chips (ChipsOnItemsID -1 and SyncErrorCode -1 for a chip in use on another asset) and changed ones</summary>
        public byte[] syncUploadChipsOnItemsUpdates(byte[] data, int clientUID, string syncID, string key)
        {
            Client(key, clientUID);
            bool missingItem = false;
            var reply = new XElement("ArrayOfChipsOnItem");
            foreach (XElement sent in List(data))
            {
                XElement chip = sent;
                if (_store.Find(Store.Items, (string)chip.Element("ItemUID")) == null)
                {
                    missingItem = true;
                    continue;
                }
                chip.SetElementValue("ChipID", ChipId((string)chip.Element("ChipID"), (string)chip.Element("ItemUID")));
                int error = 0;
                if ((Store.Int(chip, "ChipsOnItemsID") ?? 0) <= 0 && (string)chip.Element("Status") != "D" && _store.Rows(Store.ChipsOnItems).Any(c =>
                    (string)c.Element("ChipID") == (string)chip.Element("ChipID") && (string)c.Element("ItemUID") != (string)chip.Element("ItemUID") && (string)c.Element("Status") != "D"))
                {
                    error = ChipInUse;
                    chip.SetElementValue("ChipsOnItemsID", error);
                }
                else
                {
                    chip = _store.Save(Store.ChipsOnItems, Identify(Store.ChipsOnItems, chip, "ChipsOnItemsID"));
                }
                reply.Add(new XElement("ChipsOnItem", chip.Elements().Where(e => e.Name.LocalName != "SyncErrorCode"), new XElement("SyncErrorCode", error)));
            }
            return Text((missingItem ? "MissingItem" : string.Empty) + reply.ToString(SaveOptions.DisableFormatting));
        }

        #endregion

        #region History

        byte[] History(string table, byte[] data, int clientUID, string key)
        {
            Client(key, clientUID);
            foreach (XElement row in List(data))
            {
                _store.Save(table, row, false);
            }
            return Text("Success");
        }

        public byte[] syncUploadItemsHistory(byte[] data, int clientUID, string syncID, string key)
        {
            return History("pribevio1_ItemsHistory", data, clientUID, key);
        }

        public byte[] syncUploadItemsAttributesHistory(byte[] data, int clientUID, string syncID, string key)
        {
            return History("pribevio1_ItemsAttributesHistory", data, clientUID, key);
        }

        public byte[] syncUploadChipsOnItemsHistory(byte[] data, int clientUID, string syncID, string key)
        {
            return History("pribevio1_ChipsOnItemsHistory", data, clientUID, key);
        }

        public byte[] syncUploadOpResultHistory(byte[] data, int clientUID, string syncID, string key)
        {
            return History("pribevio1_OpResultsHistory", data, clientUID, key);
        }

        public byte[] syncUploadOpResultsDetailsHistory(byte[] data, int clientUID, string syncID, string key)
        {
            return History("pribevio1_OpResultsDetailsHistory", data, clientUID, key);
        }

        #endregion

        #region Locations, forms, re-orders

        public byte[] syncUploadLocation(byte[] data, int clientUID, string syncID, string key)
        {
            Client(key, clientUID);
            try
            {
                XElement location = Parse(data);
                XElement existing = _store.Find(Store.Locations, "LocGUID", (string)location.Element("LocGUID"));
                if (existing != null)
                {
                    location.SetElementValue("LocationID", (string)existing.Element("LocationID"));
                }
                Identify(Store.Locations, location, "LocationID");
                // the client's ValuePath (ids from the top location down) ends in its temporary id; Level counts the ids
                string[] path = ((string)location.Element("ValuePath") ?? string.Empty).Split('/');
                path[path.Length - 1] = (string)location.Element("LocationID");
                location.SetElementValue("ValuePath", string.Join("/", path));
                location.Elements("Level").Remove(); // the client sends it nil
                location.Add(new XElement("Level", path.Length));
                return Document(new[] { _store.Save(Store.Locations, location) });
            }
            catch (Exception e)
            {
                return Text("Exception: " + e.Message);
            }
        }

        /// <summary>Stores a completed form with its details and file links; a second sub form of one master form is refused</summary>
        public byte[] syncUploadOpResults(byte[] opResult_data, byte[] opResultDetails_data, byte[] opResultFiles_data, int clientUID, string syncID, string key)
        {
            Client(key, clientUID);
            XElement opResult;
            List<XElement> details, files;
            try
            {
                opResult = Parse(opResult_data);
                details = List(opResultDetails_data);
                files = List(opResultFiles_data);
            }
            catch (Exception)
            {
                return Text("UnableToParseXml");
            }
            string guid = (string)opResult.Element("OpResultsGUID");
            string master = (string)opResult.Element("MasterFormOpResultsGUID");
            if (!string.IsNullOrEmpty(master) && _store.Rows(Store.OpResults).Any(r => (string)r.Element("MasterFormOpResultsGUID") == master
                && (string)r.Element("OperationID") == (string)opResult.Element("OperationID") && (string)r.Element("OpResultsGUID") != guid))
            {
                return Text("SubFormExists");
            }
            if (string.IsNullOrEmpty(guid) || _store.Find(Store.Items, (string)opResult.Element("ItemUID")) == null)
            {
                return Text("SaveFailed");
            }
            var reply = new List<XElement> { _store.Save(Store.OpResults, opResult) };
            // a Scrap releases the asset's chips, its placeholder chip aside, as OpResultManager.TouchItem does on the device
            string itemUID = (string)opResult.Element("ItemUID");
            if ((string)opResult.Element("OperationID") == "-2")
            {
                foreach (XElement chip in _store.Rows(Store.ChipsOnItems).Where(c => (string)c.Element("ItemUID") == itemUID
                    && (string)c.Element("ChipID") != ChipId(NoChipId, itemUID) && (string)c.Element("Status") != "D").ToList())
                {
                    chip.SetElementValue("Status", "D");
                    _store.Save(Store.ChipsOnItems, chip);
                }
            }
            foreach (XElement detail in details)
            {
                XElement existing = _store.Rows(Store.OpResultsDetails).FirstOrDefault(d => (Store.Int(detail, "OpResultsDetailsID") ?? 0) <= 0
                    && (string)d.Element("OpResultsGUID") == guid && (string)d.Element("TaskID") == (string)detail.Element("TaskID"));
                if (existing != null)
                {
                    detail.SetElementValue("OpResultsDetailsID", (string)existing.Element("OpResultsDetailsID"));
                }
                reply.Add(_store.Save(Store.OpResultsDetails, Identify(Store.OpResultsDetails, detail, "OpResultsDetailsID")));
            }
            foreach (XElement file in files)
            {
                XElement existing = _store.Rows(Store.OpResultsFiles).FirstOrDefault(f => (Store.Int(file, "OpResultsFilesID") ?? 0) <= 0
                    && (string)f.Element("OpResultsGUID") == guid && (string)f.Element("FileGUID") == (string)file.Element("FileGUID"));
                if (existing != null)
                {
                    file.SetElementValue("OpResultsFilesID", (string)existing.Element("OpResultsFilesID"));
                }
                reply.Add(_store.Save(Store.OpResultsFiles, Identify(Store.OpResultsFiles, file, "OpResultsFilesID")));
            }
            return Document(reply);
        }

        /// <summary>
        /// Marks deleted the client's UTIs (OperationID -1) with these reference numbers that are redundant: their asset has
        /// another form with the same number (the sync sends the numbers of the forms it uploads)
        /// </summary>
        public byte[] deleteRedundantUTIs(int clientUID, string refNums, string key)
        {
            HashSet<int> owners = Allowed(Client(key, clientUID));
            var numbers = new HashSet<string>((refNums ?? string.Empty).Split(',').Select(n => n.Trim()));
            List<XElement> numbered = _store.Select(Store.OpResults, owners, DateTime.MinValue).Where(r => numbers.Contains((string)r.Element("RefNum"))).ToList();
            foreach (XElement opResult in numbered.Where(r => (string)r.Element("OperationID") == "-1" && numbered.Any(o => (string)o.Element("OperationID") != "-1"
                && (string)o.Element("ItemUID") == (string)r.Element("ItemUID") && (string)o.Element("RefNum") == (string)r.Element("RefNum"))))
            {
                opResult.SetElementValue("Status", "D");
                _store.Save(Store.OpResults, opResult);
            }
            return Text("Success");
        }

        /// <summary>Keeps the re-order requests (the stand-in sends no e-mail)</summary>
        public bool processItemReorder(byte[] xmlReorderEmail, string userName, string key)
        {
            Client(key);
            foreach (XElement reorder in List(xmlReorderEmail))
            {
                _store.Save("pribevio1_ReOrderEmails", reorder);
            }
            return true;
        }

        #endregion
    }
}
