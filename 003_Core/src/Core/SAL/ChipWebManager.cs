using System.Threading.Tasks;
using Core.BL;
using Core.DL;
using Core.SL;

namespace Core.SAL
{
    public class ChipWebManager : WebServiceManager
    {
        public ChipWebManager(WebServiceConnection webServiceConnection, Database database, Core.BL.Authentication.Authenticator.WebServiceToken webserviceToken) :
			base(webServiceConnection, database, webserviceToken)
		{
		}

        /// <summary>
        /// Looks the chip up online: the ItemUID of its asset, a CSV of ItemUIDs when several assets carry it, or empty when none does
        /// </summary>
        public async Task<string> GetItemUIDfromChipID(string ChipID)
		{
            var Client = WebService.GetClient();

            var wcfAsyncWrapper = new AsyncWrapper<getItemUIDbyChipIDCompletedEventArgs, string>(true);
            // Subscribe before starting the call so the completion event cannot fire before the
            // wrapper is listening.
            Client.getItemUIDbyChipIDCompleted += wcfAsyncWrapper.Event;
            Client.getItemUIDbyChipIDAsync(ChipID, Token.ClientUID);
            var itemUIDs = await wcfAsyncWrapper.Task;

            // A failed call surfaces on the wrapper's Exception and is converted to a sync
            // exception here instead of returning itemUIDs.
            if (wcfAsyncWrapper.Exception != null)
			{
				throw IC_Tools.GenerateSyncException(wcfAsyncWrapper.Exception);
            }

            return itemUIDs;
		}
	}
}
