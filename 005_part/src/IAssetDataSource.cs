/*
 * Storage operations the agent uses to read relatives and save items with their chips.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ParentChild
{
    public interface IAssetDataSource
    {
        int GetCountChildAssets(int ItemUID);
        Item GetItemByItemUID(int ItemUID);
        /// <summary>
        /// The agent treats a result of exactly 1 as success.
        /// </summary>
        Task<int> SaveItem(Item item, IEnumerable<ChipsOnItem> chipsOnItems);
        Task<IEnumerable<Item>> GetChildItems(int parentItemUID);
        IEnumerable<ChipsOnItem> GetChipsOnItems(int ItemUID);
    }
}
