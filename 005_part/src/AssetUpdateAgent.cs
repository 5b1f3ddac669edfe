/*
 * Coordinates saving an edited asset together with its parent/child relatives, and asks the user
 * how far a change should reach. The constructor loads the parent and subscribes to the prompt.
 * InitilizeAgent then walks the relationship tree and snapshots the stored location, status and
 * owner; only after that can UpdateAsset, RemoveAssetFromParent or ProcessScrap run. Each public
 * call either saves at once or shows a prompt and returns, and the user's answer comes back
 * through _userPrompt_OnResponseReceived, which picks the database worker. Progress and results go
 * out through three events, and every touched item is recorded in AffectedItemUIDList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ParentChild
{
    public class AssetUpdateAgent
    {
        /// <summary>
        /// Button captions exposed for whatever implements IAssetInterface; the agent itself never
        /// reads them.
        /// </summary>
        public struct StringLiterals
        {
            public const string BTN_UPDATE_ALL = "Update All Related Assets";
            public const string BTN_UPDATE_ASSET_ONLY = "Only Update This Asset";
            public const string BTN_REMOVE_AND_SELECT_NEW_CHILD = "Yes, choose a replacement Asset ";
            public const string BTN_REMOVE_ONLY = "No, just disassociate the Assets";
            public const string BTN_DELETE_CHILD_ONLY = "No, just delete this child Asset";
            public const string BTN_CANCEL = "Cancel";
        }
        /// <summary>
        /// Stored status codes. Deleted and Scrapped filter relatives, Active is exempt from
        /// notable status changes, and Deleted marks a child being removed.
        /// </summary>
        private struct Status
        {
            public const string Active = "A";
            public const string OutOfService = "I";
            public const string Scrapped = "S";
            public const string Deleted = "D";
            public const string Partial = "P";
            public const string Conflict = "C";
            public const string Hidden = "H";
        }

        private const string TAG = "AssetUpdateAgent";
        /// <summary>
        /// Limit on recursive tree expansion in getChildItems and GetChildItemUIDs.
        /// </summary>
        private const int MAX_RECURSION = 100;
        /// <summary>
        /// Debug helpers; both do nothing until SetDebug supplies a writer.
        /// </summary>
        private void d(string message)
        {
            if (_writer != null)
                _writer.WriteLine(TAG, message);
        }
        private void e(string message, Exception ex)
        {
            if (_writer != null)
                _writer.WriteException(TAG, message, ex);
        }

        /// <summary>
        /// Set at the end of InitilizeAgent; the public operations throw
        /// AgentNotInitilizedException while it is false.
        /// </summary>
        private bool _initialized;
        private IAssetDataSource _ds;
        private IAssetInterface _userPrompt;
        /// <summary>
        /// Relatives gathered by InitilizeAgent, excluding this asset; UpdateAsset may narrow it to
        /// direct children.
        /// </summary>
        private List<Item> _childItems;
        private Item _parentItem;
        private Item _item;
        private List<ChipsOnItem> _chipsOnItems;
        /// <summary>
        /// Item UIDs touched by the current operation; a scrap run replaces the list instead of
        /// appending to it.
        /// </summary>
        private List<int> _affectedItemUidList;
        private bool _isParent;
        private int _relatedChildAssetCount;
        private bool _parentIsNotDeleted;
        private int _saveProgressPercent;
        /// <summary>
        /// Shared across the whole getChildItems walk, so it caps the total number of expanded
        /// nodes, not the depth.
        /// </summary>
        private int _recursiveChildLoops;
        /// <summary>
        /// Values re-read from the data source by InitilizeAgent, so edits already made to _item
        /// can be detected; they stay 0, null and 0 when there are no relatives.
        /// </summary>
        private int _originalLocation;
        private int _originalOwner;
        private string _originalStatus;
        /// <summary>
        /// Cleared by the REMOVE_ONLY and CONTINUE_FORCE_DISASSOCIATE answers, so the completion
        /// event does not ask for a replacement.
        /// </summary>
        private bool _requireSelectNew = true;
        private bool _reqLocUpdate;
        private bool _isNotableStatusUpdate;
        private enum AddChildMode { ADD_TO_PARENT, ADD_TO_THIS_ASSET }
        private AddChildMode _addChildMode;
        private bool _isScrapOperation;
        private bool _limitToChildren;
        private bool _deletingChild;
        private string _gpsCoordinates;
        
        public Item Asset { get { return _item; } }
        public List<int> AffectedItemUIDList { get { return _affectedItemUidList; } }
        public bool IsParent { get { return _isParent; } }
        public int RelatedChildAssetCount { get { return _relatedChildAssetCount; } }
        public bool ParentIsNotDeleted { get { return _parentIsNotDeleted; } }
        /// <summary>
        /// Falls back to the item's own coordinates when no override has been set or the override
        /// is empty; related assets receive this value when they are moved.
        /// </summary>
        public string GpsCoordinates
        {
            get
            {
                if (string.IsNullOrEmpty(_gpsCoordinates))
                    return _item.GpsCoordinates;
                return _gpsCoordinates;
            }
            set
            {
                _gpsCoordinates = value;
            }
        }

        /// <summary>
        /// The events start with empty handlers, so raising them with no subscribers does not
        /// throw.
        /// </summary>
        public event EventHandler OnProcessScrapComplete = (x, y) => { };

        public delegate void AssetProgressUpdated(AssetProgressUpdatedEventArgs e);
        public event AssetProgressUpdated OnAssetProgressUpdated = (x) => { };

        public delegate void SaveAssetComplete(object sender, SaveAssetCompleteEventArgs e);
        public event SaveAssetComplete OnSaveAssetComplete = (x, y) => { };

        #region constructors/initilizers
        public AssetUpdateAgent(Item item, List<ChipsOnItem> chips, IAssetInterface userPrompt, IAssetDataSource dataSource)
        {
            _item = item;
            _chipsOnItems = chips;
            _userPrompt = userPrompt;
            _ds = dataSource;

            _childItems = new List<Item>();
            _affectedItemUidList = new List<int>();

            // Any stored child makes this asset a parent, which decides whether ProcessScrap
            // prompts.
            var count = _ds.GetCountChildAssets(_item.ItemUID);
            _isParent = count > 0;
               
            // _parentIsNotDeleted stays false when there is no parent UID or the parent record
            // cannot be found.
            if (_item.ParentItemUID != null)
            {
                _parentItem = _ds.GetItemByItemUID((int)_item.ParentItemUID);
                if (_parentItem != null)
                    _parentIsNotDeleted = _parentItem.Status != Status.Deleted;
            }
            else
                _parentIsNotDeleted = false;

            // Subscribed here, so every prompt shown later routes its answer back through the same
            // handler.
            _userPrompt.OnResponseReceived += _userPrompt_OnResponseReceived;
        }

        /// <summary>
        /// Rounded percentage, 0 when either part is zero; for example 2 of 3 gives 66.67, which
        /// becomes 67, and 1 of 8 gives 12.5, which Math.Round's default rounding turns into 12.
        /// </summary>
        private int getPercent(int numerator, int denominator)
        {
            if (denominator == 0 || numerator == 0)
                return 0;

            var p = (float)(numerator / (float)(denominator) * 100);

            return (int)Math.Round((double)p, 0);
        }

        /// <summary>
        /// Must be awaited before the public operations. With a live parent, the walk starts at the
        /// parent, so siblings and their descendants are included; otherwise only this asset's
        /// descendants are.
        /// </summary>
        public async Task InitilizeAgent()
        {
            d("in InitilizeAgent");

            if (_parentIsNotDeleted)
            {
                d("getting children starting with parent");
                await getChildItems((int)_item.ParentItemUID, _childItems);
                
            }
            else
            {
                d("getting children starting with this asset");
                await getChildItems(_item.ItemUID, _childItems);

            }

            // The snapshot is taken only when there are relatives; otherwise UpdateAsset compares
            // against the default values.
            if (_parentIsNotDeleted || childItemCount > 0)
            {
                d("checking location and status");
                var temp = _ds.GetItemByItemUID(_item.ItemUID);
                _originalLocation = temp.LocationID;
                _originalStatus = temp.Status;
                _originalOwner = temp.OwnerClientUID;
            }

            _initialized = true;
            d("finish InitilizeAgent");
            
        }
        #endregion

        #region ui-related methods
        private int childItemCount
        {
            get { return _childItems.Count; }
        }

        private void showChooseChildDialog(AddChildMode mode)
        {
            d("in showChooseChildDialog");
            _addChildMode = mode;
            _userPrompt.SetTitle("Choose New Child Asset");
            _userPrompt.SetMessage(string.Empty);
            _userPrompt.SetInterfaceType(AssetInterfaceType.CHOOSE_NEW_CHILD);
            _userPrompt.Show();
        }

        /// <summary>
        /// Uses _parentItem, so it is reached only when the parent is loaded and not deleted.
        /// </summary>
        private void showDeletingChildPrompt()
        {
            d("in showDeletingChildPrompt");
            var count = childItemCount;

            _userPrompt.SetTitle("Attention!");
            _userPrompt.SetMessage(string.Format("This asset is a child of\n\"{0}\"\nWould you like to choose a replacement Asset?",
            _parentItem.AssetNumber));
            _userPrompt.SetDisclaimerText(DISCLAIMER);
            _userPrompt.SetInterfaceType(AssetInterfaceType.REMOVE_CHILD_OPTIONS);
            _userPrompt.Show();
        }

        private void showForcedDisassociatePrompt()
        {
            d("in showForcedDisassociatePrompt");
            _userPrompt.SetTitle("Attention!");
            _userPrompt.SetMessage("You are tranferring a child asset! This will break the Parent/Child relationship.");
            _userPrompt.SetDisclaimerText(string.Empty);
            _userPrompt.SetInterfaceType(AssetInterfaceType.FORCE_DISASSOCIATE);
            _userPrompt.Show();
        }
        /// <summary>
        /// Shown under the relationship prompts.
        /// </summary>
        public const string DISCLAIMER = "This will not affect the Parent/Child association.";
        /// <summary>
        /// For a live parent with no other relatives the count reads "no", and since plural is true
        /// for any count but 1, the text ends "which has no additional children."
        /// </summary>
        private void showUpdateAllAlert()
        {
            d("in showUpdateAllAlert");
            var message = string.Empty;
            var plural = !(childItemCount == 1);

            if (_parentIsNotDeleted && !_limitToChildren)
            {
                message = string.Format("This asset is a child of\n\"{0}\"\n which has {1} additional {2}",
                _parentItem.AssetNumber,
                childItemCount != 0 ? childItemCount.ToString() : "no",
                plural ? "children." : "child.");
            }
            else
            {
                message = string.Format("This asset has {0} child {1}", childItemCount, plural ? "assets." : "asset.");
            }

            _userPrompt.SetTitle("Attention!");
            _userPrompt.SetMessage(message);
            _userPrompt.SetDisclaimerText(DISCLAIMER);
            _userPrompt.SetInterfaceType(AssetInterfaceType.UPDATE_RELATIONSHIP_PROMPT);
            _userPrompt.Show();
        }
        #endregion

        #region database worker methods
        /// <summary>
        /// When a child is being deleted, its ParentItemUID is kept and only the status change is
        /// saved; otherwise the link is cleared before saving.
        /// </summary>
        private async void removeChildFromParent(bool openChooseChildDialog)
        {
            d("in removeChildFromParent");
            if (!_deletingChild)
                _item.ParentItemUID = null;

            await updateAsset();
        }

        /// <summary>
        /// An item UID of 0 means nothing was picked and is ignored. The chosen item is re-parented
        /// under the parent or this asset depending on the mode stored by showChooseChildDialog.
        /// The completion event carries this asset's UID, not the new child's.
        /// </summary>
        private async void addChildToParent(int itemUID)
        {
            d("in addChildToParent");
            if (itemUID != 0)
            {
                int parentItemUID = 0;
                if (_addChildMode == AddChildMode.ADD_TO_PARENT)
                    parentItemUID = _parentItem.ItemUID;
                else
                    parentItemUID = _item.ItemUID;

                var newChildItem = _ds.GetItemByItemUID(itemUID);
                newChildItem.ParentItemUID = parentItemUID;
                // A save is counted as successful only when SaveItem returns exactly 1.
                var success = (1 == await _ds.SaveItem(newChildItem, _ds.GetChipsOnItems(newChildItem.ItemUID)));
                _affectedItemUidList.Add(newChildItem.ItemUID);
                OnSaveAssetComplete(this, new SaveAssetCompleteEventArgs { Successful = success, ItemUID = _item.ItemUID });
            }
        }

        private async Task updateRelatedAssets()
        {
            d("in updateRelatedAssets");
            // Scrap mode saves nothing here: it reports the live relatives (neither Deleted nor
            // Scrapped) plus this asset, which updateAsset appends before raising
            // OnProcessScrapComplete.
            if (_isScrapOperation)
            {
                _affectedItemUidList = _childItems.Where(x => { return x.Status != Status.Deleted && x.Status != Status.Scrapped; }).Select(x => x.ItemUID).ToList();
                updateAsset();
                return;
            }

            // The total counts this asset, every collected relative, and the parent if it must
            // move. For example, 3 children with a parent elsewhere gives 5, so the first saved
            // child reports 20.
            var totalAssetsToUpdate = 1;
            totalAssetsToUpdate += childItemCount;

            if (_parentIsNotDeleted && _parentItem.LocationID != _item.LocationID)
                totalAssetsToUpdate++;

            var assetsSaved = 0;

            var eventArgs = new AssetProgressUpdatedEventArgs();

            foreach (var child in _childItems)
            {
                var childNeedsUpdate = false;

                // Deleted children keep their location, owner and coordinates, but their status is
                // still synced below.
                if (child.LocationID != _item.LocationID && child.Status != Status.Deleted)
                {
                    childNeedsUpdate = true;
                    child.OwnerClientUID = _item.OwnerClientUID;
                    child.GpsCoordinates = GpsCoordinates;
                    child.LocationID = _item.LocationID;
                }

                if (child.Status != _item.Status)
                {
                    childNeedsUpdate = true;
                    child.Status = _item.Status;
                }

                // Only changed children are saved and counted, so progress may never reach the
                // total; the final 100 comes from updateAsset.
                if (childNeedsUpdate)
                {
                    await _ds.SaveItem(child, _ds.GetChipsOnItems(child.ItemUID));
                    assetsSaved++;
                    _affectedItemUidList.Add(child.ItemUID);
                    eventArgs.PercentComplete = getPercent(assetsSaved, totalAssetsToUpdate);
                    OnAssetProgressUpdated(eventArgs);
                }
            }

            // The parent is saved only if its location differs, but it is counted and recorded as
            // affected either way.
            if (_parentIsNotDeleted && !_limitToChildren)
            {
                if (_parentItem.LocationID != _item.LocationID)
                {
                    _parentItem.GpsCoordinates = GpsCoordinates;
                    _parentItem.LocationID = _item.LocationID;
                    await _ds.SaveItem(_parentItem, _ds.GetChipsOnItems(_parentItem.ItemUID));
                }

                assetsSaved++;
                _affectedItemUidList.Add(_parentItem.ItemUID);
                eventArgs.PercentComplete = getPercent(assetsSaved, totalAssetsToUpdate);
                OnAssetProgressUpdated(eventArgs);
            }

            updateAsset();
        }
        
        private async Task updateAsset()
        {
            d("in updateAsset");
            // In scrap mode no save happens; the caller's OnProcessScrapComplete handler receives
            // control, with AffectedItemUIDList listing the items.
            if (_isScrapOperation)
            {
                _affectedItemUidList.Add(_item.ItemUID);
                OnProcessScrapComplete(this, null);
                return;
            }

            d("saving item");
            var success = (1 == await _ds.SaveItem(_item, _chipsOnItems));
            d("save success: " + success.ToString());
            _affectedItemUidList.Add(_item.ItemUID);
            OnAssetProgressUpdated(new AssetProgressUpdatedEventArgs { PercentComplete = 100 });
            // RequireNewAssetSelection is true only when a child was deleted and the user chose to
            // pick a replacement.
            OnSaveAssetComplete(this, new SaveAssetCompleteEventArgs { Successful = success, ItemUID = _item.ItemUID, RequireNewAssetSelection = _deletingChild && _requireSelectNew });
            d("finish updateAsset");
        }

        /// <summary>
        /// Post-order walk: each node's descendants are appended before the node's own children,
        /// and this asset is filtered out. For example, parent P with children this asset and B,
        /// where B has child C, yields [descendants of this asset..., C, B]. It always returns 0;
        /// the result is the filled list.
        /// </summary>
        private async Task<int> getChildItems(int parentItemUID, List<Item> childAssets)
        {
            if (_ds.GetCountChildAssets(parentItemUID) > 0)
            {
                if (_recursiveChildLoops++ < MAX_RECURSION)
                {
                    var children = new List<Item>();
                    children.AddRange(await _ds.GetChildItems(parentItemUID));

                    foreach (var child in children)
                        await getChildItems(child.ItemUID, childAssets);

                    childAssets.AddRange(children.Where(x => x.ItemUID != _item.ItemUID));
                }
            }
            return 0;
        }

        /// <summary>
        /// Static variant that collects UIDs without excluding any item. currentLevel is passed by
        /// value, so MAX_RECURSION bounds depth here. It returns whether the list holds anything,
        /// including entries already there on entry.
        /// </summary>
        public static async Task<bool> GetChildItemUIDs(IAssetDataSource datasource, int ParentItemUID, List<int> childItemUIDs, int currentLevel = 0)
        {
            if (datasource.GetCountChildAssets(ParentItemUID) > 0)
            {
                if (currentLevel++ < MAX_RECURSION)
                {
                    var children = new List<Item>();
                    children.AddRange(await datasource.GetChildItems(ParentItemUID));

                    foreach (var child in children)
                        await GetChildItemUIDs(datasource, child.ItemUID, childItemUIDs, currentLevel);

                    childItemUIDs.AddRange(children.Select(x => x.ItemUID));
                }
            }
            return childItemUIDs.Count > 0;
        }
        #endregion

        #region action-triggered events 
        /// <summary>
        /// UPDATE_CURRENT_ONLY and ASSET_CHOSEN run on the raising thread, while the others are
        /// started as tasks. CANCEL, YES and NO match no case and do nothing.
        /// </summary>
        void _userPrompt_OnResponseReceived(IAssetInterface sender, ResponseReceivedEventArgs e)
        {
            d("response received: " + e.Response.ToString());
            switch (e.Response)
            {
                case UserResponse.REMOVE_AND_SELECT_NEW_CHILD:
                    Task.Factory.StartNew(() => removeChildFromParent(true));
                    break;
                case UserResponse.REMOVE_ONLY:
                case UserResponse.CONTINUE_FORCE_DISASSOCIATE:
                    Task.Factory.StartNew(() => { _requireSelectNew = false; removeChildFromParent(false); });
                    break;
                case UserResponse.UPDATE_ALL:
                    Task.Factory.StartNew(async () => await updateRelatedAssets());
                    break;
                case UserResponse.UPDATE_CURRENT_ONLY:
                    updateAsset();
                    break;
                case UserResponse.ASSET_CHOSEN:
                    addChildToParent(e.ItemUID);
                    break;
            }
        }
        #endregion

        #region public methods
        public void UpdateAsset(bool forceStatusUpdate = false)
        {
            d("in UpdateAsset");
            if (!_initialized)
                throw new AgentNotInitilizedException();

            // A location change counts only against the snapshot from InitilizeAgent.
            _reqLocUpdate = _originalLocation == _item.LocationID ? false : true;
            // A change to any status except Active is notable; for example, Active to OutOfService
            // is notable, while OutOfService back to Active is not unless forced.
            _isNotableStatusUpdate = (_originalStatus != _item.Status && _item.Status != Status.Active) || forceStatusUpdate;

            if (_isNotableStatusUpdate)
            {
                d("is notable status update");
                // A notable status change reaches only this asset's direct children, never the
                // parent or siblings.
                _limitToChildren = true;

                if (_childItems != null)
                {
                    _childItems = _childItems.Where(x => x.ParentItemUID == _item.ItemUID).ToList();
                }

                // Deleting a child with a live parent goes to the replacement prompt; its answer
                // leads to removeChildFromParent, which keeps the link because _deletingChild is
                // set.
                if (_parentIsNotDeleted && _item.Status == Status.Deleted)
                {
                    _deletingChild = true;
                    showDeletingChildPrompt();
                    return;
                }
            }

            // Changing the owner of a child takes priority over the location prompt and forces a
            // disassociation.
            if (_parentIsNotDeleted && _item.OwnerClientUID != _originalOwner)
            {
                showForcedDisassociatePrompt();
                d("breaking from UpdateAsset");
                return;
            }

            if (_reqLocUpdate || _isNotableStatusUpdate)
            {
                // The prompt is needed only if relatives could be affected: collected children of
                // a parent, or a live parent when not limited to children.
                if ((_isParent && childItemCount > 0) || (_parentIsNotDeleted && !_limitToChildren))
                {
                    showUpdateAllAlert();
                    return;
                }
            }

            updateAsset();
            d("finish UpdateAsset");
        }

        /// <summary>
        /// Needs a loaded parent, since the message reads its asset number.
        /// </summary>
        public void RemoveAssetFromParent()
        {
            d("in RemoveAssetFromParent");
            if (!_initialized)
                throw new AgentNotInitilizedException();

            var message = string.Format("You are disassociating this asset from\n\"{0}\"\nDo you wish to choose a replacement?",
                    _parentItem.AssetNumber);

            _userPrompt.SetTitle("Attention!");
            _userPrompt.SetMessage(message);
            _userPrompt.SetInterfaceType(AssetInterfaceType.REMOVE_CHILD_OPTIONS);
            _userPrompt.Show();
        }

        public void AddChildAsset()
        {
            showChooseChildDialog(AddChildMode.ADD_TO_THIS_ASSET);
        }

        public void ProcessScrap()
        {
            d("in ProcessScrap");
            if (!_initialized)
                throw new AgentNotInitilizedException();

            // The flag makes a later UPDATE_ALL or UPDATE_CURRENT_ONLY answer take the scrap
            // branches instead of saving.
            _isScrapOperation = true;
            if (_isParent)
            {
                showUpdateAllAlert();
                return;
            }

            // A non-parent completes immediately, with only itself affected.
            _affectedItemUidList = new List<int> { _item.ItemUID };
            OnProcessScrapComplete(this, null);
        }

        public void SetDebug(IDebugWriter writer)
        {
            _writer = writer;
        }
        #endregion

        #region IDebugWriter
        private IDebugWriter _writer;
        #endregion

        #region custom EventArgs
        public class AssetProgressUpdatedEventArgs : System.EventArgs
        {
            /// <summary>
            /// 0 to 100, computed by getPercent or set to 100 when this asset is saved.
            /// </summary>
            public int PercentComplete;
        }

        public class SaveAssetCompleteEventArgs : System.EventArgs
        {
            public bool Successful;
            /// <summary>
            /// Tells the UI to offer the child picker after a deleted child was unlinked.
            /// </summary>
            public bool RequireNewAssetSelection;
            /// <summary>
            /// Always this agent's asset, even when a different item was re-parented.
            /// </summary>
            public int ItemUID;
        }
        #endregion

        #region exceptions
        public class AgentNotInitilizedException : Exception
        {
            public AgentNotInitilizedException()
                : base("AssetUpdateAgent.Initilize() has not been called on this intance of the object")
            { }
        }
        #endregion

        #region Response Enum
        /// <summary>
        /// CANCEL, YES and NO are not acted on by the agent.
        /// </summary>
        public enum UserResponse
        {
            REMOVE_AND_SELECT_NEW_CHILD,
            REMOVE_ONLY,
            UPDATE_ALL,
            UPDATE_CURRENT_ONLY,
            CANCEL,
            ASSET_CHOSEN,
            YES,
            NO,
            CONTINUE_FORCE_DISASSOCIATE
        }

        public delegate void UserResponded(IAssetInterface sender, ResponseReceivedEventArgs e);

        public class ResponseReceivedEventArgs : EventArgs
        {
            public UserResponse Response;
            /// <summary>
            /// Filled only with ASSET_CHOSEN; 0 means no selection.
            /// </summary>
            public int ItemUID;
        }
        #endregion

        #region Asset Interface Type Enum
        /// <summary>
        /// Passed to SetInterfaceType to choose which dialog layout and answers the prompt offers.
        /// </summary>
        public enum AssetInterfaceType
        {
            YES_NO,
            UPDATE_RELATIONSHIP_PROMPT,
            REMOVE_CHILD_OPTIONS,
            CHOOSE_NEW_CHILD,
            FORCE_DISASSOCIATE
        }
        #endregion

    }
}
