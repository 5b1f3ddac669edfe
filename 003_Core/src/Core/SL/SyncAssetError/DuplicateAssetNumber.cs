using Core.DL;
using System.Xml.Serialization;

namespace Core.SL.SyncAssetError
{
    /// <summary>
    /// A container class for a FAREnterprise asset that has been rejected by
    /// the Webservice when its Asset Number is already assigned to another asset.
    /// Contains the uid, asset number, category and location for
    /// easy display to the user
    /// </summary>
    [XmlRootAttribute("DuplicateAssetNumber")]
    public class DuplicateAssetNumber : AssetError
    {
        /// <summary>
        /// Needed for XML serialization
        /// </summary>
        public DuplicateAssetNumber() { }

        /// <summary>
        /// Used to created a DuplicateAssetNumber object based on description above
        /// </summary>
        /// <param name="ItemUID">ItemUID of the asset with WS conflict</param>
        /// <param name="db">The Mobile DB connection object</param>
        /// <param name="AssetNumber">Asset number of the incoming asset</param>
        public DuplicateAssetNumber(int ItemUID, Database db, string AssetNumber)
            : base(ItemUID, db)
        {
            // Replaces the asset number the base constructor read from the database. The incoming,
            // conflicting number is shown instead, even when the lookup found nothing.
            this.AssetNumber = AssetNumber;
        }
    }
}
