/*
 * Builds and runs read queries over the asset views and other vw_ views, mostly as raw SQL through
 * database.Query. The filtered asset searches share one path. SearchFilterWhere turns a
 * SearchFilter and optional ID lists into a WHERE clause and appends each bound value to the
 * caller's args list in the same order as its ? placeholders. The caller then adds ORDER BY and
 * the MaxSearchResults LIMIT and passes args to Query. ID lists are written into the SQL text
 * through InList rather than bound as parameters. The other methods are fixed queries keyed by an
 * item, chip, operation, category or client value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;

namespace Core.DL
{
    public partial class Database
    {
        #region Asset searches

        /// <summary>
        /// The most assets a search returns (the asset list tells the user to refine the filter when it gets this many).
        /// </summary>
        private const int MaxSearchResults = 500;

        /// <summary>
        /// The WHERE clause of an asset search over vw_BasicAsset or vw_ClientsItems: text fields match any part,
        /// empty id lists and unset fields do not filter, "to" dates include the whole day.
        /// </summary>
        private static string SearchFilterWhere(SearchFilter filter, List<int> locationIDs, List<int> categoryIDs, List<int> kitIDs, List<object> args)
        {
            // Each condition is collected here and joined with AND at the end, so every filter
            // that is set narrows the result further.
            List<string> where = new List<string>();

            // Wraps the value in % so it matches anywhere in the column. For example, "AB" matches
            // "XAB1".
            Action<string, string> like = (column, value) =>
            {
                where.Add(column + " LIKE ?");
                args.Add("%" + value + "%");
            };
            // An unset side adds no bound. "From" becomes the start of its day, inclusive. "To"
            // becomes midnight at the start of the next day, exclusive, so rows from later on the
            // "to" day still match.
            Action<string, DateTime?, DateTime?> between = (column, from, to) =>
            {
                if (from.HasValue)
                {
                    where.Add(column + " >= ?");
                    args.Add(from.Value.Date);
                }
                if (to.HasValue)
                {
                    where.Add(column + " < ?");
                    // A "to" value of 14:30 on some day turns into the next day at 00:00, and the
                    // comparison is strictly less than that.
                    args.Add(to.Value.Date.AddDays(1));
                }
            };

            // In OR mode with an asset number set, one bracketed condition matches either column.
            // The serial pattern falls back to the asset number when SerialNum is empty. For
            // example, AssetNumber "AB" with no serial binds "%AB%" twice.
            if (filter.AssetSerialNumberClause == SearchFilter.SqlSearchClauseType.OR && !string.IsNullOrEmpty(filter.AssetNumber))
            {
                where.Add("(AssetNumber LIKE ? OR SerialNum LIKE ?)");
                args.Add("%" + filter.AssetNumber + "%");
                args.Add("%" + (string.IsNullOrEmpty(filter.SerialNum) ? filter.AssetNumber : filter.SerialNum) + "%");
            }
            else
            {
                // Otherwise each number gets its own AND condition. This branch also runs in OR
                // mode when AssetNumber is empty, so SerialNum alone still filters.
                if (!string.IsNullOrEmpty(filter.AssetNumber)) like("AssetNumber", filter.AssetNumber);
                if (!string.IsNullOrEmpty(filter.SerialNum)) like("SerialNum", filter.SerialNum);
            }

            if (!string.IsNullOrEmpty(filter.AssetDescription)) like("Description", filter.AssetDescription);

            if (!string.IsNullOrEmpty(filter.ChipID))
            {
                where.Add("ItemUID IN (SELECT ItemUID FROM ChipsOnItem WHERE ChipID LIKE ? AND Status = 'A')");
                args.Add("%" + filter.ChipID + "%");
            }

            // A null or empty list adds no condition. The IDs are inlined by InList and add
            // nothing to args, so they use up no placeholders.
            if (locationIDs != null && locationIDs.Count > 0) where.Add("LocationID IN " + InList(locationIDs));
            if (categoryIDs != null && categoryIDs.Count > 0) where.Add("CategoryID IN " + InList(categoryIDs));
            if (kitIDs != null && kitIDs.Count > 0) where.Add("KitID IN " + InList(kitIDs));

            // An OwnerClientUID of 0 is treated the same as null and does not filter.
            if (filter.OwnerClientUID.HasValue && filter.OwnerClientUID.Value != 0)
            {
                where.Add("OwnerClientUID = ?");
                args.Add(filter.OwnerClientUID.Value);
            }

            if (!string.IsNullOrEmpty(filter.Status))
            {
                where.Add("Status = ?");
                args.Add(filter.Status);
            }

            // Each date pair is independent. A pair with neither side set adds nothing.
            between("CreatedDate", filter.CreationDateFrom, filter.CreationDateTo);
            between("InServiceDate", filter.InServiceDateFrom, filter.InServiceDateTo);
            between("ExpiryDate", filter.ExpiryDateFrom, filter.ExpiryDateTo);
            between("OutOfServiceDate", filter.OutServiceDateFrom, filter.OutServiceDateTo);
            between("NextCertDate", filter.NextCertDateFrom, filter.NextCertDateTo);
            between("NextInspectionDate", filter.NextInspDateFrom, filter.NextInspDateTo);

            // The radio choice decides whether the last-inspection or the last-cert range filters.
            // The other range is ignored even when it is set.
            if (filter.LastInspDateRadioSelected)
                between("LastInspectionDate", filter.LastInspDateFrom, filter.LastInspDateTo);
            else
                between("LastCertDate", filter.LastCertDateFrom, filter.LastCertDateTo);

            // Returns an empty string when nothing filters, otherwise a clause with its own
            // leading space. Callers concatenate this directly and getAssetsForBulkUTI checks its
            // length.
            return where.Count == 0 ? string.Empty : " WHERE " + string.Join(" AND ", where);
        }

        /// <summary>
        /// The assets of the asset list that match the filter.
        /// </summary>
        public List<vw_BasicAsset> getBasicAssetsForUserViews(SearchFilter searchFilter, List<int> locationIDs, List<int> categoryIDs, List<int> kitIDs)
        {
            List<object> args = new List<object>();
            // The args list is filled during the SearchFilterWhere call, so it is complete before
            // ToArray runs. The LIMIT is written as a literal, not bound.
            string sql = "SELECT * FROM vw_BasicAsset" + SearchFilterWhere(searchFilter, locationIDs, categoryIDs, kitIDs, args)
                + " ORDER BY AssetNumber LIMIT " + MaxSearchResults;

            return database.Query<vw_BasicAsset>(sql, args.ToArray());
        }

        /// <summary>
        /// The assets matching the filter that were not certified or inspected in the last days (the ones a bulk UTI applies to).
        /// </summary>
        public List<vw_BasicAsset> getAssetsForBulkUTI(SearchFilter searchFilter, List<int> locationIDs, List<int> categoryIDs, List<int> kitIDs, int DaysForGreenInspection)
        {
            List<object> args = new List<object>();
            string where = SearchFilterWhere(searchFilter, locationIDs, categoryIDs, kitIDs, args);
            // For example, a DaysForGreenInspection of 30 gives a cutoff 30 days before the
            // current UTC time.
            DateTime dateLimit = DateTime.UtcNow.AddDays(-DaysForGreenInspection);

            // With no filter conditions this adds its own WHERE; otherwise it joins with AND. An
            // asset qualifies only when both its last cert and its last inspection are null or at
            // or before the cutoff.
            string sql = "SELECT * FROM vw_BasicAsset" + (where.Length == 0 ? " WHERE " : where + " AND ")
                + "(LastCertDate IS NULL OR LastCertDate <= ?) AND (LastInspectionDate IS NULL OR LastInspectionDate <= ?)"
                + " ORDER BY AssetNumber LIMIT " + MaxSearchResults;
            // The two cutoffs are added after the filter's values because their placeholders come
            // after the filter's clause in the SQL text.
            args.Add(dateLimit);
            args.Add(dateLimit);

            return database.Query<vw_BasicAsset>(sql, args.ToArray());
        }

        public List<vw_ClientsItems> SearchItemsByFilterVersion2(SearchFilter searchFilter, List<int> locationIDs, List<int> categoryIDs, List<int> kitIDs)
        {
            List<object> args = new List<object>();
            // GROUP BY ItemUID gives one row per item, since the view can hold several rows for
            // the same ItemUID (see the chip-status ordering in GetClientsItemFromViewByItemUID).
            string sql = "SELECT * FROM vw_ClientsItems" + SearchFilterWhere(searchFilter, locationIDs, categoryIDs, kitIDs, args)
                + " GROUP BY ItemUID ORDER BY AssetNumber LIMIT " + MaxSearchResults;

            return database.Query<vw_ClientsItems>(sql, args.ToArray());
        }

        /// <summary>
        /// The search bar: active assets whose asset #, serial #, description or chip contains the text, or that carry the chip.
        /// </summary>
        public List<vw_ClientsItems> QuickSearchBarQuery(string searchValue, string ChipID, string[] fields)
        {
            // One contains-pattern is bound to all four LIKE placeholders.
            string value = "%" + searchValue + "%";
            // The field names are joined into the select list as given, and DISTINCT applies to
            // just those columns. Only Status A assets match, and the chip link's status is not
            // checked here. The fifth placeholder is an exact case-insensitive chip match.
            string sql = "SELECT DISTINCT " + string.Join(",", fields) + " FROM vw_ClientsItems WHERE Status = 'A' AND "
                + "(AssetNumber LIKE ? OR SerialNum LIKE ? OR Description LIKE ? OR ChipID LIKE ? OR upper(ChipID) = ?) ORDER BY AssetNumber LIMIT " + MaxSearchResults;

            // A null ChipID is replaced with an empty string before ToUpper so the call does not
            // throw.
            return database.Query<vw_ClientsItems>(sql, value, value, value, value, (ChipID ?? string.Empty).ToUpper());
        }

        public List<vw_ClientsItems> QuickSearchClientsItemsFromView(string searchValue)
        {
            string value = "%" + searchValue + "%";
            // Unlike QuickSearchBarQuery, this returns all columns with no DISTINCT, no exact-chip
            // test and no LIMIT.
            return database.Query<vw_ClientsItems>("SELECT * FROM vw_ClientsItems WHERE Status = 'A' AND (AssetNumber LIKE ? OR SerialNum LIKE ? OR Description LIKE ? OR ChipID LIKE ?) ORDER BY AssetNumber",
                value, value, value, value);
        }

        #endregion

        #region vw_BasicAsset

        public List<vw_BasicAsset> GetBasicAssets()
        {
            return database.Query<vw_BasicAsset>("SELECT * FROM vw_BasicAsset");
        }

        public vw_BasicAsset GetBasicAssetFromViewByItemUID(int ItemUID)
        {
            // Takes the first view row for the item, or null when there is none.
            return database.Query<vw_BasicAsset>("SELECT * FROM vw_BasicAsset WHERE ItemUID = ?", ItemUID).FirstOrDefault();
        }

        public vw_BasicAsset GetBasicAssetByChipID(string ChipID)
        {
            // Both sides are uppercased, so chip matching ignores case. Only chip links with
            // Status A count. ChipID must not be null, since ToUpper is called on it.
            return database.Query<vw_BasicAsset>("SELECT * FROM vw_BasicAsset WHERE ItemUID IN (SELECT ItemUID FROM ChipsOnItem WHERE upper(ChipID) = ? AND Status = 'A')", ChipID.ToUpper()).FirstOrDefault();
        }

        #endregion

        #region vw_ClientsItems

        public List<vw_ClientsItems> GetClientsItemsFromView()
        {
            return database.Query<vw_ClientsItems>("SELECT * FROM vw_ClientsItems");
        }

        public List<vw_ClientsItems> GetClientsItemsFromViewByItemUID(int ItemUID)
        {
            return database.Query<vw_ClientsItems>("SELECT * FROM vw_ClientsItems WHERE ItemUID = ?", ItemUID);
        }

        public vw_ClientsItems GetClientsItemFromViewByItemUID(int ItemUID)
        {
            // The comparison evaluates to 1 or 0 in SQLite, so DESC puts rows with an active chip
            // link first. An item with no active chip still comes back, through its other rows.
            return database.Query<vw_ClientsItems>("SELECT * FROM vw_ClientsItems WHERE ItemUID = ? ORDER BY ChipsOnItemStatus = 'A' DESC", ItemUID).FirstOrDefault();
        }

        public vw_ClientsItems GetClientsItemFromViewByChipID(string ChipID)
        {
            // Both the chip link and the asset must have Status A, otherwise the result is null.
            return database.Query<vw_ClientsItems>("SELECT * FROM vw_ClientsItems WHERE upper(ChipID) = ? AND ChipsOnItemStatus = 'A' AND Status = 'A'", ChipID.ToUpper()).FirstOrDefault();
        }

        /// <summary>
        /// Assets by asset #: the exact number (any case) or every asset whose number contains it.
        /// </summary>
        public List<vw_ClientsItems> GetClientsItemsFromViewByAssetNumber(string AssetNumber, bool exactMatch)
        {
            if (exactMatch)
            {
                // Both sides are uppercased, so "ab1" finds "AB1". AssetNumber must not be null.
                return database.Query<vw_ClientsItems>("SELECT * FROM vw_ClientsItems WHERE upper(AssetNumber) = ?", AssetNumber.ToUpper());
            }

            // A contains-match, with no upper call on either side.
            return database.Query<vw_ClientsItems>("SELECT * FROM vw_ClientsItems WHERE AssetNumber LIKE ?", "%" + AssetNumber + "%");
        }

        public List<vw_ClientsItems> GetClientsItemsFromViewByChipIDorAssetNumber(string searchValue)
        {
            // The same uppercased value is bound twice, once for the chip and once for the asset
            // number. An asset-number hit can return one row per chip of that item.
            return database.Query<vw_ClientsItems>("SELECT * FROM vw_ClientsItems WHERE (upper(ChipID) = ? AND ChipsOnItemStatus = 'A') OR upper(AssetNumber) = ?", searchValue.ToUpper(), searchValue.ToUpper());
        }

        public List<vw_ClientsItems> GetClientsItemsByParentID(int ParentItemUID)
        {
            // Child rows with Status D are excluded, and grouping gives one row per child item,
            // sorted by asset number.
            return database.Query<vw_ClientsItems>("SELECT * FROM vw_ClientsItems WHERE ParentItemUID = ? AND Status <> 'D' GROUP BY ItemUID ORDER BY AssetNumber", ParentItemUID);
        }

        #endregion

        #region Other views

        public List<vw_ItemsAttributes> GetItemsAttributesFromView()
        {
            return database.Query<vw_ItemsAttributes>("SELECT * FROM vw_ItemsAttributes");
        }

        public List<vw_ItemsAttributes> GetItemsAttributesByItemUID(int ItemUID)
        {
            return database.Query<vw_ItemsAttributes>("SELECT * FROM vw_ItemsAttributes WHERE ItemUID = ?", ItemUID);
        }

        public List<vw_AttributesByItem> GetAttributesByItemsFromView(int ItemUID)
        {
            return database.Query<vw_AttributesByItem>("SELECT * FROM vw_AttributesByItem WHERE ItemUID = ?", ItemUID);
        }

        public List<vw_OpResultsByItem> GetOpResultsByItemFromView(int ItemUID)
        {
            return database.Query<vw_OpResultsByItem>("SELECT * FROM vw_OpResultsByItem WHERE ItemUID = ?", ItemUID);
        }

        public List<vw_PartiallyCompletedOpResults> GetPartiallyCompletedOpsFromView()
        {
            return database.Query<vw_PartiallyCompletedOpResults>("SELECT * FROM vw_PartiallyCompletedOpResults");
        }

        public List<vw_PartiallyCompletedOpResults> GetPartiallyCompletedOpsFromViewByItemUID(int ItemUID)
        {
            return database.Query<vw_PartiallyCompletedOpResults>("SELECT * FROM vw_PartiallyCompletedOpResults WHERE ItemUID = ?", ItemUID);
        }

        public List<vw_ClientsOpsOnItemsWOSchedules> GetClientsOpsOnItemsWOSchedulesFromView()
        {
            return database.Query<vw_ClientsOpsOnItemsWOSchedules>("SELECT * FROM vw_ClientsOpsOnItemsWOSchedules");
        }

        public List<vw_ClientsOpsOnItemsWOSchedules> GetClientsOpsOnItemsWOSchedulesFromView(int ItemUID)
        {
            return database.Query<vw_ClientsOpsOnItemsWOSchedules>("SELECT * FROM vw_ClientsOpsOnItemsWOSchedules WHERE ItemUID = ?", ItemUID);
        }

        public List<vw_ClientsOpsTasks> GetClientsOpsTasksFromView(int OperationID)
        {
            return database.Query<vw_ClientsOpsTasks>("SELECT * FROM vw_ClientsOpsTasks WHERE OperationID = ?", OperationID);
        }

        /// <summary>
        /// The operation's tasks that belong to no client.
        /// </summary>
        public List<vw_ClientsOpsTasks> GetClientsOpsSystemTasksFromView(int OperationID)
        {
            return database.Query<vw_ClientsOpsTasks>("SELECT * FROM vw_ClientsOpsTasks WHERE OperationID = ? AND ClientUID = 0", OperationID);
        }

        public List<vw_ClientsOpsTasks> GetClientsOpsTasksFromViewByTaskID(int TaskID)
        {
            return database.Query<vw_ClientsOpsTasks>("SELECT * FROM vw_ClientsOpsTasks WHERE TaskID = ?", TaskID);
        }

        public List<vw_ClientsOpsTasks> GetClientsOpsTasksFromViewByTaskIDs(List<int> TaskIDs, int OperationID)
        {
            // Only OperationID is bound; the task IDs are written into the SQL text by InList.
            return database.Query<vw_ClientsOpsTasks>("SELECT * FROM vw_ClientsOpsTasks WHERE OperationID = ? AND TaskID IN " + InList(TaskIDs), OperationID);
        }

        public List<vw_ClientsCustomers> GetClientsCustomersFromView()
        {
            return database.Query<vw_ClientsCustomers>("SELECT * FROM vw_ClientsCustomers");
        }

        public List<vw_ClientsCustomers> GetClientsCustomersByCustomersClientUIDFromView(int CustomersClientUID)
        {
            return database.Query<vw_ClientsCustomers>("SELECT * FROM vw_ClientsCustomers WHERE CustomersClientUID = ?", CustomersClientUID);
        }

        public List<vw_ClientCategoryAttributes> GetClientCategoryAttributesFromView()
        {
            return database.Query<vw_ClientCategoryAttributes>("SELECT * FROM vw_ClientCategoryAttributes");
        }

        public List<vw_ClientCategoryAttributes> GetClientCategoryAttributesFromView(int ClientUID, int CategoryID)
        {
            return database.Query<vw_ClientCategoryAttributes>("SELECT * FROM vw_ClientCategoryAttributes WHERE ClientUID = ? AND CategoryID = ?", ClientUID, CategoryID);
        }

        public List<vw_ClientCategoryAttributes> GetClientCategoryAttributesFromViewByCategoryID(int CategoryID)
        {
            return database.Query<vw_ClientCategoryAttributes>("SELECT * FROM vw_ClientCategoryAttributes WHERE CategoryID = ?", CategoryID);
        }

        public List<vw_ClientCategoryAttributes> GetClientCategoryAttributesFromViewByCategoryIDs(List<int> CategoryIDs)
        {
            // The category IDs are inlined by InList, and no parameters are bound.
            return database.Query<vw_ClientCategoryAttributes>("SELECT * FROM vw_ClientCategoryAttributes WHERE CategoryID IN " + InList(CategoryIDs));
        }

        public List<vw_ClientCategoryAttributes> GetClientCategoryAttributesFromViewByClientUID(int ClientUID)
        {
            return database.Query<vw_ClientCategoryAttributes>("SELECT * FROM vw_ClientCategoryAttributes WHERE ClientUID = ?", ClientUID);
        }

        public List<vw_CategoriesAttributesPrefills> GetClientCategoryAttributesPrefillsFromView()
        {
            return database.Query<vw_CategoriesAttributesPrefills>("SELECT * FROM vw_CategoriesAttributesPrefills");
        }

        public List<vw_CategoriesAttributesPrefills> GetClientCategoryAttributesPrefillsFromView(int CatsAttribsPrefillsID)
        {
            return database.Query<vw_CategoriesAttributesPrefills>("SELECT * FROM vw_CategoriesAttributesPrefills WHERE CatsAttribsPrefillsID = ?", CatsAttribsPrefillsID);
        }

        public List<vw_CategoriesAttributesPrefills> GetAttributesPrefillsDataByCategoryIDFromView(List<int> CategoryIDs)
        {
            // Only prefills with Status A for the listed categories come back.
            return database.Query<vw_CategoriesAttributesPrefills>("SELECT * FROM vw_CategoriesAttributesPrefills WHERE Status = 'A' AND CategoryID IN " + InList(CategoryIDs));
        }

        /// <summary>
        /// Categories under the parent (read from the Category table: there is no vw_ClientsCategories script).
        /// </summary>
        public List<vw_ClientsCategories> GetClientsCategoriesFromViewByParentID(int ParentID)
        {
            // Only these five columns are selected, so no other column of the view type is read by
            // this query.
            return database.Query<vw_ClientsCategories>("SELECT CategoryID, ShortDescription, ParentID, ModifiedDate, Status FROM Category WHERE ParentID = ?", ParentID);
        }

        #endregion
    }
}
