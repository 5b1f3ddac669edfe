using System.Xml.Serialization;
using core = Core.BL;

namespace Core.SL.SyncAssetError
{
    /// <summary>
    /// A container class for a FAREnterprise asset that has been rejected by
    /// the Webservice. Contains the uid, asset number, category, and
    /// location for easy display to the user
    /// </summary>
    [XmlRootAttribute("AssetError")]
    public abstract class AssetError
    {
        private DL.Database _db;

        [XmlElementAttribute("ItemUID")]
        public int ItemUID { get; set; }

        [XmlElementAttribute("AssetNumber")]
        public string AssetNumber { get; set; }

        [XmlElementAttribute("Category")]
        public string Category { get; set; }

        [XmlElementAttribute("Location")]
        public string Location { get; set; }

        /// <summary>
        /// Needed for XML serialization
        /// </summary>
        public AssetError() { }

        /// <summary>
        /// Given the itemUID for the asset looks up the required information
        /// for assignment to the properties of the class
        /// </summary>
        /// <param name="ItemUID">ItemUID of the asset with WS conflict</param>
        /// <param name="db">Mobile database connection object</param>
        public AssetError(int ItemUID, DL.Database db)
        {
            _db = db;

            // With no database this empty instance is never replaced, so the properties below are
            // still copied from it and ItemUID is still set.
            core.vw_BasicAsset asset = new core.vw_BasicAsset();
            if (_db != null)
            {
                asset = _db.GetBasicAssetFromViewByItemUID(ItemUID);
            }

            // The lookup may return null. In that case every property keeps its default and
            // ItemUID stays 0, so the error cannot be traced back to the asset.
            if (asset != null)
            {
                this.ItemUID = ItemUID;
                AssetNumber = asset.AssetNumber;
                Category = asset.CategoryDescription;
                Location = asset.LocationLongDescription;
            }
        }
    }
}
