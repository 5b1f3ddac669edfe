using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Provider;
using Android.Net;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Android.Content.PM;

using ZXing.Mobile;
using Square.Picasso;

using Core.BL;
using Core.SAL;

using PribeVio;
using PribeVio.AL;

using PribeVio.AL.DataManagers;

using Android.Runtime;
using ParentChild;




namespace PribeVio.Screens
{
	public partial class act_asset_create_edit_v2 : LocationActivity, ActivityCompat.IOnRequestPermissionsResultCallback
	{
		#region Activity implementation 

		#region Private methods

		public async Task autoSyncUpload()
		{
            var uploadAgent = new MyUploadAgent(this);
            uploadAgent.setUploadAttachmentMethod( IC_Common_Android.MySyncManager.UploadFileToWebServer );
            
			RunOnUiThread(() => {
				myPageDialog = new MyProgressDialog(this, "Auto-syncing", "Updating online records");
			});
            
            uploadAgent.OnUploadFailed += uploadAgent_OnUploadFailed;
            var newItemUIDsFromOnline = new List<int[]>();

            uploadAgent.OnAssetUploaded += (sender, e) =>
            {
                int oldOne, newOne;
                if (int.TryParse(e.OriginalPrimaryKey, out oldOne) && int.TryParse(e.NewPrimaryKey, out newOne))
                {
                    var array = new int[2] { oldOne, newOne };
                    newItemUIDsFromOnline.Add(array);
                }
            };

			var counter = 1;

            int[] itemUIDs;

            if (_activityMode == ActivityMode.MULTI && _newItemUIDs != null && _newItemUIDs.Length > 0)
                itemUIDs = _newItemUIDs;
            else if (_assetUpdateAgent != null) //Do un-synced assets
                itemUIDs = ((AssetUpdateAgent)_assetUpdateAgent).AffectedItemUIDList.ToArray();
            else
                itemUIDs = new int[1] { _completeItem.Item.ItemUID };

	        RunOnUiThread(()=> { 
            	myPageDialog.Indeterminate = false;
                uploadAgent.OnUploadProgressIncremented += (sender, e) => {
				  	var progress = MyUploadAgent.GetProgressAsPercent(e.TotalEvents, itemUIDs.Length, e.CompletedEvents, counter - 1);					  					  
					 RunOnUiThread(() => { myPageDialog.Progress = progress; });					  
					  Log.d(TAG, string.Format("Progress updated {0}%", progress));
                };
                myPageDialog.Show();
            });

            Log.d(TAG, string.Format("beginning asset upload loop for {0} assets", itemUIDs.Length));

  			var np = new MyUploadAgent.MyUploadParameters();

			foreach (var itemUID in itemUIDs)
			{
                Log.d(TAG, string.Format("preparing to upload for ItemUID: {0}", itemUID));

				Log.d(TAG, string.Format("this is the start of loop {0}", counter));

                np.PrimaryKey = itemUID.ToString();
		        
                try
                {
                    var logMe = await uploadAgent.UploadData(np);
                        
                    Log.d(TAG, string.Format("finished uploading ItemUID: {0}", itemUID));
					Log.d(TAG, string.Format("this is the end of loop {0}", counter));
                    Log.d(TAG, logMe );
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        IC_Common_Android.NotifyUserOfException(ex, this, "Check Sync ErrorLog: ");
                    });

                    break;
                }
                
                ++counter;
			}

            //POST-host translation layers
            for (int n = 0; n < itemUIDs.Length; ++n)
            {
                foreach (var newIds in newItemUIDsFromOnline)
                {
                    if (newIds[0] == itemUIDs[n])
                        itemUIDs[n] = newIds[1];
                }
            }

            _newItemUIDs = itemUIDs; //Overwrite old item uids w/ new ones

            try
            {
                RunOnUiThread(() => 
                {
                    myPageDialog.Dismiss();
                });
            }
            catch ( Exception )
            {

            }

			Log.d(TAG, "autoSyncUpload() completed");
		}//end - autoSyncUpload


        #endregion

		#endregion

	}//end - act_asset_create_edit_v2 : Activity


}//end - namespace PribeVio
