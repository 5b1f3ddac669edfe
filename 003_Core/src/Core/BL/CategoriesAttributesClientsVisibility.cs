/*
 * A plain row type that XmlSerializer reads and writes by its element names and that the SQLite
 * layer stores by its key and length attributes.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
  public class CategoriesAttributesClientsVisibility
  {
    [XmlElement("CategoriesAttributesClientsVisibilityID")]
    [PrimaryKey]
    public int CategoriesAttributesClientsVisibilityID { get; set; }

    [XmlElement("ClientUID")]
    public int ClientUID { get; set; }

    [XmlElement("CategoriesAttributesID")]
    public int CategoriesAttributesID { get; set; }

    [XmlElement("ModifiedDate")]
    public DateTime ModifiedDate { get; set; }

    [XmlElement("Status")]
    [MaxLength(1)]
    public string Status { get; set; }

    /// <summary>
    /// Non-nullable, so a missing element deserializes as false.
    /// </summary>
    [XmlElement("ExcludeOrInclude")]
    public bool ExcludeOrInclude { get; set; }
  }
}
