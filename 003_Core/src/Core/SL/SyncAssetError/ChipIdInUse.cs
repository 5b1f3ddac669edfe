using Core.DL;
using System.Xml.Serialization;

namespace Core.SL.SyncAssetError
{
    /// <summary>
    /// A container class for a FAREnterprise asset that has been rejected by
    /// the Webservice when its Chip ID is already assigned to another asset.
    /// Contains the uid, asset number, category, chip and location for
    /// easy display to the user
    /// </summary>
    [XmlRootAttribute("ChipIdInUse")]
    public class ChipIdInUse : AssetError
    {
        /// <summary>
        /// Serialized next to the base fields so the conflicting chip can be shown with the asset.
        /// </summary>
        [XmlElementAttribute("ChipID")]
        public string ChipID { get; set; }

        /// <summary>
        /// Needed for XML serialization
        /// </summary>
        public ChipIdInUse() { }

        /// <summary>
        /// Used to created a ChipIdInUse object based on description above
        /// </summary>
        /// <param name="ItemUID">ItemUID of the asset with WS conflict</param>
        /// <param name="db">Mobile database connection object</param>
        /// <param name="ChipID">ChipID of the incoming asset</param>
        public ChipIdInUse(int ItemUID, Database db, string ChipID)
            : base(ItemUID, db)
        {
            // Set after the base lookup, even when that lookup found nothing.
            this.ChipID = ChipID;
        }
    }
}
