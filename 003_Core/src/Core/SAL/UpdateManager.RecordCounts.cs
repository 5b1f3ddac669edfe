/*
 * Counts, per data group, how many records the web service has to send for a client, so that sync
 * progress can be measured against those totals. Each GetRecordCount_ methods makes one or more
 * count calls, each with the same retry loop. The loop gets a fresh client, awaits the call's
 * Completed event through an AsyncWrapper, and then either stores the counts in SyncProgressData
 * and raises the matching Count*_Completed handler, or retries or throws. Status lines with
 * timestamps go out through SyncUpdateNotification at the start, at each retry and at the end. The
 * two Clear methods set the per-table progress counters under SyncProgressData back to zero.
 */
using System;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Core.BL;
using ParentChild;
using Core.SL;
using System.ServiceModel;

namespace Core.SAL
{
   public abstract partial class UpdateManager
    {
       /// <summary>
       /// Gets the client-wide record counts as an int array from countRecordsForClientData and
       /// stores the whole array in SyncProgressData.ClientDataRecords. It returns true whenever it
       /// finishes without throwing. Any failure that is not retried comes out as an exception, so
       /// callers never see false.
       /// </summary>
       private async Task<bool> GetRecordCount_ClientData(int ClientUID, DateTime ModifiedSince)
       {
           // retry tells the do-while whether to run again. failures counts the failed attempts of
           // this call and also caps them against IC_Online_Sync.RETRIES.
           bool retry = false;
           int failures = 0;

           // The status text is the local time in "yyyy-MM-dd HH:mm:ss" form, then ": " and a
           // fixed tag. Every notification in this file uses that format and passes null as the
           // sender.
           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_ClientData begin" });
           // The loop only ends through success or an exception. Trace with RETRIES = 3: failures
           // 0, 1 and 2 each retry and step up to 1, 2 and 3. At 3 the condition 3 <= 3 still
           // holds, so a fourth attempt runs. If that one fails, 3 < 3 is false and the method
           // throws. That makes RETRIES + 1 attempts in all.
           do
           {
               // Each attempt gets a new client from _webservice_Connection and a new waiter, so a
               // retry never reuses the handler that was subscribed on an earlier, failed client.
               MobileWebServiceClient PingClient = _webservice_Connection.GetClient();
               AsyncWrapper<countRecordsForClientDataCompletedEventArgs, int[]> Countwaiter = new AsyncWrapper<countRecordsForClientDataCompletedEventArgs, int[]>(true);
               // The wrapper's handler is attached before the async call starts, so the Completed
               // event cannot fire before anyone is listening for it.
               PingClient.countRecordsForClientDataCompleted += Countwaiter.Event;
               PingClient.countRecordsForClientDataAsync(ClientUID, ModifiedSince);

               // The task finishes when the Completed event fires. A failed call does not throw
               // here. The wrapper's Exception property is set instead, and the code below checks
               // it.
               int[] results = await Countwaiter.Task;
               if (Countwaiter.Exception != null)
               {
                   // Connectivity is checked only after the first failure. If the service cannot
                   // be reached at all, the method throws CannotCommunicateWithWebServiceException
                   // at once and skips every retry. Later failures skip this check.
                   if (failures == 0)
                   {
                       if (!await IC_Online_Sync.canConnectToWebService(_webservice_Connection))
                       {
                           throw new CannotCommunicateWithWebServiceException();
                       }
                   }
                    // if theres a network error, sleep then try again
                    if (failures < IC_Online_Sync.RETRIES)
                   {
                       // A TimeoutException retries at once. Every other exception waits
                       // IC_Online_Sync.SLEEPTIME before the next attempt.
                       if (Countwaiter.Exception.GetType() != typeof(TimeoutException))
                       {
                           SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                       }
                         // The count in the message is read before the increment, so the first
                         // retry reports "retry 0".
                         SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_ClientData retry " + failures});
                           retry = true;
                       ++failures;
                       }
                   else
                   {
                        // The attempt limit is used up. A timeout is wrapped in
                        // WebServiceTimeOutException with a label for the data group, and any
                        // other exception is passed to IC_Tools.GenerateSyncException, whose
                        // result is thrown.
                        if (Countwaiter.Exception.GetType() == typeof(TimeoutException))
                       {
                           throw new WebServiceTimeOutException("Count Client Data", (TimeoutException)Countwaiter.Exception);
                       }
                       throw IC_Tools.GenerateSyncException(Countwaiter.Exception);
                   }

               }
               else
               {
                   // The whole array from the service is stored as returned. The order and length
                   // of its entries are set by the service, not checked here.
                   SyncProgressData.ClientDataRecords = results;
                   // The completion handler runs only after the counts are stored, so it reads the
                   // new totals.
                   CountClientData_Completed(null, null);
                   retry = false;
               }
           }
           while (retry && failures <= IC_Online_Sync.RETRIES);

           // The "end" message is reached only after a successful attempt, because every failure
           // path that does not retry throws.
           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_ClientData end" });
           return true;
       }

       /// <summary>
       /// Gets five separate item-related counts, one web call per phase, and puts each in its own
       /// slot of a new SyncProgressData.ItemDataRecords array. The phases run in order, and each
       /// must succeed before the next starts. If any phase throws, the slots after it stay 0.
       /// ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime and refresh go unchanged to
       /// all five calls.
       /// </summary>
       private async Task<bool> GetRecordCount_ItemData(int ClientUID, int[] CustomersUidArray, DateTime ModifiedSince, DateTime SyncStartTime, bool refresh)
       {
           bool retry = false;
           int failures = 0;
           // The array is replaced before any call, so a sync that has run before starts this
           // method with all five slots at zero.
           SyncProgressData.ItemDataRecords = new int[5]; // items, items attributes, chips on items, items files, files
           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_ItemData begin" });
           // Phase 1 fills slot 0 from countItemsRecords. The retry rules match
           // GetRecordCount_ClientData, but here the result is a single int, not an array.
           do
           {
               int results;

               MobileWebServiceClient ItemCountClient = _webservice_Connection.GetClient();
               AsyncWrapper<countItemsRecordsCompletedEventArgs, int> ItemCountwaiter = new AsyncWrapper<countItemsRecordsCompletedEventArgs, int>(true);

               ItemCountClient.countItemsRecordsCompleted += ItemCountwaiter.Event;
               ItemCountClient.countItemsRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh);
               // As in the other loops, the await itself does not throw. ItemCountwaiter.Exception
               // tells failure from success.
               results = await ItemCountwaiter.Task;
               if (ItemCountwaiter.Exception != null)
               {
                   // Each phase checks connectivity again on its own first failure, because
                   // failures is reset to zero at the start of each phase.
                   if (failures == 0)
                   {
                       if (!await IC_Online_Sync.canConnectToWebService(_webservice_Connection))
                       {
                           throw new CannotCommunicateWithWebServiceException();
                       }
                   }
                   // if theres a network error, sleep then try again
                   if (failures < IC_Online_Sync.RETRIES)
                   {
                       // Timeouts retry without the SLEEPTIME pause, the same as in every count
                       // loop here.
                       if (ItemCountwaiter.Exception.GetType() != typeof(TimeoutException))
                       {
                           SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                       }
                       // All five phases share the "GetRecordCount_ItemData retry" tag. The number
                       // after it is the per-phase failure count, so the log does not show which
                       // phase is retrying.
                       SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_ItemData retry " + failures });
                       retry = true;
                       failures++;
                   }
                   else
                   {
                        // All five phases use the same "Count Asset Data" label in
                        // WebServiceTimeOutException, so the exception does not tell which item
                        // count timed out.
                        if (ItemCountwaiter.Exception.GetType() == typeof(TimeoutException))
                       {
                           throw new WebServiceTimeOutException("Count Asset Data", (TimeoutException)ItemCountwaiter.Exception);
                       }
                       throw IC_Tools.GenerateSyncException(ItemCountwaiter.Exception);
                   }
               }
               else
               {
                   // Slot 0 holds the count returned by countItemsRecords.
                   SyncProgressData.ItemDataRecords[0] = results;
                   // CountItemData_Completed is raised after each phase, five times per method
                   // call, and each time only a few more slots are filled in.
                   CountItemData_Completed(null, null);
                   retry = false;
               }
           }
           while (retry && failures <= IC_Online_Sync.RETRIES);

        //ItemsAttributes Record Count
           failures = 0;
           // Phase 2 fills slot 1 from countItemsAttributesRecords. retry is left as it was,
           // because a finished phase has always set it to false, and a do-while runs its body
           // once anyway.
           do
           {
               int results;

               MobileWebServiceClient ItemCountClient = _webservice_Connection.GetClient();
               AsyncWrapper<countItemsAttributesRecordsCompletedEventArgs, int> ItemCountwaiter = new AsyncWrapper<countItemsAttributesRecordsCompletedEventArgs, int>(true);

               ItemCountClient.countItemsAttributesRecordsCompleted += ItemCountwaiter.Event;
               ItemCountClient.countItemsAttributesRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh);
               // The local results and the waiter are declared inside the loop body, so each
               // attempt starts with a fresh waiter and a fresh result.
               results = await ItemCountwaiter.Task;
               if (ItemCountwaiter.Exception != null)
               {
                   if (failures == 0)
                   {
                       // If the service cannot be reached here, the exception leaves slot 0 filled
                       // and slots 1 to 4 at zero.
                       if (!await IC_Online_Sync.canConnectToWebService(_webservice_Connection))
                       {
                           throw new CannotCommunicateWithWebServiceException();
                       }
                   }
                   // if theres a network error, sleep then try again
                   if (failures < IC_Online_Sync.RETRIES)
                   {
                       // With RETRIES = 2, this phase makes at most three attempts before
                       // throwing. That limit is separate from the attempts used by phase 1.
                       if (ItemCountwaiter.Exception.GetType() != typeof(TimeoutException))
                       {
                           SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                       }
                       SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_ItemData retry " + failures });
                       retry = true;
                       failures++;
                   }
                   else
                   {
                       if (ItemCountwaiter.Exception.GetType() == typeof(TimeoutException))
                       {
                           throw new WebServiceTimeOutException("Count Asset Data", (TimeoutException)ItemCountwaiter.Exception);
                       }
                       throw IC_Tools.GenerateSyncException(ItemCountwaiter.Exception);
                   }
               }
               else
               {
                   // Slot 1 holds the count returned by countItemsAttributesRecords.
                   SyncProgressData.ItemDataRecords[1] = results;
                   CountItemData_Completed(null, null);
                   retry = false;
               }
           }
           while (retry && failures <= IC_Online_Sync.RETRIES);

           //ChipsOnItems Record Count
           failures = 0;
           // Phase 3 fills slot 2 from countChipsOnItemsRecords, with its own failure count
           // starting again from zero.
           do
           {
               int results;

               MobileWebServiceClient ItemCountClient = _webservice_Connection.GetClient();
               AsyncWrapper<countChipsOnItemsRecordsCompletedEventArgs, int> ItemCountwaiter = new AsyncWrapper<countChipsOnItemsRecordsCompletedEventArgs, int>(true);

               ItemCountClient.countChipsOnItemsRecordsCompleted += ItemCountwaiter.Event;
               ItemCountClient.countChipsOnItemsRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh);
               // The wrapper's generic result type is int, so results is the single count for this
               // table.
               results = await ItemCountwaiter.Task;
               if (ItemCountwaiter.Exception != null)
               {
                   if (failures == 0)
                   {
                       if (!await IC_Online_Sync.canConnectToWebService(_webservice_Connection))
                       {
                           throw new CannotCommunicateWithWebServiceException();
                       }
                   }
                   // if theres a network error, sleep then try again
                   if (failures < IC_Online_Sync.RETRIES)
                   {
                       // Sleeping here pauses the whole sequence, because the later phases have
                       // not started yet.
                       if (ItemCountwaiter.Exception.GetType() != typeof(TimeoutException))
                       {
                           SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                       }
                       SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_ItemData retry " + failures });
                       retry = true;
                       failures++;
                   }
                   else
                   {
                       if (ItemCountwaiter.Exception.GetType() == typeof(TimeoutException))
                       {
                           // This is the same "Count Asset Data" timeout label as the other item
                           // phases.
                           throw new WebServiceTimeOutException("Count Asset Data", (TimeoutException)ItemCountwaiter.Exception);
                       }
                       throw IC_Tools.GenerateSyncException(ItemCountwaiter.Exception);
                   }
               }
               else
               {
                   // Slot 2 holds the count returned by countChipsOnItemsRecords.
                   SyncProgressData.ItemDataRecords[2] = results;
                   CountItemData_Completed(null, null);
                   retry = false;
               }
           }
           while (retry && failures <= IC_Online_Sync.RETRIES);

           // ItemsFiles Files Record Count
           failures = 0;
           // Phase 4 fills slot 3 from countItemsFilesRecords.
           do
           {
               int results;

               MobileWebServiceClient ItemCountClient = _webservice_Connection.GetClient();
               AsyncWrapper<countItemsFilesRecordsCompletedEventArgs, int> ItemCountwaiter = new AsyncWrapper<countItemsFilesRecordsCompletedEventArgs, int>(true);

               ItemCountClient.countItemsFilesRecordsCompleted += ItemCountwaiter.Event;
               ItemCountClient.countItemsFilesRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh);
               // A successful call here still leaves slot 4 at zero until the final phase ends.
               results = await ItemCountwaiter.Task;
               if (ItemCountwaiter.Exception != null)
               {
                   if (failures == 0)
                   {
                       if (!await IC_Online_Sync.canConnectToWebService(_webservice_Connection))
                       {
                           throw new CannotCommunicateWithWebServiceException();
                       }
                   }
                   // if theres a network error, sleep then try again
                   if (failures < IC_Online_Sync.RETRIES)
                   {
                       // The non-timeout wait and retry follow the same pattern as the earlier
                       // phases.
                       if (ItemCountwaiter.Exception.GetType() != typeof(TimeoutException))
                       {
                           SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                       }
                       SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_ItemData retry " + failures });
                       retry = true;
                       failures++;
                   }
                   else
                   {
                       if (ItemCountwaiter.Exception.GetType() == typeof(TimeoutException))
                       {
                           throw new WebServiceTimeOutException("Count Asset Data", (TimeoutException)ItemCountwaiter.Exception);
                       }
                       throw IC_Tools.GenerateSyncException(ItemCountwaiter.Exception);
                   }
               }
               else
               {
                   // Slot 3 holds the count returned by countItemsFilesRecords.
                   SyncProgressData.ItemDataRecords[3] = results;
                   CountItemData_Completed(null, null);
                   retry = false;
               }
           }
           while (retry && failures <= IC_Online_Sync.RETRIES);
          
           // ItemsAssets Photos Record Count
           failures = 0;
           // Phase 5 fills slot 4 from countFilesForRecords, the last slot of the five-element
           // array.
           do
           {
               int results;

               MobileWebServiceClient ItemCountClient = _webservice_Connection.GetClient();
               AsyncWrapper<countFilesForRecordsCompletedEventArgs, int> ItemCountwaiter = new AsyncWrapper<countFilesForRecordsCompletedEventArgs, int>(true);

               ItemCountClient.countFilesForRecordsCompleted += ItemCountwaiter.Event;
               ItemCountClient.countFilesForRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh);
               // After this await succeeds, all five slots have been set for this run.
               results = await ItemCountwaiter.Task;
               if (ItemCountwaiter.Exception != null)
               {
                   if (failures == 0)
                   {
                       if (!await IC_Online_Sync.canConnectToWebService(_webservice_Connection))
                       {
                           throw new CannotCommunicateWithWebServiceException();
                       }
                   }
                   // if theres a network error, sleep then try again
                   if (failures < IC_Online_Sync.RETRIES)
                   {
                       if (ItemCountwaiter.Exception.GetType() != typeof(TimeoutException))
                       {
                           // A pause here comes after four phases have already succeeded and
                           // stored their counts.
                           SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                       }
                       SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_ItemData retry " + failures});
                       retry = true;
                       failures++;
                   }
                   else
                   {
                        if (ItemCountwaiter.Exception.GetType() == typeof(TimeoutException))
                       {
                           throw new WebServiceTimeOutException("Count Asset Data", (TimeoutException)ItemCountwaiter.Exception);
                       }
                       throw IC_Tools.GenerateSyncException(ItemCountwaiter.Exception);
                   }
               }
               else
               {
                   // Slot 4 holds the count returned by countFilesForRecords. Setting it makes the
                   // array complete.
                   SyncProgressData.ItemDataRecords[4] = results;
                   // This last CountItemData_Completed call is the first one that sees all five
                   // slots filled.
                   CountItemData_Completed(null, null);
                   retry = false;
               }
           }
           while (retry && failures <= IC_Online_Sync.RETRIES);

           // The end message goes out only after all five phases have succeeded.
           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_ItemData end" });
           return true;
       }

       /// <summary>
       /// Gets the location counts as an array and stores them in
       /// SyncProgressData.LocationDataRecords. Unlike the client and category counts, this call is
       /// scoped by CustomersUidArray, and it takes no refresh flag.
       /// </summary>
       private async Task<bool> GetRecordCount_LocationData(int ClientUID, int[] CustomersUidArray, DateTime ModifiedSince, DateTime SyncStartTime)
       {
           bool retry = false;
           int failures = 0;

           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_LocationData begin" });
           do
           {
               // A fresh client and waiter are made on each attempt, as in the other count loops.
               MobileWebServiceClient PingClient = _webservice_Connection.GetClient();
               AsyncWrapper<countRecordsForLocationDataCompletedEventArgs, int[]> Countwaiter = new AsyncWrapper<countRecordsForLocationDataCompletedEventArgs, int[]>(true);
               PingClient.countRecordsForLocationDataCompleted += Countwaiter.Event;
               PingClient.countRecordsForLocationDataAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime);

               // The wrapper's Exception, not a thrown error, tells whether the attempt failed.
               int[] results = await Countwaiter.Task;
               if (Countwaiter.Exception != null)
               {
                   if (failures == 0)
                   {
                       // The connectivity check runs once, on the first failure only.
                       if (!await IC_Online_Sync.canConnectToWebService(_webservice_Connection))
                       {
                           throw new CannotCommunicateWithWebServiceException();
                       }
                   }
                   // The retry limit and timeout handling work as in GetRecordCount_ClientData.
                   if (failures < IC_Online_Sync.RETRIES)
                   {
                       if (Countwaiter.Exception.GetType() != typeof(TimeoutException))
                       {
                           SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                       }
                       SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_LocationData retry " + failures });
                       retry = true;
                       failures++;
                   }
                   else
                   {
                        if (Countwaiter.Exception.GetType() == typeof(TimeoutException))
                       {
                           // The timeout is labelled "Count Location Data".
                           throw new WebServiceTimeOutException("Count Location Data", (TimeoutException)Countwaiter.Exception);
                       }
                       throw IC_Tools.GenerateSyncException(Countwaiter.Exception);
                   }

               }
               else
               {
                   // The returned array is stored whole and then announced to
                   // CountLocationData_Completed.
                   SyncProgressData.LocationDataRecords = results;
                   CountLocationData_Completed(null, null);
                   retry = false;
               }
           }
           while (retry && failures <= IC_Online_Sync.RETRIES);
           // The end message and return true are reached only on success.
           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_LocationData end" });
           return true;
       }

       /// <summary>
       /// Gets the category counts as an array, passing refresh on to the service, and stores them
       /// in SyncProgressData.CategoryDataRecords.
       /// </summary>
       private async Task<bool> GetRecordCount_CategoryData(int ClientUID, DateTime ModifiedSince, DateTime SyncStartTime, bool refresh)
       {
           bool retry = false;
           int failures = 0;

           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_CategoryData begin" });
           do
           {
               MobileWebServiceClient PingClient = _webservice_Connection.GetClient();
               AsyncWrapper<countRecordsForCategoryDataCompletedEventArgs, int[]> Countwaiter = new AsyncWrapper<countRecordsForCategoryDataCompletedEventArgs, int[]>(true);
               PingClient.countRecordsForCategoryDataCompleted += Countwaiter.Event;
               // Unlike the location and op-results calls, this one sends no customer list, only
               // the client, the two times and refresh.
               PingClient.countRecordsForCategoryDataAsync(ClientUID, ModifiedSince, SyncStartTime, refresh);

               int[] results = await Countwaiter.Task;
               if (Countwaiter.Exception != null)
               {
                   if (failures == 0)
                   {
                       // Connectivity is checked only on the first failure, as elsewhere.
                       if (!await IC_Online_Sync.canConnectToWebService(_webservice_Connection))
                       {
                           throw new CannotCommunicateWithWebServiceException();
                       }
                   }
                   // if theres a network error, sleep then try again
                   if (Countwaiter.Exception.GetType() != typeof(TimeoutException))
                   {
                       // Here the sleep comes before the retry-limit check, not inside it. So a
                       // non-timeout failure also waits SLEEPTIME on the last attempt, just before
                       // the method throws.
                       SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                   }
                   // The limit works as in the other loops, giving RETRIES + 1 attempts in all.
                   if (failures < IC_Online_Sync.RETRIES)
                   {
                       SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_CategoryData retry " + failures });
                       retry = true;
                       failures++;
                   }
                   else
                   {
                        if (Countwaiter.Exception.GetType() == typeof(TimeoutException))
                       {
                           // The timeout is labelled "Count Category Data".
                           throw new WebServiceTimeOutException("Count Category Data", (TimeoutException)Countwaiter.Exception);
                       }
                       throw IC_Tools.GenerateSyncException(Countwaiter.Exception);
                   }
               }
               else
               {
                   // The returned array is stored whole before CountCategoryData_Completed runs.
                   SyncProgressData.CategoryDataRecords = results;
                   CountCategoryData_Completed(null, null);
                   retry = false;
               }
           }
           while (retry && failures <= IC_Online_Sync.RETRIES);

           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_CategoryData end" });
           return true;
       }

       /// <summary>
       /// Gets the operation counts as an array for the client since ModifiedSince and stores them
       /// in SyncProgressData.OperationDataRecords. It takes no customer list and no refresh flag.
       /// </summary>
       private async Task<bool> GetRecordCount_OperationsData(int ClientUID, DateTime ModifiedSince, DateTime SyncStartTime)
       {
           bool retry = false;
           int failures = 0;

           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_OperationsData begin" });
           do
           {
               // A new client and waiter are made for each attempt.
               MobileWebServiceClient PingClient = _webservice_Connection.GetClient();
               AsyncWrapper<countRecordsForOperationDataCompletedEventArgs, int[]> Countwaiter = new AsyncWrapper<countRecordsForOperationDataCompletedEventArgs, int[]>(true);

               PingClient.countRecordsForOperationDataCompleted += Countwaiter.Event;
               PingClient.countRecordsForOperationDataAsync(ClientUID, ModifiedSince, SyncStartTime);
               // Failure shows up in Countwaiter.Exception. The await does not throw.
               int[] results = await Countwaiter.Task;
               if (Countwaiter.Exception != null)
               {
                   if (failures == 0)
                   {
                       // The reachability check runs only after the first failure.
                       if (!await IC_Online_Sync.canConnectToWebService(_webservice_Connection))
                       {
                           throw new CannotCommunicateWithWebServiceException();
                       }
                   }
                   // if theres a network error, sleep then try again
                   if (failures < IC_Online_Sync.RETRIES)
                   {
                       // Timeouts retry without a pause. Other failures wait SLEEPTIME first.
                       if (Countwaiter.Exception.GetType() != typeof(TimeoutException))
                       {
                           SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                       }
                       SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_OperationsData retry " + failures });
                       retry = true;
                       failures++;
                   }
                   else
                   {
                       if (Countwaiter.Exception.GetType() == typeof(TimeoutException))
                       {
                           // The timeout is labelled "Count Operation Data".
                           throw new WebServiceTimeOutException("Count Operation Data", (TimeoutException)Countwaiter.Exception);
                       }
                       throw IC_Tools.GenerateSyncException(Countwaiter.Exception);
                   }

               }
               else
               {
                   // The array is stored before CountOperationsData_Completed is raised.
                   SyncProgressData.OperationDataRecords = results;
                   CountOperationsData_Completed(null, null);
                   retry = false;
               }
           }
           while (retry && failures <= IC_Online_Sync.RETRIES);
           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_OperationsData end" });
           return true;
       }

       /// <summary>
       /// Gets the counts of operations on items as an array and stores them in
       /// SyncProgressData.OpsOnItemsDataRecords, using the same retry loop as the other
       /// single-call counts.
       /// </summary>
       private async Task<bool> GetRecordCount_OpsOnItemsData(int ClientUID, DateTime ModifiedSince, DateTime SyncStartTime)
       {
           bool retry = false;
           int failures = 0;

           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_OpsOnItemsData begin" });
           do
           {
               // A fresh client is fetched on each attempt, so a retry does not depend on the
               // client that failed.
               MobileWebServiceClient PingClient = _webservice_Connection.GetClient();

               AsyncWrapper<countRecordsForOpsOnItemsDataCompletedEventArgs, int[]> Countwaiter = new AsyncWrapper<countRecordsForOpsOnItemsDataCompletedEventArgs, int[]>(true);

               PingClient.countRecordsForOpsOnItemsDataCompleted += Countwaiter.Event;
               PingClient.countRecordsForOpsOnItemsDataAsync(ClientUID, ModifiedSince, SyncStartTime);

               // The await finishes whether the call worked or not. The check below tells which.
               int[] results = await Countwaiter.Task;
               if (Countwaiter.Exception != null)
               {
                   if (failures == 0)
                   {
                       // Connectivity is tested once, on the first failure.
                       if (!await IC_Online_Sync.canConnectToWebService(_webservice_Connection))
                       {
                           throw new CannotCommunicateWithWebServiceException();
                       }
                   }
                   // if theres a network error, sleep then try again
                   if (failures < IC_Online_Sync.RETRIES)
                   {
                       // Only non-timeout failures sleep before the retry.
                       if (Countwaiter.Exception.GetType() != typeof(TimeoutException))
                       {
                           SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                       }
                       SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_OpsOnItemsData retry " + failures});
                       retry = true;
                       failures++;
                   }
                   else
                   {
                        if (Countwaiter.Exception.GetType() == typeof(TimeoutException))
                       {
                           // The timeout is labelled "Count OpsOnItems Data".
                           throw new WebServiceTimeOutException("Count OpsOnItems Data", (TimeoutException)Countwaiter.Exception);
                       }
                       throw IC_Tools.GenerateSyncException(Countwaiter.Exception);
                   }

               }
               else
               {
                   // The returned array is stored whole, then CountOpsOnItemsData_Completed runs.
                   SyncProgressData.OpsOnItemsDataRecords = results;
                   CountOpsOnItemsData_Completed(null, null);
                   retry = false;
               }
           }
           while (retry && failures <= IC_Online_Sync.RETRIES);
           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_OpsOnItemsData end" });
           return true;
       }

       /// <summary>
       /// Gets the operation-result counts, scoped by CustomersUidArray like the location counts,
       /// and stores the array in SyncProgressData.OpResultsDataRecords.
       /// </summary>
       private async Task<bool> GetRecordCount_OpResultsData(int ClientUID, int[] CustomersUidArray, DateTime ModifiedSince, DateTime SyncStartTime)
       {
           bool retry = false;
           int failures = 0;

           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_OpResultsData begin" });
           do
           {
               // A new client and waiter are made per attempt.
               MobileWebServiceClient PingClient = _webservice_Connection.GetClient();
               AsyncWrapper<countRecordsForOpResultsDataCompletedEventArgs, int[]> Countwaiter = new AsyncWrapper<countRecordsForOpResultsDataCompletedEventArgs, int[]>(true);
               PingClient.countRecordsForOpResultsDataCompleted += Countwaiter.Event;
               PingClient.countRecordsForOpResultsDataAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime);

               // Failure is read from Countwaiter.Exception after the await.
               int[] results = await Countwaiter.Task;
               if (Countwaiter.Exception != null)
               {
                   if (failures == 0)
                   {
                       // The first failure checks connectivity and throws at once if the service
                       // cannot be reached.
                       if (!await IC_Online_Sync.canConnectToWebService(_webservice_Connection))
                       {
                           throw new CannotCommunicateWithWebServiceException();
                       }
                   }
                   // if theres a network error, sleep then try again
                   if (failures < IC_Online_Sync.RETRIES)
                   {
                       // Non-timeout failures wait SLEEPTIME. Timeouts retry at once.
                       if (Countwaiter.Exception.GetType() != typeof(TimeoutException))
                       {
                           SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                       }
                       SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_OpResultsData retry " + failures});
                       retry = true;
                       failures++;
                   }
                   else
                   {
                        if (Countwaiter.Exception.GetType() == typeof(TimeoutException))
                       {
                           // The timeout is labelled "Count OpResults Data".
                           throw new WebServiceTimeOutException("Count OpResults Data", (TimeoutException)Countwaiter.Exception);
                       }
                       throw IC_Tools.GenerateSyncException(Countwaiter.Exception);
                   }

               }
               else
               {
                   // The array is stored before CountOpResultsData_Completed is raised.
                   SyncProgressData.OpResultsDataRecords = results;
                   CountOpResultsData_Completed(null, null);
                   retry = false;
               }
           }
           while (retry && failures <= IC_Online_Sync.RETRIES);
           SyncUpdateNotification(null, new SyncUpdateNotificationEventArgs { UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + "GetRecordCount_OpResultsData end" });
           return true;
       }
       /// <summary>
       /// Sets each of the fourteen per-table progress counters under
       /// SyncProgressData.Count_ClientData to zero. The totals in ClientDataRecords are left as
       /// they are.
       /// </summary>
       private void ClearClientProgress()
       {
           SyncProgressData.Count_ClientData.CertIntervalUnitsProgress = 0;
           SyncProgressData.Count_ClientData.ClientKitsProgress = 0;
           SyncProgressData.Count_ClientData.ClientsCustomersProgress = 0;
           SyncProgressData.Count_ClientData.ClientSettingsProgress = 0;
           SyncProgressData.Count_ClientData.ClientsModulesProgress = 0;
           SyncProgressData.Count_ClientData.ClientsProgress = 0;
           SyncProgressData.Count_ClientData.CountryProgress = 0;
           SyncProgressData.Count_ClientData.EmployeeProgress = 0;
           SyncProgressData.Count_ClientData.IntervalUnitsProgress = 0;
           SyncProgressData.Count_ClientData.KitsProgress = 0;
           SyncProgressData.Count_ClientData.ProvinceStateProgress = 0;
           SyncProgressData.Count_ClientData.UnitConversionProgress = 0;
           SyncProgressData.Count_ClientData.UnitsProgress = 0;
           SyncProgressData.Count_ClientData.UserCategoryPermissionProgress = 0;
       }

       /// <summary>
       /// Sets the five item progress counters under SyncProgressData.Count_ItemData to zero. They
       /// match the five tables counted into ItemDataRecords, and the totals array is left as it
       /// is.
       /// </summary>
       private void ClearItemsProgress()
       {
           SyncProgressData.Count_ItemData.ChipsOnItemsProgress = 0;
           SyncProgressData.Count_ItemData.FilesProgress = 0;
           SyncProgressData.Count_ItemData.ItemsAttributesProgress = 0;
           SyncProgressData.Count_ItemData.ItemsFilesProgress = 0;
           SyncProgressData.Count_ItemData.ItemsProgress = 0;
       }
    }
}
