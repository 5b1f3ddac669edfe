/*
 * Looks up client items on the web service from a comma-separated list of item UIDs and returns
 * them as vw_ClientsItems objects. The compressed XML reply is parsed into rows. Duplicate
 * ItemUIDs are dropped, keeping the first occurrence. Nothing is written to the database here.
 */
using System.Threading.Tasks;
using System.Xml.Linq;
using Core.BL;
using Core.DL;
using Core.SL;
using System.ServiceModel;
using System.Linq;
using System.Collections.Generic;

namespace Core.SAL
{
    public class vw_ClientsItemsWebManager : WebServiceManager
    {
        public vw_ClientsItemsWebManager(WebServiceConnection webServiceConnection, Database database, Core.BL.Authentication.Authenticator.WebServiceToken webserviceToken) :
			base(webServiceConnection, database, webserviceToken)
		{
		}

        /// <summary>
        /// The CSV string is sent exactly as given. Unlike other calls, no client UID or security
        /// value is sent.
        /// </summary>
        public async Task<List<vw_ClientsItems>> SearchItemsByItemUidCsv(string ItemUID_CSV)
		{
			var clientsItems = new List<vw_ClientsItems>();
            var Client = WebService.GetClient();

            var wcfAsyncWrapper = new AsyncWrapper<searchItemsByItemUIDsCompletedEventArgs, byte[]>(true);
            Client.searchItemsByItemUIDsCompleted += wcfAsyncWrapper.Event;
            Client.searchItemsByItemUIDsAsync(ItemUID_CSV);
            var payload = await wcfAsyncWrapper.Task;

            if (wcfAsyncWrapper.Exception != null)
			{
				// Any failure reported by the wrapper is turned into a sync exception through
				// GenerateSyncException before anything is parsed.
				throw IC_Tools.GenerateSyncException(wcfAsyncWrapper.Exception);
            }

            // The payload is parsed without a length check, so an empty or malformed reply throws
            // here.
            var xDoc = XDocument.Parse(IC_Tools.DecompressMyStringData(payload));

            // Description is read from the ItemDescription element. ItemUID, ItemSubCategoryUID,
            // LocationID and OwnerClientUID use .Value, so a missing value throws
            // InvalidOperationException.
            var clientsItemsFull =
                xDoc.Descendants(Tables_enum.vw_pribevio1_ClientsItems.ToString()).Select(x => new
                                                                                                    vw_ClientsItems
                {
                    ItemUID = IC_Tools.GetIntFromXmlElement(x, "ItemUID").Value,
                    ParentItemUID = IC_Tools.GetIntFromXmlElement(x, "ParentItemUID"),
                    Description = IC_Tools.GetStringFromXmlElement(x, "ItemDescription"),
                    AssetNumber = IC_Tools.GetStringFromXmlElement(x, "AssetNumber"),
                    SerialNum = IC_Tools.GetStringFromXmlElement(x, "SerialNum"),
                    ItemSubCategoryUID = IC_Tools.GetIntFromXmlElement(x, "ItemSubCategoryUID").Value,
                    CategoryDescription = IC_Tools.GetStringFromXmlElement(x, "CategoryDescription"),
                    LocationID = IC_Tools.GetIntFromXmlElement(x, "LocationID").Value,
                    LocationDescription = IC_Tools.GetStringFromXmlElement(x, "LocationDescription"),
                    LocationLongDescription = IC_Tools.GetStringFromXmlElement(x, "LocationLongDescription"),
                    OwnerClientUID = IC_Tools.GetIntFromXmlElement(x, "OwnerClientUID").Value,
                    OwnerClientName = IC_Tools.GetStringFromXmlElement(x, "OwnerClientName"),
                    LastCertDate = IC_Tools.GetDateTimeFromXmlElement(x, "LastCertDate"),
                    LastInspectionDate = IC_Tools.GetDateTimeFromXmlElement(x, "LastInspectionDate"),
                    InspectionStatus = IC_Tools.GetStringFromXmlElement(x, "InspectionStatus"),
                    CertStatus = IC_Tools.GetStringFromXmlElement(x, "CertStatus"),
                    Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                }).ToList();

            if (clientsItemsFull != null)
            {
                // Keeps the first row for each ItemUID in payload order. For example, rows with
                // ItemUIDs 5, 7 and 5 return only the first 5 and then 7.
                var itemUidValues = new List<int>();
                foreach (var row in clientsItemsFull)
                {
                    if (!itemUidValues.Contains(row.ItemUID))
                    {
                        itemUidValues.Add(row.ItemUID);
                        clientsItems.Add(row);
                    }
                }
            }

            return clientsItems;
		}
	}
}
