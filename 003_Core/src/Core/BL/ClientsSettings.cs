/*
 * One client setting, made of an optional numeric ID, a type, a name, a text value and a usage
 * type, exchanged as XML and stored through the SQLite layer.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class ClientSetting
    {
        [PrimaryKey]
        [XmlElement("ClientsSettingsID")]
        public int ClientsSettingsID { get; set; }

        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }

        /// <summary>
        /// Nullable, so a row may have no SettingID while still holding SettingType and Setting
        /// text.
        /// </summary>
        [XmlElement("SettingID")]
        public int? SettingID { get; set; }

        [MaxLength(50)]
        [XmlElement("SettingType")]
        public string SettingType { get; set; }

        [MaxLength(50)]
        [XmlElement("Setting")]
        public string Setting { get; set; }

        /// <summary>
        /// The value is kept as text of up to 250 characters, whatever kind of setting it is.
        /// </summary>
        [MaxLength(250)]
        [XmlElement("Value")]
        public string Value { get; set; }

        [MaxLength(50)]
        [XmlElement("UsageType")]
        public string UsageType { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        
        [MaxLength(1)]
        [XmlElement("Status")]
        public string Status { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
