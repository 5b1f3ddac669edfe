/*
 * Wraps each remote sync-download operation of the MobileWebService contract in the event-based
 * asynchronous pattern, built on ClientBase. For each operation, the explicit Begin/End members
 * forward straight to the channel. The private OnBegin and OnEnd adapters unpack and repack object
 * arrays. The public ...Async method caches the three adapter delegates in fields and hands them
 * to InvokeAsync. InvokeAsync calls the Begin adapter with the boxed arguments, calls the End
 * adapter when the channel finishes, and then posts the completion adapter to the synchronization
 * context captured at the start, which raises the matching ...Completed event. Every operation
 * shown takes the same six arguments and yields a byte array.
 */
namespace ZalvaNor.Core {
    
    
    public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<MobileWebService>, MobileWebService {

        /// <summary>
        /// Begin adapter for the comments download. InvokeAsync passes it the argument array built
        /// in syncDownloadCommentsDataAsync, so the positions read here must match the order used
        /// there.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadCommentsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing casts need the exact boxed type. If index 0 held anything but a boxed int,
            // InvalidCastException would be thrown before any request is sent.
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            // key is the only reference-type argument. A null key passes through this cast
            // unchanged and goes to the channel as is.
            string key = ((string)(inValues[5]));
            // The cast to the interface is required because the Begin call is an explicit
            // interface implementation, which cannot be called through the class type. callback
            // and asyncState come from InvokeAsync and must be passed on unchanged, or ClientBase
            // cannot tie the reply back to this call.
            return ((MobileWebService)(this)).BeginsyncDownloadCommentsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter. InvokeAsync calls it once the channel signals completion. An exception
        /// thrown by the End call is caught by InvokeAsync and reported as Error on the completed
        /// arguments, rather than escaping to the caller.
        /// </summary>
        private object[] OnEndsyncDownloadCommentsData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCommentsData(result);
            // InvokeAsync expects the End adapter to return an object array, which it stores as
            // Results. A one-element array carries the single byte[] return value.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion adapter. ClientBase posts it through the SynchronizationContext captured when
        /// InvokeAsync started, so a call begun on a UI thread reports back on that thread.
        /// </summary>
        private void OnsyncDownloadCommentsDataCompleted(object state) {
            // With no handler attached, the outcome is discarded without notice, including any
            // Error. Subscribe to syncDownloadCommentsDataCompleted before calling the Async
            // method.
            if ((this.syncDownloadCommentsDataCompleted != null)) {
                // The cast relies on ClientBase always passing its own
                // InvokeAsyncCompletedEventArgs as the state for this callback.
                System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                // When the End call threw, Results is null and Error holds the exception. Handlers
                // should check Error and Cancelled before reading the payload.
                this.syncDownloadCommentsDataCompleted(this, new syncDownloadCommentsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null userState. Concurrent calls made this way
        /// cannot be told apart by UserState in the handler.
        /// </summary>
        public void syncDownloadCommentsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadCommentsDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Each call starts an independent request. userState travels untouched to UserState on the
        /// completed event and is the only link between a completion and the call that caused it.
        /// </summary>
        public void syncDownloadCommentsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            // The three delegates are created on first use and kept in fields, so later calls
            // reuse them instead of allocating new ones. Each field is checked on its own, so any
            // one that is still null is filled.
            if ((this.onBeginsyncDownloadCommentsDataDelegate == null)) {
                this.onBeginsyncDownloadCommentsDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadCommentsData);
            }
            if ((this.onEndsyncDownloadCommentsDataDelegate == null)) {
                this.onEndsyncDownloadCommentsDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadCommentsData);
            }
            if ((this.onsyncDownloadCommentsDataCompletedDelegate == null)) {
                this.onsyncDownloadCommentsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCommentsDataCompleted);
            }
            // Returns immediately; the byte[] arrives only through the Completed event. Example:
            // syncDownloadCommentsDataAsync(7, 50, 100, since, start, "k") builds {7, 50, 100,
            // since, start, "k"}, and OnBegin then reads index 0 as 7 and index 5 as "k".
            base.InvokeAsync(this.onBeginsyncDownloadCommentsDataDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadCommentsDataDelegate, this.onsyncDownloadCommentsDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin for attribute data. It goes straight to base.Channel, which ClientBase
        /// creates and opens on first access. The EditorBrowsable attribute hides this member from
        /// IntelliSense as advanced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadAttributeData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            // All eight arguments pass through unchanged, including the callback supplied by
            // InvokeAsync, which later triggers the End adapter.
            return base.Channel.BeginsyncDownloadAttributeData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit End for attribute data. Per the Begin/End pattern, it blocks until the reply
        /// arrives if called before completion, and rethrows any fault or communication error from
        /// the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadAttributeData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadAttributeData(result);
        }
        
        /// <summary>
        /// Reads fixed indexes 0 to 5 of the array built in syncDownloadAttributeDataAsync. Indexes
        /// 0, 1 and 2 are all int, so swapping two of them on one side only would pass the casts
        /// and send wrong values without any error.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadAttributeData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            // Indexes 3 and 4 are both DateTime, so a swap of ModifiedSince and SyncStartTime
            // would also go undetected by the casts.
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            string key = ((string)(inValues[5]));
            // Calls the explicit implementation above rather than base.Channel directly, so the
            // channel is reached from one place per operation.
            return ((MobileWebService)(this)).BeginsyncDownloadAttributeData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Runs inside InvokeAsync's completion handling. A fault raised by
        /// EndsyncDownloadAttributeData here becomes Error on the completed event.
        /// </summary>
        private object[] OnEndsyncDownloadAttributeData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadAttributeData(result);
            // The single-element array is what ClientBase exposes as Results to the completion
            // adapter below.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises syncDownloadAttributeDataCompleted on the captured synchronization context, or
        /// does nothing when no handler is attached.
        /// </summary>
        private void OnsyncDownloadAttributeDataCompleted(object state) {
            if ((this.syncDownloadAttributeDataCompleted != null)) {
                System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied as ClientBase reported them. UserState
                // is the object given to syncDownloadAttributeDataAsync, or null from the short
                // overload.
                this.syncDownloadAttributeDataCompleted(this, new syncDownloadAttributeDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the full overload with userState null.
        /// </summary>
        public void syncDownloadAttributeDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadAttributeDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Builds the delegates lazily, then starts the call. The order of values in the array
        /// below is the contract that OnBeginsyncDownloadAttributeData depends on.
        /// </summary>
        public void syncDownloadAttributeDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            // The Begin adapter delegate is bound to this instance, so a cached delegate always
            // targets this client's channel.
            if ((this.onBeginsyncDownloadAttributeDataDelegate == null)) {
                this.onBeginsyncDownloadAttributeDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadAttributeData);
            }
            if ((this.onEndsyncDownloadAttributeDataDelegate == null)) {
                this.onEndsyncDownloadAttributeDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadAttributeData);
            }
            if ((this.onsyncDownloadAttributeDataCompletedDelegate == null)) {
                this.onsyncDownloadAttributeDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadAttributeDataCompleted);
            }
            // Example: ClientUID 3, NumRecords 25, StartingIndex 0 produce {3, 25, 0,
            // ModifiedSince, SyncStartTime, key}. Moving StartingIndex before NumRecords here
            // alone would make the adapter read 0 as NumRecords and 25 as StartingIndex.
            base.InvokeAsync(this.onBeginsyncDownloadAttributeDataDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadAttributeDataDelegate, this.onsyncDownloadAttributeDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin for attribute drop-down data. It forwards to base.Channel unchanged and
        /// returns the channel's IAsyncResult, which InvokeAsync later gives to the End adapter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadAttributeDropDownData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadAttributeDropDownData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reply bytes for the drop-down download. A fault from the service is rethrown
        /// here, so through InvokeAsync it surfaces as Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadAttributeDropDownData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadAttributeDropDownData(result);
        }
        
        /// <summary>
        /// Unpacks the six boxed values that syncDownloadAttributeDropDownDataAsync placed in
        /// inValues, in the same order.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadAttributeDropDownData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            // A null key survives the string cast. Non-string content at index 5 would throw
            // InvalidCastException.
            string key = ((string)(inValues[5]));
            // The interface cast reaches the explicit Begin member, which is not visible on the
            // class type itself.
            return ((MobileWebService)(this)).BeginsyncDownloadAttributeDropDownData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Called once per completed request. Its return array becomes Results on the completed
        /// event args.
        /// </summary>
        private object[] OnEndsyncDownloadAttributeDropDownData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadAttributeDropDownData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion adapter for the drop-down download. It is posted by ClientBase, not called
        /// directly by other code in this class.
        /// </summary>
        private void OnsyncDownloadAttributeDropDownDataCompleted(object state) {
            // Without a subscriber to syncDownloadAttributeDropDownDataCompleted, the result and
            // any Error are simply dropped.
            if ((this.syncDownloadAttributeDropDownDataCompleted != null)) {
                System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Results is null when the End call threw. The payload should only be read after
                // checking Error and Cancelled.
                this.syncDownloadAttributeDropDownDataCompleted(this, new syncDownloadAttributeDropDownDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void syncDownloadAttributeDropDownDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadAttributeDropDownDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Starts the drop-down download and returns at once. The request runs on the channel, and
        /// completion is reported through the event.
        /// </summary>
        public void syncDownloadAttributeDropDownDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            // Delegates are created once per client instance and reused on every later call of
            // this operation.
            if ((this.onBeginsyncDownloadAttributeDropDownDataDelegate == null)) {
                this.onBeginsyncDownloadAttributeDropDownDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadAttributeDropDownData);
            }
            if ((this.onEndsyncDownloadAttributeDropDownDataDelegate == null)) {
                this.onEndsyncDownloadAttributeDropDownDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadAttributeDropDownData);
            }
            if ((this.onsyncDownloadAttributeDropDownDataCompletedDelegate == null)) {
                this.onsyncDownloadAttributeDropDownDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadAttributeDropDownDataCompleted);
            }
            // InvokeAsync runs Begin with this array, End on completion, then posts the completion
            // delegate with userState attached.
            base.InvokeAsync(this.onBeginsyncDownloadAttributeDropDownDataDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadAttributeDropDownDataDelegate, this.onsyncDownloadAttributeDropDownDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin for the categories-clients-defaults download, forwarding straight to
        /// base.Channel. ClientBase opens the channel on first use if it is not open yet.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadCategoriesClientsDefaultsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadCategoriesClientsDefaultsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Matching End. It yields the reply as a byte[] or rethrows the call's fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadCategoriesClientsDefaultsData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadCategoriesClientsDefaultsData(result);
        }
        
        /// <summary>
        /// Reads indexes 0 to 5 as int, int, int, DateTime, DateTime and string, mirroring the
        /// array built in syncDownloadCategoriesClientsDefaultsDataAsync.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadCategoriesClientsDefaultsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            string key = ((string)(inValues[5]));
            // callback and asyncState belong to InvokeAsync. Replacing them would stop the End
            // adapter and the completed event from ever running.
            return ((MobileWebService)(this)).BeginsyncDownloadCategoriesClientsDefaultsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Any exception from the End call here is captured by InvokeAsync into Error, not thrown
        /// to the code that called the Async method.
        /// </summary>
        private object[] OnEndsyncDownloadCategoriesClientsDefaultsData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCategoriesClientsDefaultsData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises syncDownloadCategoriesClientsDefaultsDataCompleted on the synchronization context
        /// captured at call time, if a handler exists.
        /// </summary>
        private void OnsyncDownloadCategoriesClientsDefaultsDataCompleted(object state) {
            if ((this.syncDownloadCategoriesClientsDefaultsDataCompleted != null)) {
                System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Wraps ClientBase's outcome in the operation-specific args type, passing Results,
                // Error, Cancelled and UserState in that order.
                this.syncDownloadCategoriesClientsDefaultsDataCompleted(this, new syncDownloadCategoriesClientsDefaultsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Short overload with null userState.
        /// </summary>
        public void syncDownloadCategoriesClientsDefaultsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadCategoriesClientsDefaultsDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three delegates, then starts the request. The method does
        /// not wait for the reply.
        /// </summary>
        public void syncDownloadCategoriesClientsDefaultsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            if ((this.onBeginsyncDownloadCategoriesClientsDefaultsDataDelegate == null)) {
                this.onBeginsyncDownloadCategoriesClientsDefaultsDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadCategoriesClientsDefaultsData);
            }
            if ((this.onEndsyncDownloadCategoriesClientsDefaultsDataDelegate == null)) {
                this.onEndsyncDownloadCategoriesClientsDefaultsDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadCategoriesClientsDefaultsData);
            }
            if ((this.onsyncDownloadCategoriesClientsDefaultsDataCompletedDelegate == null)) {
                this.onsyncDownloadCategoriesClientsDefaultsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCategoriesClientsDefaultsDataCompleted);
            }
            // The boxed order here (ClientUID, NumRecords, StartingIndex, ModifiedSince,
            // SyncStartTime, key) must stay in step with the reads in
            // OnBeginsyncDownloadCategoriesClientsDefaultsData.
            base.InvokeAsync(this.onBeginsyncDownloadCategoriesClientsDefaultsDataDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadCategoriesClientsDefaultsDataDelegate, this.onsyncDownloadCategoriesClientsDefaultsDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin for category-attribute data, delegating to the channel with every
        /// argument unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadCategoryAttributeData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadCategoryAttributeData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit End for category-attribute data. It returns the reply bytes and rethrows faults
        /// from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadCategoryAttributeData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadCategoryAttributeData(result);
        }
        
        /// <summary>
        /// Begin adapter. It unboxes the values put into inValues by
        /// syncDownloadCategoryAttributeDataAsync, keyed purely by position.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadCategoryAttributeData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            string key = ((string)(inValues[5]));
            // The cast through MobileWebService is what makes the explicit Begin implementation
            // callable from inside the class.
            return ((MobileWebService)(this)).BeginsyncDownloadCategoryAttributeData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter. It returns the reply bytes inside a one-element array for InvokeAsync to
        /// store as Results.
        /// </summary>
        private object[] OnEndsyncDownloadCategoryAttributeData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCategoryAttributeData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted by ClientBase after the End adapter runs. It does nothing when
        /// syncDownloadCategoryAttributeDataCompleted has no handlers.
        /// </summary>
        private void OnsyncDownloadCategoryAttributeDataCompleted(object state) {
            if ((this.syncDownloadCategoryAttributeDataCompleted != null)) {
                System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                // UserState lets handlers match this completion to the
                // syncDownloadCategoryAttributeDataAsync call that passed it.
                this.syncDownloadCategoryAttributeDataCompleted(this, new syncDownloadCategoryAttributeDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the full overload with a null userState.
        /// </summary>
        public void syncDownloadCategoryAttributeDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadCategoryAttributeDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Delegate fields are filled on the first call only. InvokeAsync then drives Begin, End
        /// and completion in that order.
        /// </summary>
        public void syncDownloadCategoryAttributeDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            if ((this.onBeginsyncDownloadCategoryAttributeDataDelegate == null)) {
                this.onBeginsyncDownloadCategoryAttributeDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadCategoryAttributeData);
            }
            if ((this.onEndsyncDownloadCategoryAttributeDataDelegate == null)) {
                this.onEndsyncDownloadCategoryAttributeDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadCategoryAttributeData);
            }
            if ((this.onsyncDownloadCategoryAttributeDataCompletedDelegate == null)) {
                this.onsyncDownloadCategoryAttributeDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCategoryAttributeDataCompleted);
            }
            // Example: ClientUID 9 and key "k" land at indexes 0 and 5, which
            // OnBeginsyncDownloadCategoryAttributeData reads back as ClientUID 9 and key "k".
            base.InvokeAsync(this.onBeginsyncDownloadCategoryAttributeDataDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadCategoryAttributeDataDelegate, this.onsyncDownloadCategoryAttributeDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin for category data, passing straight through to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadCategoryData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadCategoryData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit End for category data. It blocks until the reply arrives if called early, and
        /// rethrows the call's fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadCategoryData(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadCategoryData(result);
        }
        
        /// <summary>
        /// Unpacks the six-element array built in syncDownloadCategoryDataAsync. Because the three
        /// leading ints are indistinguishable to the casts, their order is the only thing that
        /// keeps them apart.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadCategoryData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            string key = ((string)(inValues[5]));
            // Hands InvokeAsync's callback and asyncState to the Begin call unchanged, so
            // ClientBase can run the End adapter when the reply arrives.
            return ((MobileWebService)(this)).BeginsyncDownloadCategoryData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// A failure in EndsyncDownloadCategoryData becomes Error on the completed event rather
        /// than propagating.
        /// </summary>
        private object[] OnEndsyncDownloadCategoryData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCategoryData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion adapter, run on the synchronization context captured when
        /// syncDownloadCategoryDataAsync was called.
        /// </summary>
        private void OnsyncDownloadCategoryDataCompleted(object state) {
            if ((this.syncDownloadCategoryDataCompleted != null)) {
                System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Results from ClientBase is handed over as is. It is null when the End call
                // threw.
                this.syncDownloadCategoryDataCompleted(this, new syncDownloadCategoryDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void syncDownloadCategoryDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadCategoryDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Starts the category-data download without blocking. Subscribe to
        /// syncDownloadCategoryDataCompleted first, or the result is lost.
        /// </summary>
        public void syncDownloadCategoryDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            if ((this.onBeginsyncDownloadCategoryDataDelegate == null)) {
                this.onBeginsyncDownloadCategoryDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadCategoryData);
            }
            if ((this.onEndsyncDownloadCategoryDataDelegate == null)) {
                this.onEndsyncDownloadCategoryDataDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadCategoryData);
            }
            if ((this.onsyncDownloadCategoryDataCompletedDelegate == null)) {
                this.onsyncDownloadCategoryDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCategoryDataCompleted);
            }
            // The array order matches the index reads in OnBeginsyncDownloadCategoryData.
            base.InvokeAsync(this.onBeginsyncDownloadCategoryDataDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadCategoryDataDelegate, this.onsyncDownloadCategoryDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin for the prefills download, forwarding to the channel with all arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadCatsAttribsPrefills(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadCatsAttribsPrefills(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit End for the prefills download, returning the reply bytes or rethrowing the
        /// call's fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadCatsAttribsPrefills(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadCatsAttribsPrefills(result);
        }
        
        /// <summary>
        /// Reads inValues by fixed position, mirroring syncDownloadCatsAttribsPrefillsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadCatsAttribsPrefills(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            string key = ((string)(inValues[5]));
            // The interface cast reaches the explicit Begin member. callback and asyncState must
            // reach the channel untouched.
            return ((MobileWebService)(this)).BeginsyncDownloadCatsAttribsPrefills(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// The byte[] reply is repacked as a one-element object array, because InvokeAsync's End
        /// delegate must return object[].
        /// </summary>
        private object[] OnEndsyncDownloadCatsAttribsPrefills(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCatsAttribsPrefills(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises syncDownloadCatsAttribsPrefillsCompleted if anyone is subscribed. Otherwise the
        /// outcome, including any Error, is discarded.
        /// </summary>
        private void OnsyncDownloadCatsAttribsPrefillsCompleted(object state) {
            if ((this.syncDownloadCatsAttribsPrefillsCompleted != null)) {
                System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are passed through exactly as ClientBase recorded
                // them for this call.
                this.syncDownloadCatsAttribsPrefillsCompleted(this, new syncDownloadCatsAttribsPrefillsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void syncDownloadCatsAttribsPrefillsAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadCatsAttribsPrefillsAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use, then starts the request and returns. The reply
        /// comes back through the completed event.
        /// </summary>
        public void syncDownloadCatsAttribsPrefillsAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
            if ((this.onBeginsyncDownloadCatsAttribsPrefillsDelegate == null)) {
                this.onBeginsyncDownloadCatsAttribsPrefillsDelegate = new System.ServiceModel.ClientBase<MobileWebService>.BeginOperationDelegate(this.OnBeginsyncDownloadCatsAttribsPrefills);
            }
            if ((this.onEndsyncDownloadCatsAttribsPrefillsDelegate == null)) {
                this.onEndsyncDownloadCatsAttribsPrefillsDelegate = new System.ServiceModel.ClientBase<MobileWebService>.EndOperationDelegate(this.OnEndsyncDownloadCatsAttribsPrefills);
            }
            if ((this.onsyncDownloadCatsAttribsPrefillsCompletedDelegate == null)) {
                this.onsyncDownloadCatsAttribsPrefillsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCatsAttribsPrefillsCompleted);
            }
            // The six boxed values are read back by index in
            // OnBeginsyncDownloadCatsAttribsPrefills, so reordering here would change what is
            // sent.
            base.InvokeAsync(this.onBeginsyncDownloadCatsAttribsPrefillsDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadCatsAttribsPrefillsDelegate, this.onsyncDownloadCatsAttribsPrefillsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin for the prefill details download, going straight to base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadCatsAttribsPrefillsDetails(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsyncDownloadCatsAttribsPrefillsDetails(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit End for the prefill details download. It yields the reply bytes or rethrows the
        /// call's fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadCatsAttribsPrefillsDetails(System.IAsyncResult result) {
            return base.Channel.EndsyncDownloadCatsAttribsPrefillsDetails(result);
        }
        
        /// <summary>
        /// Begin adapter for prefill details. It unboxes by position, with indexes 0 to 2 as int, 3
        /// and 4 as DateTime, and 5 as string.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadCatsAttribsPrefillsDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            string key = ((string)(inValues[5]));
            // Routed through the interface so the explicit Begin implementation above is used.
            return ((MobileWebService)(this)).BeginsyncDownloadCatsAttribsPrefillsDetails(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }
        
        /// <summary>
        /// Exceptions from the End call are collected by InvokeAsync into Error on the completed
        /// event.
        /// </summary>
        private object[] OnEndsyncDownloadCatsAttribsPrefillsDetails(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCatsAttribsPrefillsDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion adapter. It is posted by ClientBase with the call's
        /// InvokeAsyncCompletedEventArgs as state.
        /// </summary>
        private void OnsyncDownloadCatsAttribsPrefillsDetailsCompleted(object state) {
            // No subscriber means no notification at all, not even for a failed call.
            if ((this.syncDownloadCatsAttribsPrefillsDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<MobileWebService>.InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadCatsAttribsPrefillsDetailsCompleted(this, new syncDownloadCatsAttribsPrefillsDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the overload that takes userState, passing null.
        /// </summary>
        public void syncDownloadCatsAttribsPrefillsDetailsAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
            this.syncDownloadCatsAttribsPrefillsDetailsAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }
    }
}
