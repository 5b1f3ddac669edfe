/*
 * A lookup row for interval units, keyed by a short string code rather than a number.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
  public class CertIntervalUnits
  {
    [MaxLength(6)]
    [XmlElement("CertIntervalUnitsID")]
    [PrimaryKey]
    public string CertIntervalUnitsID { get; set; }

    [MaxLength(50)]
    [XmlElement("Description")]
    public string Description { get; set; }

    [XmlElement("ModifiedDate")]
    public DateTime ModifiedDate { get; set; }

    [XmlElement("RequiresUpload")]
    public bool RequiresUpload { get; set; }

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor, and this one provides it.
    /// </summary>
    public CertIntervalUnits()
    {

    }
  }
}
