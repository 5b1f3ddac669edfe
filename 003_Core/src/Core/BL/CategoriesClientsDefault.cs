/*
 * A per-client row of default certification and inspection settings for one category, exchanged as
 * XML and stored through the SQLite layer. Certification and inspection each get a parallel group
 * of fields: an operation ID, an interval, its unit code and a required flag.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class CategoryClientDefault
    {
      [PrimaryKey]
      [XmlElement("CategoriesClientsDefaultsID")]
      public int CategoriesClientsDefaultsID { get; set; }

      [XmlElement("CategoryID")]
      public int CategoryID { get; set; }

      [XmlElement("ClientUID")]
      public int ClientUID { get; set; }

      /// <summary>
      /// Nullable, so having no default operation is null rather than 0.
      /// </summary>
      [XmlElement("DefaultCertificationOpID")]
      public int? DefaultCertificationOpID { get; set; }

      [XmlElement("DefaultCertInterval")]
      public int? DefaultCertInterval { get; set; }

      /// <summary>
      /// The six-character limit equals the length allowed for CertIntervalUnits keys.
      /// </summary>
      [MaxLength(6)]
      [XmlElement("DefaultCertIntervalUnitsID")]
      public string DefaultCertIntervalUnitsID { get; set; }

      [XmlElement("DefaultPeriodicCertReqd")]
      public bool DefaultPeriodicCertReqd { get; set; }

      [XmlElement("DefaultInspectionOpID")]
      public int? DefaultInspectionOpID { get; set; }

      [XmlElement("DefaultInspInterval")]
      public int? DefaultInspInterval { get; set; }

      [MaxLength(6)]
      [XmlElement("DefaultInspIntervalUnitsID")]
      public string DefaultInspIntervalUnitsID { get; set; }

      [XmlElement("DefaultPeriodicInspReqd")]
      public bool DefaultPeriodicInspReqd
      {
        get;
        set;
      }

      [MaxLength(250)]
      [XmlElement("DefaultOpIDValuePath")]
      public string DefaultOpIDValuePath { get; set; }

      [XmlElement("ModifiedDate")]
      public DateTime ModifiedDate { get; set; }

      /// <summary>
      /// Unlike the other Status columns in these types, this one allows up to 50 characters.
      /// </summary>
      [MaxLength(50)]
      [XmlElement("Status")]
      public string Status { get; set; }

    [XmlElement("RequiresUpload")]
    public bool RequiresUpload { get; set; }
  }
}
