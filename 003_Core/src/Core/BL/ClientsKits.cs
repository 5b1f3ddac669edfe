/*
 * A join row pairing a client UID with a kit ID under its own integer key, with no date or status.
 */
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
  public class ClientsKits
  {
    [PrimaryKey]
    [XmlElement("ClientsKitsID")]
    public int ClientsKitsID { get; set; }

    [XmlElement("ClientUID")]
    public int ClientUID { get; set; }

    [XmlElement("KitID")]
    public int KitID { get; set; }

    [XmlElement("RequiresUpload")]
    public bool RequiresUpload { get; set; }
  }
}
