/*
 * Builds fixed SQL SELECT statements as strings for the data access layer. Each nested static
 * class keeps a private Select array of column expressions and a private From array. The From
 * array holds the first table, join keywords, join conditions and, in some classes, WHERE,
 * subquery or GROUP BY tokens. Its Script getter joins Select with commas and From with single
 * spaces into " SELECT ... FROM ...", and one class appends an ORDER BY. The FieldName overloads
 * and AddQuotes make the tokens, and the arrays are filled once, when a nested class is first
 * touched, so each read of Script returns the same text.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    /// <summary>
    /// Static holder for the token helpers and the nested script classes. The nested classes call
    /// FieldName and AddQuotes while their static arrays are initialised, so these helpers must not
    /// depend on any state of their own.
    /// </summary>
    public static class ScriptManager
    {
        /// <summary>
        /// Qualifies a column with its table and puts one leading space first, so FieldName("Item",
        /// "ItemUID") gives " Item.ItemUID". The leading space keeps a token apart from a preceding
        /// keyword or comma, even where the array is joined with "," and no space.
        /// </summary>
        public static string FieldName(string Table, string Field)
        {
            return " " + Table + "." + Field;
        }
        /// <summary>
        /// Unqualified form, used where the FROM source is a single object and its column names
        /// don't clash. FieldName("ItemUID") gives " ItemUID".
        /// </summary>
        public static string FieldName(string Field)
        {
            return " " + Field;
        }
        /// <summary>
        /// Qualified column with an output alias, so FieldName("Item", "Description",
        /// "ItemDescription") gives " Item.Description AS ItemDescription". The alias is the column
        /// name the result set exposes, and it tells apart same-named columns from different joined
        /// tables, such as several Status or ModifiedDate fields.
        /// </summary>
        public static string FieldName(string Table, string Field, string Alias)
        {
            return " " + Table + "." + Field + " AS " + Alias;
        }
        /// <summary>
        /// Wraps the value in single quotes with no other change, so AddQuotes("A") gives "'A'".
        /// This makes a SQL string literal from a short code value.
        /// </summary>
        public static string AddQuotes(string value)
        {
            return "'" + value + "'";
        }

        #region GetRefNumsForUploadScript

        /// <summary>
        /// Query that reads the Data text of result details. It keeps only details of OpResult rows
        /// passing the RequiresUpload test whose TaskID belongs to a Task with TaskType 'refnum'.
        /// </summary>
        public static class GetRefNumsForUploadScript
        {
            /// <summary>
            /// A single column, so the SELECT list is just " OpResultDetail.Data" and each returned
            /// row carries one value.
            /// </summary>
            private static string[] Select = { FieldName("OpResultDetail", "Data") };
            /// <summary>
            /// The From tokens carry the whole tail of the statement, both the join and the WHERE
            /// clause. The literal tokens carry their own trailing AND, so the conditions chain
            /// once joined with spaces. Empty and NULL Data are both excluded, and the TaskID
            /// filter is an IN subquery over Task, not a join, so a detail row appears at most once
            /// whatever Task holds.
            /// </summary>
            private static string[] From = { "OpResultDetail",
                                    "INNER JOIN",
                                    "OpResult",
                                    "ON",
                                    FieldName("OpResultDetail", "OpResultsGUID"),
                                    "=",
                                    FieldName("OpResult", "OpResultsGUID"),
                                    "WHERE",

                                    FieldName("OpResult", "RequiresUpload"),

                                    "= false AND",

                                    FieldName("OpResultDetail", "Data"),
                                    "<> '' AND",

                                    FieldName("OpResultDetail", "Data"),
                                    " IS NOT NULL AND",

                                    FieldName("OpResultDetail", "TaskID"),
                                    "IN (SELECT",

                                    FieldName("TaskID"),
                                    "FROM",
                                    "Task",
                                    "WHERE",

                                    "TaskType",
                                    "= 'refnum')"
            };

            /// <summary>
            /// Returns the statement, for example " SELECT  OpResultDetail.Data FROM OpResultDetail
            /// INNER JOIN OpResult ON  OpResultDetail.OpResultsGUID = ...". The doubled spaces come
            /// from FieldName's leading space and do no harm in SQL.
            /// </summary>
            public static string Script
            {
                set { }
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();

                    var sql = " SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms);
                    return sql;
                }
            }
        }
        #endregion

        #region vw_ClientsCustomersScript

        /// <summary>
        /// Query that lists ClientsCustomer link rows together with details of the client named by
        /// each link's CustomersClientUID.
        /// </summary>
        public static class vw_ClientsCustomersScript
        {
            /// <summary>
            /// The Client columns here describe the customer side of the link, because the join
            /// matches Client.ClientUID to ClientsCustomer.CustomersClientUID. That is why they are
            /// aliased with a Customers prefix, such as CustomersName. ModifiedDate and Status
            /// exist on both tables and get distinct aliases, so both survive in the result.
            /// </summary>
            private static string[] Select = { FieldName("ClientsCustomer", "ClientsCustomersID"),
                                    FieldName("ClientsCustomer", "ClientUID"),
                                    FieldName("ClientsCustomer", "CustomersClientUID", "CustomersClientUID"),
                                    FieldName("Client", "ClientType", "CustomersClientType"),
                                    FieldName("Client", "IsFullBlownClient", "CustomerIsFullBlownClient"),
                                    FieldName("Client", "CustomerID", "CustomersCustomerID"),
                                    FieldName("Client", "Name", "CustomersName"),
                                    FieldName("Client", "CreatedDate", "CustomersCreatedDate"),
                                    FieldName("ClientsCustomer", "CustomersClientUID"),
                                    FieldName("ClientsCustomer", "ModifiedDate","ClientsCustomersModifiedDate"),
                                    FieldName("ClientsCustomer", "Status", "ClientsCustomersStatus"),
                                    FieldName("Client", "ModifiedDate", "CustomersModifiedDate"),
                                    FieldName("Client", "Status", "CustomersStatus"),
                                    FieldName("ClientsCustomer", "SelectedForDataSync"),
                                    FieldName("ClientsCustomer", "CurrentlySynced")
            };
            /// <summary>
            /// An INNER JOIN, so a link row whose CustomersClientUID matches no Client row is left
            /// out of the result.
            /// </summary>
            private static string[] From = { "ClientsCustomer",
                                    "INNER JOIN",
                                    "Client",
                                    "ON",
                                    FieldName("ClientsCustomer", "CustomersClientUID"),
                                    "=",
                                    FieldName("Client", "ClientUID")
            };

            public static string Script
            {
                set { }
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();

                    // Gives " SELECT  ClientsCustomer.ClientsCustomersID,
                    // ClientsCustomer.ClientUID,... FROM ClientsCustomer INNER JOIN Client ON
                    // ...", with no WHERE clause, so every matched link row is returned.
                    var sql = " SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms);
                    return sql;
                }
            }

        }
        #endregion

        #region vw_BasicAssetScript

        /// <summary>
        /// Asset list query over Item, with category, location and owner names. It is the only
        /// script here that sorts its rows.
        /// </summary>
        public static class vw_BasicAssetScript
        {
            /// <summary>
            /// The last entry is a correlated subquery built with string.Format, where {0} is
            /// HasChildren, {1} is Item, {2} is ParentItemUID, {3} is ItemUID, {4} is Status and
            /// {5} is A. It expands to " case when(select count(*) from Item itms where
            /// itms.ParentItemUID = Item.ItemUID and itms.Status = 'A') &gt; 0 then 1 else 0 end as
            /// HasChildren". The alias itms keeps the inner rows apart from the outer Item row, so
            /// HasChildren is 1 when at least one Item with Status 'A' names this row as parent.
            /// </summary>
            private static string[] Select = { 
                FieldName("Item", "ItemUID"),
                FieldName("Item", "ParentItemUID"),
                FieldName("Item", "OwnerClientUID"),
                FieldName("Item", "Description"),
                FieldName("Item", "LocationID"),
                FieldName("Item", "Status"),
                FieldName("Item", "AssetNumber"),
                FieldName("Item", "SerialNum"),
                FieldName("Item", "LastCertDate"),
                FieldName("Item", "LastInspectionDate"),
                FieldName("Item", "InspectionInterval"),
                FieldName("Item", "CreatedDate"),
                FieldName("Item", "CreatedDateOffset"),
                FieldName("Item", "InServiceDate"),
                FieldName("Item", "ExpiryDate"),
                FieldName("Item", "OutOfServiceDate"),
                FieldName("Item", "LatestCertificationOpResultsGUID"),
                FieldName("Item", "KitID"),
                FieldName("Item", "NextCertDate"),
                FieldName("Item", "NextInspectionDate"),
                FieldName("Item", "InspectionStatus"),

                FieldName("Category", "CategoryID"),
                FieldName("Category", "ShortDescription", "CategoryDescription"),
                FieldName("Location", "ShortDescription", "LocationDescription"),
                FieldName("Location", "LongDescription","LocationLongDescription"),
                FieldName("Client", "Name", "OwnerClientName"),
                string.Format(" case when(select count(*) from {1} itms where itms.{2} = {1}.{3} and itms.{4} = '{5}') > 0 then 1 else 0 end as {0}",
                    "HasChildren","Item","ParentItemUID","ItemUID","Status","A")
            };
            /// <summary>
            /// The outer table stays unaliased as "Item" because the HasChildren subquery refers to
            /// it as Item.ItemUID. All three joins are INNER, so an item lacking a matching
            /// Category, Client or Location row is dropped from the list.
            /// </summary>
            private static string[] From = { "Item", 
                "INNER JOIN","Category","ON",FieldName("Item","ItemSubCategoryUID"),"=",FieldName("Category","CategoryID"),
                "INNER JOIN","Client","ON",FieldName("Item","OwnerClientUID"),"=",FieldName("Client","ClientUID"),
                "INNER JOIN","Location","ON",FieldName("Item","LocationID"),"=",FieldName("Location","LocationID")
            };
            public static string Script
            {
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();

                    // Same assembly as the other scripts, then ORDER BY Item.AssetNumber is added
                    // after the joins. Any WHERE tokens added to From would still come before the
                    // ORDER BY, as SQL requires.
                    var sql = " SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms) + string.Format(" ORDER BY {0}.{1}", "Item", "AssetNumber");
                    return sql;
                }
            }
        }
        #endregion

        #region vw_ClientsItemsScript

        /// <summary>
        /// Full item query used for a client's items, with location, category, chip and owner
        /// columns added.
        /// </summary>
        public static class vw_ClientsItemsScript
        {
            /// <summary>
            /// Item.Description is aliased to its own name, so the result column is still called
            /// Description. HasChildren is built like the one in vw_BasicAssetScript, except that
            /// it counts children whose Status is anything other than 'D'. So for a parent with two
            /// children in status 'D' and one in 'A', HasChildren is 1.
            /// </summary>
            private static string[] Select = { FieldName("Location", "LocationID"),
                                    FieldName("Location","ShortDescription","LocationDescription"),
                                    FieldName("Location","LongDescription","LocationLongDescription"),

                                    FieldName("Category", "CategoryID"),
                                    FieldName("Category","ShortDescription","CategoryDescription"),
                                    FieldName("ChipsOnItem","ChipID"),
                                    FieldName("ChipsOnItem","Status","ChipsOnItemStatus"),
                                    FieldName("Client","Name","OwnerClientName"),

                                    FieldName("Item","ItemUID"),
                                    FieldName("Item","ParentItemUID"),
                                   FieldName("Item","ParentItemValuePath"),
                                    FieldName("Item","OwnerClientUID"),
                                    FieldName("Item","Description","Description"),
                                    FieldName("Item","ItemSubCategoryUID"),
                                    FieldName("Item","ModifiedDate"),
                                    FieldName("Item","isLocation"),

                                    FieldName("Item","Status"),
                                    FieldName("Item","AssetNumber"),
                                    FieldName("Item","AssignedToEmployeeID"),
                                    FieldName("Item","SerialNum"),
                                    FieldName("Item","PeriodicCertRequired"),
                                    FieldName("Item","CertStatus"),
                                    FieldName("Item","LastCertDate"),
                                    FieldName("Item","CertInterval"),
                                    FieldName("Item","CertIntervalUnitsID"),

                                    FieldName("Item","NextCertDate"),
                                    FieldName("Item","PeriodicInspectionRequired"),
                                    FieldName("Item","InspectionStatus"),

                                    FieldName("Item","LastInspectionDate"),
                                    FieldName("Item","InspectionInterval"),
                                    FieldName("Item","InspectionIntervalUnitsID"),
                                    FieldName("Item","NextInspectionDate"),

                                    FieldName("Item","CreatedByReaderID"),
                                    FieldName("Item","CreatedByEmployeeID"),
                                    FieldName("Item","CreatedDate"),
                                    FieldName("Item","CreatedDateOffset"),
                                    FieldName("Item","InServiceDate"),
                                    FieldName("Item","ExpiryDate"),
                                    FieldName("Item","OutOfServiceDate"),

                                    FieldName("Item","InspectionSchedulesDetailsID"),
                                    FieldName("Item","CertificationSchedulesDetailsID"),
                                    FieldName("Item","LatestCertID"),
                                    FieldName("Item","Make"),
                                    FieldName("Item","Model"),
                                    FieldName("Item","LatestCertificationOpResultsGUID"),
                                    FieldName("Item","LatestInspectionOpResultsGUID"),

                                    FieldName("Item","UnavailableForRental"),
                                    FieldName("Item","RentalStatusID"),
                                    FieldName("Item","RentalItem"),
                                    FieldName("Item","LSIID"),

                                    FieldName("Item","ItemReorderProcessed"),

                                    FieldName("Item","KitID"),
                                    FieldName("Item","GpsCoordinates"),
                                    FieldName("Item","ModelID"),
                                    FieldName("Item","CatsAttribsPrefillsID"),
                                    FieldName("Item","EcoTakable"),
                                    string.Format(" case when(select count(*) from {1} itms where itms.{2} = {1}.{3} and itms.{4} <> '{5}') > 0 then 1 else 0 end as {0}",
                                    "HasChildren","Item","ParentItemUID","ItemUID","Status","D")
                                };
            /// <summary>
            /// Category, Location and ChipsOnItem use LEFT OUTER JOIN, so an item with no category,
            /// location or chip is still returned, with NULL in those columns. Only Client is an
            /// INNER JOIN, so an item must have a matching owner to appear at all. ChipsOnItem is
            /// joined on ItemUID, so an item with two ChipsOnItem rows comes back as two rows.
            /// </summary>
            private static string[] From = { "Item", 
                "LEFT OUTER JOIN","Category","ON",FieldName("Item","ItemSubCategoryUID"),"=",FieldName("Category","CategoryID"),
                "INNER JOIN","Client","ON",FieldName("Item","OwnerClientUID"),"=",FieldName("Client","ClientUID"),
                "LEFT OUTER JOIN","Location","ON",FieldName("Item","LocationID"),"=",FieldName("Location","LocationID"),
                "LEFT OUTER JOIN","ChipsOnItem","ON",FieldName("Item","ItemUID"),"=",FieldName("ChipsOnItem","ItemUID")
            };
            //omitted for now so it will retrieve even not yet set item to location
            private static string[] Where = { FieldName("ChipsOnItem","Status"),"=",AddQuotes("A") };
            public static string Script
            {
                set { }
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();
                    var wheres = Where.ToList();
                    // The statement is built from the Select and From tokens only, so it has no
                    // WHERE clause.
                    var sql = " SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms);
                    return sql;
                }
            }

        }
        #endregion

        #region vw_ClientsOpsTasksScript

        /// <summary>
        /// Query that lists each OperationTask row with the Task it points to and the Operation it
        /// belongs to.
        /// </summary>
        public static class vw_ClientsOpsTasksScript
        {
            /// <summary>
            /// ModifiedDate and Status of OperationTask keep their plain names, while the same
            /// columns from Operation and Task are aliased with a prefix, so the three do not
            /// collide in the result.
            /// </summary>
            private static string[] Select = { 
                FieldName("Operation","OperationType"),
                FieldName("Operation","ShortDescription","OperationDescription"),
                FieldName("Operation","ModifiedDate","OperationModifiedDate"),
                FieldName("Operation","Status","OperationStatus"),
                FieldName("OperationTask","OperationsTasksID"),
                FieldName("OperationTask","OperationID"),
                FieldName("OperationTask","TaskID"),
                FieldName("OperationTask","SortOrder"),
                FieldName("OperationTask","ModifiedDate"),
                FieldName("OperationTask","Status"),
                FieldName("Task","ClientUID"),
                FieldName("Task","ShortDescription","TaskDescription"),
                FieldName("Task","TaskType"),
                FieldName("Task","AssociatedAttributeAlias"),
                FieldName("Task","ModifiedDate","TaskModifiedDate"),
                FieldName("Task","Status","TaskStatus")
            };
            /// <summary>
            /// Both joins are INNER, so a row appears only when both its TaskID and its OperationID
            /// match existing rows.
            /// </summary>
            private static string[] From = { "OperationTask",
                "INNER JOIN","Task","ON",FieldName("OperationTask","TaskID"),"=",FieldName("Task","TaskID"),
                "INNER JOIN", "Operation", "ON", FieldName("OperationTask","OperationID"),"=",FieldName("Operation","OperationID")
            };
            public static string Script
            {
                set { }
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();

                    var sql = " SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms);
                    return sql;
                }
            }
        }
        #endregion

        #region vw_AttributesByItemScript

        /// <summary>
        /// Query that reads attribute rows by item from the object named vw_ItemsAttributes,
        /// keeping only those whose ItemUID also exists in Item.
        /// </summary>
        public static class vw_AttributesByItemScript
        {
            /// <summary>
            /// All columns are unqualified, since there is only one FROM source. Names such as
            /// ItemDescription, CategoryDescription, AttributeData, AttributeUnit and
            /// AttributeDescription match the aliases that vw_ItemsAttributesScript produces. So
            /// vw_ItemsAttributes has to expose those names for the statement to run.
            /// </summary>
            private static string[] Select =  {FieldName("ItemUID"),
                    FieldName("ItemDescription"),
                    FieldName("CategoryID"),
                    FieldName("CategoryDescription"),
                    FieldName("ClientUID"),
                    FieldName("AttributeID"),
                    FieldName("AttributeDescription"),
                    FieldName("ValidationType"),
                    FieldName("AttributeData"),
                    FieldName("AttributeUnit"),
                    FieldName("EditDuringOperation")
                };
            /// <summary>
            /// The filter is an IN subquery, " ItemUID IN ( SELECT  ItemUID FROM Item )". A row
            /// whose ItemUID has no Item row is dropped, and rows are not duplicated even if the
            /// subquery yields repeated values.
            /// </summary>
            private static string[] From = {"vw_ItemsAttributes",
                    "WHERE",
                    FieldName("ItemUID"),
                    "IN ( SELECT",
                    FieldName("ItemUID"),
                    "FROM",
                    "Item",
                    ")"};
            public static string Script
            {
                set { }
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();

                    // Unlike the other getters, this string starts with "SELECT" and no leading
                    // space. Any caller that puts the script after other text has to supply its
                    // own separator here.
                    var sql = "SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms);
                    return sql;
                }

            }
        }
        #endregion

        #region vw_CategoriesAttributesPrefills

        /// <summary>
        /// Query that returns category attribute prefill headers, one row per detail, together with
        /// the category description and attribute metadata.
        /// </summary>
        public static class vw_CategoriesAttributesPrefillsScript
        {
            /// <summary>
            /// Each header column repeats on every detail row of that header, so a prefill with
            /// three details gives three rows. Status is selected twice, once plain and once as
            /// CatsAttribsPrefillsStatus, so both names exist in the result.
            /// </summary>
            private static string[] Select = {  FieldName("CategoryAttributePrefill", "CatsAttribsPrefillsID"),
                                    FieldName("CategoryAttributePrefill", "ClientUID"),
                                    FieldName("CategoryAttributePrefill", "CategoryID"),
                                    FieldName("CategoryAttributePrefill", "Model"),
                                    FieldName("CategoryAttributePrefill", "PrefillDescription"),
                                    FieldName("CategoryAttributePrefill", "ModifiedDate", "CatsAttribsPrefillsModifiedDate"),
                                    FieldName("CategoryAttributePrefill", "Status"),
                                    FieldName("CategoryAttributePrefill", "Status", "CatsAttribsPrefillsStatus"),
                                    FieldName("CategoryAttributePrefill", "ModelID"),
                                    FieldName("CategoryAttributePrefill", "PartName"),
                                    FieldName("CategoryAttributePrefill", "PartNumber"),

                                    FieldName("CategoryAttributePrefillDetail", "CatsAttribsPrefillsDetailsID"),
                                    FieldName("CategoryAttributePrefillDetail", "AttributeID"),
                                    FieldName("CategoryAttributePrefillDetail", "Data"),

                                    FieldName("Category", "ShortDescription","CategoryShortDescription"),

                                    FieldName("Attribute", "Description","AttributeDescription"),
                                    FieldName("Attribute", "ValidationType","AttributeValidationType"),
                                    FieldName("Attribute", "Permissions","AttributePermissions")
                                    };
            /// <summary>
            /// The detail and Category joins are INNER, so a prefill with no detail rows, or with
            /// an unknown CategoryID, is left out. Attribute is a LEFT OUTER JOIN, so a detail
            /// whose AttributeID matches no Attribute row still appears, with NULL description,
            /// validation type and permissions.
            /// </summary>
            private static string[] From = { "CategoryAttributePrefill", 
                        "INNER JOIN","CategoryAttributePrefillDetail","ON",FieldName("CategoryAttributePrefill","CatsAttribsPrefillsID"),"=",FieldName("CategoryAttributePrefillDetail","CatsAttribsPrefillsID"),
                        "INNER JOIN","Category","ON",FieldName("CategoryAttributePrefill","CategoryID"),"=",FieldName("Category","CategoryID"),
                        "LEFT OUTER JOIN","Attribute","ON",FieldName("CategoryAttributePrefillDetail","AttributeID"),"=",FieldName("Attribute","AttributeID")
                    };
            public static string Script
            {
                set { }
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();
                    var sql = " SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms);
                    return sql;
                }
            }
        }
        #endregion

        #region vw_ClientCategoryAttributesScript

        /// <summary>
        /// Query that lists which attributes are assigned to which categories, together with the
        /// attribute and category details.
        /// </summary>
        public static class vw_ClientCategoryAttributesScript
        {
            /// <summary>
            /// ClientUID comes from Attribute, not from Category. ModifiedDate and Status of
            /// CategoriesAttributes keep plain names, while the Attribute copies take the
            /// AttributesModifiedDate and AttributesStatus aliases.
            /// </summary>
            private static string[] Select = {  FieldName("CategoriesAttributes","CategoriesAttributesID"),
                                FieldName("Attribute","ClientUID"),
                                FieldName("CategoriesAttributes", "CategoryID"),
                                FieldName("Category","ShortDescription","CategoryDescription"),
                                FieldName("CategoriesAttributes","AttributeID"),
                                FieldName("Attribute","Description","AttributeDescription"),
                                FieldName("Attribute", "AttributeAlias"),
                                FieldName("Attribute","ValidationType","AttributeValidationType"),
                                FieldName("Attribute","Permissions","AttributePermissions"),
                                FieldName("CategoriesAttributes","Mandatory"),
                                FieldName("CategoriesAttributes","SortOrder"),
                                FieldName("CategoriesAttributes","ModifiedDate"),
                                FieldName("Attribute","ModifiedDate","AttributesModifiedDate"),
                                FieldName("CategoriesAttributes","Status"),
                                FieldName("Attribute","Status","AttributesStatus"),
                                FieldName("Attribute","EditDuringOperation")
                            };
            /// <summary>
            /// In SQL a bare "JOIN" is an inner join, so both joins here drop CategoriesAttributes
            /// rows whose attribute or category is missing.
            /// </summary>
            private static string[] From = { "CategoriesAttributes",
                "JOIN","Attribute","ON",FieldName("CategoriesAttributes","AttributeID"),"=",FieldName("Attribute","AttributeID"),
                "INNER JOIN","Category","ON",FieldName("CategoriesAttributes","CategoryID"),"=",FieldName("Category","CategoryID")
            };

            public static string Script
            {
                set { }
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();

                    var sql = " SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms);
                    return sql;
                }
            }
        }

        #endregion

        #region vw_ItemsAttributesScript

        /// <summary>
        /// Query that returns item attribute values with the item, category, attribute, location
        /// and owner details each one needs.
        /// </summary>
        public static class vw_ItemsAttributesScript
        {
            /// <summary>
            /// Data and Unit are aliased to AttributeData and AttributeUnit, and Description to
            /// ItemDescription and AttributeDescription. These are the names that
            /// vw_AttributesByItemScript selects from vw_ItemsAttributes. Client.Name and
            /// Location.ShortDescription are not aliased, so the result columns are called Name and
            /// ShortDescription.
            /// </summary>
            private static string[] Select = { FieldName("ItemAttribute","ItemsAttributesID"),
                                FieldName("ItemAttribute","ItemUID"),
                                FieldName("ItemAttribute","AttributeID"),
                                FieldName("ItemAttribute","Data","AttributeData"),
                                FieldName("ItemAttribute","Unit","AttributeUnit"),
                                FieldName("ItemAttribute","ModifiedDate"),
                                FieldName("ItemAttribute","SortOrder"),
                                FieldName("ItemAttribute","Status","ItemsAttributesStatus"),
                                FieldName("ItemAttribute","ImageID"),
                                FieldName("Item","Description","ItemDescription"),
                                FieldName("Item", "OwnerClientUID"),
                                FieldName("Item","AssetNumber"),
                                FieldName("Item","Status"),
                                FieldName("Item","LocationID"),
                                FieldName("Category","CategoryID"),
                                FieldName("Category","ShortDescription", "CategoryDescription"),
                                FieldName("Category","ClientUID"),
                                FieldName("Client","Name"),
                                FieldName("Location","ShortDescription"),
                                FieldName("Attribute","Description", "AttributeDescription"),
                                FieldName("Attribute","AttributeAlias"),
                                FieldName("Attribute","ValidationType"),
                                FieldName("Attribute","Permissions"),
                                FieldName("Attribute","EditDuringOperation")
            };
            /// <summary>
            /// Four INNER JOINs mean an attribute row is returned only when its item, that item's
            /// category, the attribute and the item's location all exist. Client is the only LEFT
            /// OUTER JOIN, so an item without a matching owner keeps its rows, with NULL Name.
            /// </summary>
            private static string[] From = { "ItemAttribute",
                "INNER JOIN", "Item", "ON", FieldName("ItemAttribute","ItemUID"),"=",FieldName("Item","ItemUID"),
                "INNER JOIN", "Category", "ON", FieldName("Item","ItemSubCategoryUID"), "=", FieldName("Category","CategoryID"),
                "INNER JOIN","Attribute","ON",FieldName("ItemAttribute","AttributeID"),"=",FieldName("Attribute","AttributeID"),
                "INNER JOIN","Location","ON",FieldName("Item","LocationID"),"=",FieldName("Location","LocationID"),
                "LEFT OUTER JOIN","Client","ON",FieldName("Item","OwnerClientUID"),"=",FieldName("Client","ClientUID")
            };

            public static string Script
            {
                set { }
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();

                    var sql = " SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms);
                    return sql;
                }
            }
        }
        #endregion

        #region OpResultsByItem

        /// <summary>
        /// Query that returns one row for each operation result on an item. It adds the operation,
        /// item, category, location, chip, owner and three employee roles.
        /// </summary>
        public static class vw_OpResultsByItemScript
        {
            /// <summary>
            /// Employee is used three times. The plain Employee is the one on OpResult.EmployeeID,
            /// pribevio1_Employees_1 supplies that employee's manager, and pribevio1_Employees_2
            /// supplies the employee in OpResult.EnteredByEmployeeID. Their Name and Description
            /// columns are aliased, for example ManagerName and EnteredByName, so the three copies
            /// do not collide.
            /// </summary>
            private static string[] Select = {
                                    FieldName("Operation","OperationID"),
                                    FieldName("Operation","ClientUID"),
                                    FieldName("Operation", "OperationType"),
                                    FieldName("Operation","IsMasterForm"),
                                    FieldName("Operation","ShortDescription", "OperationDescription"),
                                    FieldName("Operation","LongDescription", "OperationLongDescription"),
                            
                                    FieldName("Item","ItemUID"),
                                    FieldName("Item","Description","ItemDescription"),
                                    FieldName("Item","OwnerClientUID"),
                                    FieldName("Item","AssetNumber"),
                                    FieldName("Item","SerialNum"),
                                    FieldName("Item","ItemSubCategoryUID", "CategoryID"),
                                    FieldName("Item","NextCertDate"),
                                    FieldName("Item","LastCertDate"),
                                    FieldName("Item","CertInterval"),
                                    FieldName("Item","CertIntervalUnitsID"),
                                    FieldName("Item","NextInspectionDate"),
                                    FieldName("Item","LastInspectionDate"), 
                                    FieldName("Item","InspectionInterval"),
                                    FieldName("Item","InspectionIntervalUnitsID"),
                            
                                    FieldName("Employee","EmployeeID"),
                                    FieldName("Employee","Name"), 
                                    FieldName("Employee","Description","EmployeeDescription"),
                                    FieldName("Employee","ManagerEmployeeID"),
                                    FieldName("Client","Name","OwnerClientName"),
                                    FieldName("Client","CustomerID","OwnerCustomerID"),
                                    FieldName("ChipsOnItem","ChipID"),
                                    FieldName("ChipsOnItem","Status","ChipsOnItemsStatus"),
                                    FieldName("Location","LocationID"),
                                    FieldName("Location","LongDescription", "LocationDescription"),
                                    FieldName("Location","ShortDescription","LocationShortDescription"),
                                    FieldName("Location","ValuePath", "LocationValuePath"),
                                    FieldName("Location","Notes","LocationNotes"),
                                    FieldName("Category","ShortDescription","CategoryDescription"),
                            
                                    FieldName("OpResult","WorkOrderID"),
                                    FieldName("OpResult","OpResultsGUID"), 
                                    FieldName("OpResult","CompletedDate"),
                                    FieldName("OpResult","RefNum"),
                                    FieldName("OpResult","CustRefNum"),
                                    FieldName("OpResult","CertRefNum"),
                                    FieldName("OpResult","OperationResult"),
                                    FieldName("OpResult","InspectionInstruction"),
                                    FieldName("OpResult","GenerateWorkOrder"),
                                    FieldName("OpResult","Comment"),
                                    FieldName("OpResult","Status"), 
                                    FieldName("OpResult","RequiresUpload"), 
                                    FieldName("OpResult","MasterFormOpResultsGUID"),
                                    FieldName("OpResult","EnteredByEmployeeID"),
                                    FieldName("pribevio1_Employees_1","Name","ManagerName"),
                                    FieldName("pribevio1_Employees_1","Description","ManagerDescription"),
                                    FieldName("pribevio1_Employees_2","Name","EnteredByName"),
                                    FieldName("pribevio1_Employees_2","Description","EnteredByDescription")
                                };

            /// <summary>
            /// The token "AS pribevio1_Employees_2 ON" carries both the alias and the ON keyword,
            /// so the join reads "LEFT OUTER JOIN Employee AS pribevio1_Employees_2 ON ...". The
            /// pribevio1_Employees_1 join refers to Employee.ManagerEmployeeID, so it has to come
            /// after the unaliased Employee join. The two aliased joins and ChipsOnItem are LEFT
            /// OUTER, so a missing manager, entry employee or chip gives NULLs and does not drop
            /// the result. A second chip on the item duplicates the row.
            /// </summary>
            private static string[] From = { "Operation",
                        "INNER JOIN", "OpResult", "ON", FieldName("Operation","OperationID"),"=",FieldName("OpResult","OperationID") ,
                        "INNER JOIN", "Item", "ON", FieldName("OpResult","ItemUID"),"=",FieldName("Item","ItemUID"), 
                        "INNER JOIN", "Employee", "ON", FieldName("OpResult","EmployeeID"),"=",FieldName("Employee","EmployeeID"), 
                        "INNER JOIN", "Client", "ON", FieldName("Item","OwnerClientUID"),"=",FieldName("Client","ClientUID"),
                        "INNER JOIN", "Category", "ON", FieldName("Item","ItemSubCategoryUID"), "=", FieldName("Category","CategoryID"), 
                        "INNER JOIN", "Location", "ON", FieldName("Item","LocationID"),"=",FieldName("Location","LocationID"),
                        "LEFT OUTER JOIN", "Employee", "AS pribevio1_Employees_2 ON", FieldName("OpResult","EnteredByEmployeeID"),"=",FieldName("pribevio1_Employees_2","EmployeeID"),
                        "LEFT OUTER JOIN", "Employee", "AS pribevio1_Employees_1 ON", FieldName("Employee","ManagerEmployeeID"),"=",FieldName("pribevio1_Employees_1","EmployeeID"),
                        "LEFT OUTER JOIN", "ChipsOnItem", "ON", FieldName("Item","ItemUID"),"=",FieldName("ChipsOnItem","ItemUID")
            };
            public static string Script
            {
                set { }
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();

                    var sql = " SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms);
                    return sql;
                }

            }
        }

        #endregion

        #region OpResultsByItemWOSchedule

        /// <summary>
        /// Query that lists scheduled operations on items for operations whose OperationType is
        /// 'Work Order', joined to the item, its location and its schedule details.
        /// </summary>
        public static class vw_ClientsOpsOnItemsWOSchedulesScript
        {
            /// <summary>
            /// ModifiedDate comes from three tables. The Operation and OperationOnItems copies are
            /// aliased ModifiedDate_Operations and ModifiedDate_OpsOnItems, and the
            /// SchedulesDetails copy keeps the plain name.
            /// </summary>
            private static string[] Select = {
                                    FieldName("Operation","OperationID"),
                                    FieldName("Operation","ClientUID"),
                                    FieldName("Operation", "OperationType"),
                                    FieldName("Operation","ShortDescription", "OperationDescription"),
                                    FieldName("Operation","CreatedByEmployeeID"),
                                    FieldName("Operation","CreatedDate"),
                                    FieldName("Operation","ModifiedDate","ModifiedDate_Operations"),
                            
                                    FieldName("OperationOnItems","ItemUID"),
                                    FieldName("OperationOnItems","WorkOrderID"),
                                    FieldName("OperationOnItems","OperationsOnItemsID"),
                                    FieldName("OperationOnItems","SchedulesDetailsID"),
                                    FieldName("OperationOnItems","ModifiedDate", "ModifiedDate_OpsOnItems"),
                                    FieldName("OperationOnItems","SchedulesID"),
                                    FieldName("Item","Description","ItemDescription"),
                                    FieldName("Item","Status", "ItemStatus"),
                                    FieldName("Item","AssetNumber"),
                                    FieldName("Location","LocationID"),
                                    FieldName("Location", "ShortDescription", "LocationDescription"),
                                    FieldName("SchedulesDetails", "ValidUntilDate"),
                                    FieldName("SchedulesDetails", "NextScheduleDate"),
                                    FieldName("SchedulesDetails","OverDueDate"),
                                    FieldName("SchedulesDetails","ScheduleDisabled"),
                                    FieldName("SchedulesDetails","LastCompletedDate"),
                                    FieldName("SchedulesDetails","Status"),
                                    FieldName("SchedulesDetails","ScheduleID"),
                                    FieldName("SchedulesDetails","ScheduleStatusID"),
                                    FieldName("SchedulesDetails","ModifiedDate")
                                };

            /// <summary>
            /// The WHERE clause is split over three tokens, which join to "WHERE (
            /// Operation.OperationType  = 'Work Order')". The last array element keeps a trailing
            /// comma, which C# array initialisers allow. Every join is INNER, so an
            /// OperationOnItems row with no SchedulesDetails match is not returned.
            /// </summary>
            private static string[] From = { "Operation",
                        "INNER JOIN", "OperationOnItems", "ON", FieldName("Operation","OperationID"),"=",FieldName("OperationOnItems","OperationID"),
                        "INNER JOIN", "Item", "ON", FieldName("OperationOnItems","ItemUID"),"=",FieldName("Item","ItemUID"),
                        "INNER JOIN", "Location", "ON", FieldName("Item","LocationID"),"=",FieldName("Location","LocationID"),
                        "INNER JOIN", "SchedulesDetails", "ON", FieldName("OperationOnItems","SchedulesDetailsID"),"=",FieldName("SchedulesDetails","SchedulesDetailsID"),
                        "WHERE (", FieldName("Operation", "OperationType"), " = 'Work Order')", 
            };
            public static string Script
            {
                set { }
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();

                    var sql = " SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms);
                    return sql;
                }

            }
        }

        #endregion
        #region vw_PartiallyCompletedOpResults

        /// <summary>
        /// Query for operation results whose Status is 'P'. Each row gets the operation, item and
        /// client details plus two reference values taken from the result's detail rows.
        /// </summary>
        public static class vw_PartiallyCompletedOpResults
        {
            /// <summary>
            /// Correlated scalar subquery, where [A] and [B] are bracket-quoted table aliases. For
            /// each outer row it returns the Data of the OpResultDetail whose task has TaskType
            /// 'REFNUM', or NULL when there is none. SQL Server raises an error if such a subquery
            /// yields more than one row, so at most one REFNUM detail may exist per OpResultsGUID.
            /// </summary>
            private static string SelectRefNum = "(SELECT A.Data FROM OpResultDetail[A] JOIN Task [B] ON A.TaskID = B.TaskID WHERE A.OpResultsGUID = " + FieldName("OpResult", "OpResultsGUID") + " AND B.TaskType = 'REFNUM') AS RefNum";
            /// <summary>
            /// Same pattern as SelectRefNum, but it matches TaskType 'CUSTREFNUM' and names the
            /// column CustRefNum.
            /// </summary>
            private static string SelectCustRefNum = "(SELECT A.Data FROM OpResultDetail[A] JOIN Task [B] ON A.TaskID = B.TaskID WHERE A.OpResultsGUID = " + FieldName("OpResult", "OpResultsGUID") + " AND B.TaskType = 'CUSTREFNUM') AS CustRefNum";
            /// <summary>
            /// This initialiser reads SelectRefNum and SelectCustRefNum, and C# runs static field
            /// initialisers in textual order. If those two fields were moved below this array, it
            /// would capture null, which string.Join writes as empty text, and the two subquery
            /// columns would silently vanish.
            /// </summary>
            private static string[] Select = {  FieldName("OpResult", "OpResultsGUID"),
                                    FieldName("OpResult","OperationID"),
                                    FieldName("Operation","ShortDescription"),
                                    FieldName("Item","ItemUID"),
                                    FieldName("Item", "AssetNumber"),
                                    FieldName("OpResult","CompletedDate"),
                                    FieldName("OpResult","InspectedOwnerClientUID"),
                                    FieldName("Client","Name"),
                                    FieldName("OpResult","MasterFormAlias"),
                                    FieldName("OpResult","GenerateWorkOrder"),
                                    SelectRefNum,
                                    SelectCustRefNum
                                };

            /// <summary>
            /// The GROUP BY lists every plain column of Select, so each OpResult gives one row even
            /// if joins repeat it. The subqueries can stay outside the GROUP BY because they depend
            /// only on the grouped OpResult.OpResultsGUID. From is joined with spaces, not commas,
            /// so each grouping token carries its own trailing comma except the last. A column
            /// added to Select has to be added here too, with a comma put on the entry before it.
            /// </summary>
            private static string[] From = { "OpResult", 
                        "INNER JOIN", "Operation", "ON", FieldName("OpResult","OperationID"),"=",FieldName("Operation","OperationID"),
                        "INNER JOIN", "Item", "ON", FieldName("OpResult","ItemUID"),"=",FieldName("Item","ItemUID"),
                        "LEFT OUTER JOIN", "Client", "ON", FieldName("OpResult","InspectedOwnerClientUID"),"=",FieldName("Client","ClientUID"),
                        "WHERE", FieldName("OpResult","Status"),"=","'P'",
                        "GROUP BY", FieldName("OpResult","OpResultsGUID") + ",", FieldName("OpResult","OperationID") + ",", FieldName("Operation","ShortDescription")  + ",", 
                                    FieldName("Item","ItemUID") + ",", FieldName("Item","AssetNumber") + ",", FieldName("OpResult","CompletedDate") + ",", FieldName("OpResult","InspectedOwnerClientUID") + ",",
                                    FieldName("Client","Name") + ",", FieldName("OpResult","MasterFormAlias") + ",", FieldName("OpResult","GenerateWorkOrder")
                        };
            public static string Script
            {
                set { }
                get
                {
                    var selects = Select.ToList();
                    var froms = From.ToList();

                    // The joined From text already holds the WHERE and GROUP BY, so this yields "
                    // SELECT ... FROM OpResult INNER JOIN Operation ... WHERE  OpResult.Status =
                    // 'P' GROUP BY  OpResult.OpResultsGUID, ...". Nothing may be appended between
                    // the WHERE and the GROUP BY.
                    var sql = " SELECT " + string.Join(",", selects) + " FROM " + string.Join(" ", froms);
                    return sql;
                }
            }
        }

        #endregion
    }
}
