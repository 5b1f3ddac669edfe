/*
 * Adapts the local database to the ParentChild update agent's data-source interface. It converts
 * between Core's Item and ChipsOnItem and the ParentChild types by copying writable properties
 * that share a name and type. Reads convert Core rows to ParentChild objects. SaveItem converts
 * back and lays the values over the stored row, so fields ParentChild lacks keep their stored
 * values, then saves through ItemManager.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.DAL;
using Core.DL;
using ParentChild;

namespace Core.BL
{
	/// <summary>
	/// Hands the local database's assets and chips to the ParentChild update agent
	/// </summary>
	public class MobileAssetDataSource : IAssetDataSource
	{
		private Database _db;

		public MobileAssetDataSource(Database database)
		{
			_db = database;
		}

		public static ParentChild.Item convertItem(Item item)
		{
			return item == null ? null : copyProperties(item, new ParentChild.Item());
		}

		public static IEnumerable<ParentChild.ChipsOnItem> convertChipsOnItems(IEnumerable<ChipsOnItem> chipsOnItems)
		{
			// A null sequence becomes an empty one. Each chip is converted as the result is
			// enumerated.
			return (chipsOnItems ?? new List<ChipsOnItem>()).Select(c => copyProperties(c, new ParentChild.ChipsOnItem()));
		}

		/// <summary>
		/// copies the values of the properties both types share, by name
		/// </summary>
		private static T copyProperties<T>(object source, T target)
		{
			// Properties are read from the source's runtime type but looked up on T. A property
			// whose types differ, such as int on one side and int? on the other, is not copied.
			foreach (var sourceProperty in source.GetType().GetProperties())
			{
				var targetProperty = typeof(T).GetProperty(sourceProperty.Name);
				if (targetProperty != null && targetProperty.CanWrite && targetProperty.PropertyType == sourceProperty.PropertyType)
				{
					targetProperty.SetValue(target, sourceProperty.GetValue(source));
				}
			}
			return target;
		}

		public int GetCountChildAssets(int ItemUID)
		{
			return _db.getCountChildItems(ItemUID);
		}

		public ParentChild.Item GetItemByItemUID(int ItemUID)
		{
			return convertItem(_db.GetItemByItemUID(ItemUID));
		}

		public Task<int> SaveItem(ParentChild.Item item, IEnumerable<ParentChild.ChipsOnItem> chipsOnItems)
		{
			var completeItem = new CompleteItem()
			{
				Item = copyProperties(item, _db.GetItemByItemUID(item.ItemUID) ?? new Item()),
				ChipsOnItems = chipsOnItems.Select(c => copyProperties(c, new ChipsOnItem())).ToList()
			};
			return new ItemManager(_db).SaveItem(completeItem);
		}

		public Task<IEnumerable<ParentChild.Item>> GetChildItems(int parentItemUID)
		{
			// The query runs when this is called, and the result is wrapped in a completed Task.
			return Task.FromResult(_db.getChildItemsByParentItemUID(parentItemUID).Select(convertItem));
		}

		public IEnumerable<ParentChild.ChipsOnItem> GetChipsOnItems(int ItemUID)
		{
			return convertChipsOnItems(_db.GetChipsOnItemsByItemUID(ItemUID));
		}
	}
}
