/*
 * Holds one image entry for a client, with its descriptor, usage type, file name of up to 50
 * characters, status, and the image bytes themselves.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    public class vw_ClientImages
    {
        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }

        [XmlElement("ClientImagesID")]
        public int ClientImagesID { get; set; }

        [XmlElement("ImageDescriptorID"), MaxLength(50)]
        public string ImageDescriptorID { get; set; }

        [XmlElement("Description"), MaxLength(250)]
        public string Description { get; set; }

        /// <summary>
        /// XmlSerializer writes a byte array as base64 text, so the XML form is about a third
        /// larger than the raw image.
        /// </summary>
        [XmlElement("Image")]
        public Byte[] Image { get; set; }

        [XmlElement("ImageUsageTypeID"), MaxLength(50)]
        public string ImageUsageTypeID { get; set; }

        [XmlElement("ImageID")]
        public int? ImageID { get; set; }

        [XmlElement("Filename"), MaxLength(50)]
        public string Filename { get; set; }

        [XmlElement("Status"), MaxLength(1)]
        public string Status { get; set; }

        [XmlElement("ImageDescription"), MaxLength(50)]
        public string ImageDescription { get; set; }
    }
}
