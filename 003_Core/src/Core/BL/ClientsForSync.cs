/*
 * A one-column row holding only a client UID, which is also its key.
 */
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
  public class ClientsForSync
  {
    [PrimaryKey]
    [XmlElement("ClientUID")]
    public int ClientUID { get; set; }
  }
}
