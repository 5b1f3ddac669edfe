/*
 * Links a string UserID and an optional EmployeeID to a RestrictedCategoryID, keyed by
 * UsersCategoriesPermissionsID. Unlike its neighbours, it has no Status property.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    public class UserCategoryPermission
    {
        [XmlElement("UsersCategoriesPermissionsID"), PrimaryKey]
        public int UsersCategoriesPermissionsID { get; set; }

        [XmlElement("UserID"), MaxLength(36)]
        public string UserID { get; set; }

        /// <summary>
        /// Nullable, so a record can carry a UserID with no employee number.
        /// </summary>
        [XmlElement("EmployeeID")]
        public int? EmployeeID { get; set; }

        [XmlElement("RestrictedCategoryID")]
        public int RestrictedCategoryID { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
