/*
 * Lets callers start each remote operation of the MobileWebService contract without blocking and
 * get its outcome through an event. A public ...Async method packs its arguments into an object
 * array and hands three cached delegates to ClientBase.InvokeAsync. The Begin delegate unpacks
 * that array by position and calls the explicit Begin method, which forwards to base.Channel. The
 * End delegate collects the return value into a one-element array. The completed callback turns
 * the base class's completion args into the operation's own args and raises its event. Between
 * calls the client keeps the lazily created delegate fields, alongside the channel held by
 * ClientBase.
 */
namespace ZalvaNor.Core
{
    using System;
    
    
    public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>, ZalvaNor.Core.MobileWebService {
        
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through a
        /// MobileWebService reference, which is why the On... helpers cast this to that interface.
        /// Every argument goes to the channel untouched, and the channel later calls callback with
        /// asyncState. Nothing is checked here, so a null key or negative counts reach the server
        /// as given. The attribute marks the method as advanced, so editors may hide it in favor of
        /// the event-based method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.MobileWebService.BeginsyncDownloadClientsContacts(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadClientsContacts(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
        }
        
        /// <summary>
        /// Pass the IAsyncResult returned by the matching Begin call. The channel then yields the
        /// downloaded bytes, or rethrows any fault or communication error raised during the call.
        /// On the event-based path, OnEndsyncDownloadClientsContacts makes this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] ZalvaNor.Core.MobileWebService.EndsyncDownloadClientsContacts(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadClientsContacts(result);
        }
        
        /// <summary>
        /// Begin step of the event-based path: InvokeAsync hands back the array built in
        /// syncDownloadClientsContactsAsync, and the indexes read here must match that order. For
        /// example, ClientUID 7, NumRecordsToGet 50 and StartingIndex 100 give inValues {7, 50,
        /// 100, ModifiedSince, SyncStartTime, key, refresh}, so inValues[2] unboxes to 100.
        /// Reordering either side makes an unboxing cast throw InvalidCastException, or silently
        /// swaps values, because the first three slots are all int.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadClientsContacts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int NumRecordsToGet = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            // A null key casts to string without error, but a null in any int, DateTime or bool
            // slot throws NullReferenceException on unboxing.
            string key = ((string)(inValues[5]));
            bool refresh = ((bool)(inValues[6]));
            return ((ZalvaNor.Core.MobileWebService)(this)).BeginsyncDownloadClientsContacts(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
        }
        
        /// <summary>
        /// End step: it calls the explicit End method with the result InvokeAsync received and
        /// boxes the byte array as element 0 of a one-element array. Exceptions from End are not
        /// caught here. InvokeAsync catches them and reports them through the completion args'
        /// Error.
        /// </summary>
        private object[] OnEndsyncDownloadClientsContacts(System.IAsyncResult result) {
            byte[] retVal = ((ZalvaNor.Core.MobileWebService)(this)).EndsyncDownloadClientsContacts(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts when the call finishes. If a
        /// synchronization context, such as a UI thread's, was current at start, handlers run on
        /// that context. state carries Results from OnEndsyncDownloadClientsContacts, Error,
        /// Cancelled and the caller's userState. With no subscriber, the outcome, including any
        /// error, is dropped without notice.
        /// </summary>
        private void OnsyncDownloadClientsContactsCompleted(object state) {
            if ((this.syncDownloadClientsContactsCompleted != null)) {
                System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                // The same four values are rewrapped in this operation's own args type before
                // handlers see them.
                this.syncDownloadClientsContactsCompleted(this, new syncDownloadClientsContactsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState, so handlers cannot tell overlapping calls of this
        /// operation apart by their state.
        /// </summary>
        public void syncDownloadClientsContactsAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh) {
            this.syncDownloadClientsContactsAsync(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, null);
        }
        
        /// <summary>
        /// Returns as soon as the work is handed to InvokeAsync, and the bytes arrive later through
        /// syncDownloadClientsContactsCompleted. Subscribe before calling, or the completion is
        /// lost, as OnsyncDownloadClientsContactsCompleted shows.
        /// </summary>
        public void syncDownloadClientsContactsAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, object userState) {
            // Each of the three delegates is built on first use and kept in its field, so later
            // calls reuse the same instances instead of allocating new ones.
            if ((this.onBeginsyncDownloadClientsContactsDelegate == null)) {
                this.onBeginsyncDownloadClientsContactsDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadClientsContacts);
            }
            if ((this.onEndsyncDownloadClientsContactsDelegate == null)) {
                this.onEndsyncDownloadClientsContactsDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadClientsContacts);
            }
            if ((this.onsyncDownloadClientsContactsCompletedDelegate == null)) {
                this.onsyncDownloadClientsContactsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadClientsContactsCompleted);
            }
            // This array order, with ClientUID at index 0 through refresh at index 6, is the
            // layout OnBeginsyncDownloadClientsContacts reads by position.
            base.InvokeAsync(this.onBeginsyncDownloadClientsContactsDelegate, new object[] {
                        ClientUID,
                        NumRecordsToGet,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key,
                        refresh}, this.onEndsyncDownloadClientsContactsDelegate, this.onsyncDownloadClientsContactsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This operation takes no arguments of its own. Only the callback and state go to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.MobileWebService.BegingetSyncStartTimeUtcFromServer(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetSyncStartTimeUtcFromServer(callback, asyncState);
        }
        
        /// <summary>
        /// The server's reply comes back as a string, not a DateTime, so any parsing into a time
        /// value is left to whoever handles the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string ZalvaNor.Core.MobileWebService.EndgetSyncStartTimeUtcFromServer(System.IAsyncResult result) {
            return base.Channel.EndgetSyncStartTimeUtcFromServer(result);
        }
        
        /// <summary>
        /// inValues is never read, which is what lets getSyncStartTimeUtcFromServerAsync pass null
        /// for it.
        /// </summary>
        private System.IAsyncResult OnBegingetSyncStartTimeUtcFromServer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((ZalvaNor.Core.MobileWebService)(this)).BegingetSyncStartTimeUtcFromServer(callback, asyncState);
        }
        
        /// <summary>
        /// The string reply becomes element 0, the same one-element shape every End helper in this
        /// class produces.
        /// </summary>
        private object[] OnEndgetSyncStartTimeUtcFromServer(System.IAsyncResult result) {
            string retVal = ((ZalvaNor.Core.MobileWebService)(this)).EndgetSyncStartTimeUtcFromServer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getSyncStartTimeUtcFromServerCompleted when subscribed. On failure, the args
        /// carry the exception in Error instead of a usable result.
        /// </summary>
        private void OngetSyncStartTimeUtcFromServerCompleted(object state) {
            if ((this.getSyncStartTimeUtcFromServerCompleted != null)) {
                System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.getSyncStartTimeUtcFromServerCompleted(this, new getSyncStartTimeUtcFromServerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call with a null userState.
        /// </summary>
        public void getSyncStartTimeUtcFromServerAsync() {
            this.getSyncStartTimeUtcFromServerAsync(null);
        }
        
        /// <summary>
        /// Same flow as the other ...Async methods: the delegates are cached on first use, then the
        /// call is queued through InvokeAsync, and the method returns at once.
        /// </summary>
        public void getSyncStartTimeUtcFromServerAsync(object userState) {
            if ((this.onBegingetSyncStartTimeUtcFromServerDelegate == null)) {
                this.onBegingetSyncStartTimeUtcFromServerDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.BeginOperationDelegate(this.OnBegingetSyncStartTimeUtcFromServer);
            }
            if ((this.onEndgetSyncStartTimeUtcFromServerDelegate == null)) {
                this.onEndgetSyncStartTimeUtcFromServerDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.EndOperationDelegate(this.OnEndgetSyncStartTimeUtcFromServer);
            }
            if ((this.ongetSyncStartTimeUtcFromServerCompletedDelegate == null)) {
                this.ongetSyncStartTimeUtcFromServerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetSyncStartTimeUtcFromServerCompleted);
            }
            // null is passed as the argument array because this operation has none, and
            // OnBegingetSyncStartTimeUtcFromServer never indexes it.
            base.InvokeAsync(this.onBegingetSyncStartTimeUtcFromServerDelegate, null, this.onEndgetSyncStartTimeUtcFromServerDelegate, this.ongetSyncStartTimeUtcFromServerCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only ClientUID and ModifiedSince. Unlike the countItems... operations, which end
        /// in a single int, this one ends in an int array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.MobileWebService.BegincountRecordsForClientData(int ClientUID, System.DateTime ModifiedSince, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegincountRecordsForClientData(ClientUID, ModifiedSince, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the whole int array from the channel, or rethrows the call's failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int[] ZalvaNor.Core.MobileWebService.EndcountRecordsForClientData(System.IAsyncResult result) {
            return base.Channel.EndcountRecordsForClientData(result);
        }
        
        /// <summary>
        /// Index 0 is ClientUID and index 1 is ModifiedSince, matching the two-element array built
        /// in countRecordsForClientDataAsync. For example, a call with 7 and a date yields {7,
        /// date}.
        /// </summary>
        private System.IAsyncResult OnBegincountRecordsForClientData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[1]));
            return ((ZalvaNor.Core.MobileWebService)(this)).BegincountRecordsForClientData(ClientUID, ModifiedSince, callback, asyncState);
        }
        
        /// <summary>
        /// The int array is stored as one element, so Results[0] holds the entire array, not its
        /// first count.
        /// </summary>
        private object[] OnEndcountRecordsForClientData(System.IAsyncResult result) {
            int[] retVal = ((ZalvaNor.Core.MobileWebService)(this)).EndcountRecordsForClientData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the base completion args into countRecordsForClientDataCompletedEventArgs.
        /// Nothing is raised when no handler is attached.
        /// </summary>
        private void OncountRecordsForClientDataCompleted(object state) {
            if ((this.countRecordsForClientDataCompleted != null)) {
                System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.countRecordsForClientDataCompleted(this, new countRecordsForClientDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void countRecordsForClientDataAsync(int ClientUID, System.DateTime ModifiedSince) {
            this.countRecordsForClientDataAsync(ClientUID, ModifiedSince, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use, so a second call reuses the instances created
        /// by the first.
        /// </summary>
        public void countRecordsForClientDataAsync(int ClientUID, System.DateTime ModifiedSince, object userState) {
            if ((this.onBegincountRecordsForClientDataDelegate == null)) {
                this.onBegincountRecordsForClientDataDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.BeginOperationDelegate(this.OnBegincountRecordsForClientData);
            }
            if ((this.onEndcountRecordsForClientDataDelegate == null)) {
                this.onEndcountRecordsForClientDataDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.EndOperationDelegate(this.OnEndcountRecordsForClientData);
            }
            if ((this.oncountRecordsForClientDataCompletedDelegate == null)) {
                this.oncountRecordsForClientDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountRecordsForClientDataCompleted);
            }
            // Two elements only, so OnBegincountRecordsForClientData reads indexes 0 and 1 and
            // nothing beyond.
            base.InvokeAsync(this.onBegincountRecordsForClientDataDelegate, new object[] {
                        ClientUID,
                        ModifiedSince}, this.onEndcountRecordsForClientDataDelegate, this.oncountRecordsForClientDataCompletedDelegate, userState);
        }

        /// <summary>
        /// Same seven-argument shape as the contacts download, but forwarded to the channel's
        /// BeginsyncDownloadClients operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.MobileWebService.BeginsyncDownloadClients(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginsyncDownloadClients(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
        }

        /// <summary>
        /// Yields the bytes for this operation, or rethrows its failure, for the IAsyncResult from
        /// BeginsyncDownloadClients.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] ZalvaNor.Core.MobileWebService.EndsyncDownloadClients(System.IAsyncResult result)
        {
            return base.Channel.EndsyncDownloadClients(result);
        }

        /// <summary>
        /// Positions match the array in syncDownloadClientsAsync: 0 ClientUID, 1 NumRecordsToGet, 2
        /// StartingIndex, 3 ModifiedSince, 4 SyncStartTime, 5 key, 6 refresh. Swapping slots 1 and
        /// 2 would still unbox cleanly and send the two counts reversed.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadClients(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            int NumRecordsToGet = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            string key = ((string)(inValues[5]));
            bool refresh = ((bool)(inValues[6]));
            return ((ZalvaNor.Core.MobileWebService)(this)).BeginsyncDownloadClients(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
        }

        /// <summary>
        /// Boxes the byte array as the single result element that the completed event args are
        /// built from.
        /// </summary>
        private object[] OnEndsyncDownloadClients(System.IAsyncResult result)
        {
            byte[] retVal = ((ZalvaNor.Core.MobileWebService)(this)).EndsyncDownloadClients(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises syncDownloadClientsCompleted only when it has subscribers. Otherwise the result
        /// and any error are discarded.
        /// </summary>
        private void OnsyncDownloadClientsCompleted(object state)
        {
            if ((this.syncDownloadClientsCompleted != null))
            {
                System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadClientsCompleted(this, new syncDownloadClientsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void syncDownloadClientsAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh)
        {
            this.syncDownloadClientsAsync(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, null);
        }

        /// <summary>
        /// Returns immediately, and the outcome arrives through syncDownloadClientsCompleted.
        /// </summary>
        public void syncDownloadClientsAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, object userState)
        {
            // These fields belong to this operation alone. The contacts, clients and customers
            // downloads share an identical argument shape, so pointing one of them at another's
            // helper would compile and run while calling the wrong remote operation.
            if ((this.onBeginsyncDownloadClientsDelegate == null))
            {
                this.onBeginsyncDownloadClientsDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadClients);
            }
            if ((this.onEndsyncDownloadClientsDelegate == null))
            {
                this.onEndsyncDownloadClientsDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadClients);
            }
            if ((this.onsyncDownloadClientsCompletedDelegate == null))
            {
                this.onsyncDownloadClientsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadClientsCompleted);
            }
            // The argument order must stay in step with OnBeginsyncDownloadClients.
            base.InvokeAsync(this.onBeginsyncDownloadClientsDelegate, new object[] {
                        ClientUID,
                        NumRecordsToGet,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key,
                        refresh}, this.onEndsyncDownloadClientsDelegate, this.onsyncDownloadClientsCompletedDelegate, userState);
        }

        /// <summary>
        /// Third download with the same seven arguments, forwarded to the channel's customers
        /// operation without any check.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.MobileWebService.BeginsyncDownloadClientsCustomers(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginsyncDownloadClientsCustomers(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
        }

        /// <summary>
        /// Returns this operation's bytes, or rethrows its failure, for the IAsyncResult from
        /// BeginsyncDownloadClientsCustomers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] ZalvaNor.Core.MobileWebService.EndsyncDownloadClientsCustomers(System.IAsyncResult result)
        {
            return base.Channel.EndsyncDownloadClientsCustomers(result);
        }

        /// <summary>
        /// Unpacks the seven-element array from syncDownloadClientsCustomersAsync by position. A
        /// null key passes, but a null in any value-type slot throws on unboxing.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadClientsCustomers(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            int NumRecordsToGet = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3])); 
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            string key = ((string)(inValues[5]));
            bool refresh = ((bool)(inValues[6]));
            return ((ZalvaNor.Core.MobileWebService)(this)).BeginsyncDownloadClientsCustomers(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
        }

        /// <summary>
        /// Wraps the byte array as element 0 of the results array.
        /// </summary>
        private object[] OnEndsyncDownloadClientsCustomers(System.IAsyncResult result)
        {
            byte[] retVal = ((ZalvaNor.Core.MobileWebService)(this)).EndsyncDownloadClientsCustomers(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises syncDownloadClientsCustomersCompleted on the context InvokeAsync posts to, when a
        /// handler is attached.
        /// </summary>
        private void OnsyncDownloadClientsCustomersCompleted(object state)
        {
            if ((this.syncDownloadClientsCustomersCompleted != null))
            {
                System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadClientsCustomersCompleted(this, new syncDownloadClientsCustomersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void syncDownloadClientsCustomersAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh)
        {
            this.syncDownloadClientsCustomersAsync(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, null);
        }

        /// <summary>
        /// Queues the customers download and returns, and the result comes through
        /// syncDownloadClientsCustomersCompleted.
        /// </summary>
        public void syncDownloadClientsCustomersAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, object userState)
        {
            // Each delegate is created once and reused, as in the other operations.
            if ((this.onBeginsyncDownloadClientsCustomersDelegate == null))
            {
                this.onBeginsyncDownloadClientsCustomersDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadClientsCustomers);
            }
            if ((this.onEndsyncDownloadClientsCustomersDelegate == null))
            {
                this.onEndsyncDownloadClientsCustomersDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadClientsCustomers);
            }
            if ((this.onsyncDownloadClientsCustomersCompletedDelegate == null))
            {
                this.onsyncDownloadClientsCustomersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadClientsCustomersCompleted);
            }
            // Seven elements, in the order OnBeginsyncDownloadClientsCustomers reads them.
            base.InvokeAsync(this.onBeginsyncDownloadClientsCustomersDelegate, new object[] {
                        ClientUID,
                        NumRecordsToGet,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key,
                        refresh}, this.onEndsyncDownloadClientsCustomersDelegate, this.onsyncDownloadClientsCustomersCompletedDelegate, userState);
        }

        /// <summary>
        /// Five arguments with no key: ClientUID, an int array of customer ids, two timestamps and
        /// refresh. The reply is a single int.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.MobileWebService.BegincountItemsRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegincountItemsRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
        }

        /// <summary>
        /// Unboxed here from the channel's result. Any failure of the call is rethrown instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int ZalvaNor.Core.MobileWebService.EndcountItemsRecords(System.IAsyncResult result)
        {
            return base.Channel.EndcountItemsRecords(result);
        }

        /// <summary>
        /// Layout from countItemsRecordsAsync: 0 ClientUID, 1 CustomersUidArray, 2 ModifiedSince, 3
        /// SyncStartTime, 4 refresh. A null CustomersUidArray casts to int[] without error and goes
        /// to the server as null.
        /// </summary>
        private System.IAsyncResult OnBegincountItemsRecords(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
            bool refresh = ((bool)(inValues[4]));
            return ((ZalvaNor.Core.MobileWebService)(this)).BegincountItemsRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
        }

        /// <summary>
        /// The int result is boxed into a one-element array. For a reply of 12, Results is {12}.
        /// </summary>
        private object[] OnEndcountItemsRecords(System.IAsyncResult result)
        {
            int retVal = ((ZalvaNor.Core.MobileWebService)(this)).EndcountItemsRecords(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises countItemsRecordsCompleted when subscribed, passing Results, Error, Cancelled and
        /// the caller's userState through.
        /// </summary>
        private void OncountItemsRecordsCompleted(object state)
        {
            if ((this.countItemsRecordsCompleted != null))
            {
                System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.countItemsRecordsCompleted(this, new countItemsRecordsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void countItemsRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh)
        {
            this.countItemsRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, null);
        }

        /// <summary>
        /// Queues the count and returns, and the number arrives later through
        /// countItemsRecordsCompleted.
        /// </summary>
        public void countItemsRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, object userState)
        {
            // The delegates are cached on first use.
            if ((this.onBegincountItemsRecordsDelegate == null))
            {
                this.onBegincountItemsRecordsDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.BeginOperationDelegate(this.OnBegincountItemsRecords);
            }
            if ((this.onEndcountItemsRecordsDelegate == null))
            {
                this.onEndcountItemsRecordsDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.EndOperationDelegate(this.OnEndcountItemsRecords);
            }
            if ((this.oncountItemsRecordsCompletedDelegate == null))
            {
                this.oncountItemsRecordsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountItemsRecordsCompleted);
            }
            // Five elements, ordered for OnBegincountItemsRecords. The customer array is placed in
            // the object array as a reference.
            base.InvokeAsync(this.onBegincountItemsRecordsDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        ModifiedSince,
                        SyncStartTime,
                        refresh}, this.onEndcountItemsRecordsDelegate, this.oncountItemsRecordsCompletedDelegate, userState);
        }

        /// <summary>
        /// Same five arguments and single-int reply as countItemsRecords, but sent to the channel's
        /// attributes count operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.MobileWebService.BegincountItemsAttributesRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegincountItemsAttributesRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
        }

        /// <summary>
        /// Returns the count for the IAsyncResult from BegincountItemsAttributesRecords, or
        /// rethrows the call's failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int ZalvaNor.Core.MobileWebService.EndcountItemsAttributesRecords(System.IAsyncResult result)
        {
            return base.Channel.EndcountItemsAttributesRecords(result);
        }

        /// <summary>
        /// Reads the five-element array from countItemsAttributesRecordsAsync. Index 1 must hold an
        /// int[] or null, or the cast throws.
        /// </summary>
        private System.IAsyncResult OnBegincountItemsAttributesRecords(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
            bool refresh = ((bool)(inValues[4]));
            return ((ZalvaNor.Core.MobileWebService)(this)).BegincountItemsAttributesRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
        }

        /// <summary>
        /// Boxes the count as element 0.
        /// </summary>
        private object[] OnEndcountItemsAttributesRecords(System.IAsyncResult result)
        {
            int retVal = ((ZalvaNor.Core.MobileWebService)(this)).EndcountItemsAttributesRecords(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises countItemsAttributesRecordsCompleted only when a handler is attached.
        /// </summary>
        private void OncountItemsAttributesRecordsCompleted(object state)
        {
            if ((this.countItemsAttributesRecordsCompleted != null))
            {
                System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.countItemsAttributesRecordsCompleted(this, new countItemsAttributesRecordsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void countItemsAttributesRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh)
        {
            this.countItemsAttributesRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, null);
        }

        /// <summary>
        /// Queues the attributes count and returns without waiting.
        /// </summary>
        public void countItemsAttributesRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, object userState)
        {
            // The first call creates the delegates, and later calls reuse them.
            if ((this.onBegincountItemsAttributesRecordsDelegate == null))
            {
                this.onBegincountItemsAttributesRecordsDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.BeginOperationDelegate(this.OnBegincountItemsAttributesRecords);
            }
            if ((this.onEndcountItemsAttributesRecordsDelegate == null))
            {
                this.onEndcountItemsAttributesRecordsDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.EndOperationDelegate(this.OnEndcountItemsAttributesRecords);
            }
            if ((this.oncountItemsAttributesRecordsCompletedDelegate == null))
            {
                this.oncountItemsAttributesRecordsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountItemsAttributesRecordsCompleted);
            }
            // The order must match OnBegincountItemsAttributesRecords index by index.
            base.InvokeAsync(this.onBegincountItemsAttributesRecordsDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        ModifiedSince,
                        SyncStartTime,
                        refresh}, this.onEndcountItemsAttributesRecordsDelegate, this.oncountItemsAttributesRecordsCompletedDelegate, userState);
        }

        /// <summary>
        /// Files count with the same argument list as the other item counts, forwarded to the
        /// channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.MobileWebService.BegincountItemsFilesRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegincountItemsFilesRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
        }

        /// <summary>
        /// Returns the files count, or rethrows the failure, for the IAsyncResult from
        /// BegincountItemsFilesRecords.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int ZalvaNor.Core.MobileWebService.EndcountItemsFilesRecords(System.IAsyncResult result)
        {
            return base.Channel.EndcountItemsFilesRecords(result);
        }

        /// <summary>
        /// Positions 0 to 4 follow the array built in countItemsFilesRecordsAsync.
        /// </summary>
        private System.IAsyncResult OnBegincountItemsFilesRecords(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
            bool refresh = ((bool)(inValues[4]));
            return ((ZalvaNor.Core.MobileWebService)(this)).BegincountItemsFilesRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
        }

        /// <summary>
        /// Boxes the count into the one-element results array.
        /// </summary>
        private object[] OnEndcountItemsFilesRecords(System.IAsyncResult result)
        {
            int retVal = ((ZalvaNor.Core.MobileWebService)(this)).EndcountItemsFilesRecords(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises countItemsFilesRecordsCompleted when subscribed.
        /// </summary>
        private void OncountItemsFilesRecordsCompleted(object state)
        {
            if ((this.countItemsFilesRecordsCompleted != null))
            {
                System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.countItemsFilesRecordsCompleted(this, new countItemsFilesRecordsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void countItemsFilesRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh)
        {
            this.countItemsFilesRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, null);
        }

        /// <summary>
        /// Queues the files count, and the result arrives through countItemsFilesRecordsCompleted.
        /// </summary>
        public void countItemsFilesRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, object userState)
        {
            // The delegates are built once and then reused.
            if ((this.onBegincountItemsFilesRecordsDelegate == null))
            {
                this.onBegincountItemsFilesRecordsDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.BeginOperationDelegate(this.OnBegincountItemsFilesRecords);
            }
            if ((this.onEndcountItemsFilesRecordsDelegate == null))
            {
                this.onEndcountItemsFilesRecordsDelegate = new System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.EndOperationDelegate(this.OnEndcountItemsFilesRecords);
            }
            if ((this.oncountItemsFilesRecordsCompletedDelegate == null))
            {
                this.oncountItemsFilesRecordsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountItemsFilesRecordsCompleted);
            }
            // Five elements, in the order OnBegincountItemsFilesRecords expects.
            base.InvokeAsync(this.onBegincountItemsFilesRecordsDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        ModifiedSince,
                        SyncStartTime,
                        refresh}, this.onEndcountItemsFilesRecordsDelegate, this.oncountItemsFilesRecordsCompletedDelegate, userState);
        }

        /// <summary>
        /// Chips count with the same five arguments and single-int reply as the other item counts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ZalvaNor.Core.MobileWebService.BegincountChipsOnItemsRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegincountChipsOnItemsRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
        }

        /// <summary>
        /// Returns the chips count, or rethrows the failure, for the IAsyncResult from
        /// BegincountChipsOnItemsRecords.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int ZalvaNor.Core.MobileWebService.EndcountChipsOnItemsRecords(System.IAsyncResult result)
        {
            return base.Channel.EndcountChipsOnItemsRecords(result);
        }

        /// <summary>
        /// Unpacks ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime and refresh from
        /// indexes 0 through 4.
        /// </summary>
        private System.IAsyncResult OnBegincountChipsOnItemsRecords(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
            bool refresh = ((bool)(inValues[4]));
            return ((ZalvaNor.Core.MobileWebService)(this)).BegincountChipsOnItemsRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
        }

        /// <summary>
        /// Boxes the chips count as element 0 for the completed event args.
        /// </summary>
        private object[] OnEndcountChipsOnItemsRecords(System.IAsyncResult result)
        {
            int retVal = ((ZalvaNor.Core.MobileWebService)(this)).EndcountChipsOnItemsRecords(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises countChipsOnItemsRecordsCompleted with the wrapped outcome when a handler is
        /// attached. Otherwise the result is dropped.
        /// </summary>
        private void OncountChipsOnItemsRecordsCompleted(object state)
        {
            if ((this.countChipsOnItemsRecordsCompleted != null)) {
                System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ZalvaNor.Core.MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.countChipsOnItemsRecordsCompleted(this, new countChipsOnItemsRecordsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }       
    }
}
