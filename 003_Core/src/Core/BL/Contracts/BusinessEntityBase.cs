/*
 * Gives each derived entity an auto-incremented integer primary key for the SQLite layer, excluded
 * from XML serialization.
 */
using System.Xml.Serialization;


using Core.DL.SQLite;
using Newtonsoft.Json;

namespace Core.BL.Contracts
{
    public abstract class BusinessEntityBase : IBusinessEntity
    {
        public BusinessEntityBase()
        {
        }

        [PrimaryKey]
        [AutoIncrement]
        [XmlIgnore]
        public int ID { get; set; }
    }
}
