/*
 * Builds an asset update agent from a CompleteItem by converting its item and chip links through
 * MobileAssetDataSource.
 */
using System.Linq;
using ParentChild;

namespace Core.BL
{
	public class MobileAssetUpdateAgent : AssetUpdateAgent
	{
		public MobileAssetUpdateAgent(CompleteItem completeItem, IAssetInterface assetInterface, IAssetDataSource datasource):
			base(MobileAssetDataSource.convertItem(completeItem.Item), 
                MobileAssetDataSource.convertChipsOnItems(completeItem.ChipsOnItems).ToList(), 
				assetInterface, datasource)
		{
		}
	}
}
