/*
 * Wraps the mobile web service's Begin/End channel calls in event-based asynchronous methods on a
 * WCF client. A caller invokes an XAsync method. It creates and caches three delegates on first
 * use, packs the arguments into an object array and hands everything to ClientBase.InvokeAsync.
 * InvokeAsync runs OnBeginX, which unpacks the array by index and calls the explicit interface
 * Begin method, which forwards to base.Channel. When the reply arrives, OnEndX wraps it in a
 * result array and OnXCompleted raises the XCompleted event. base.Channel is the nested channel
 * returned by CreateChannel, and it sends each call by operation name through
 * ChannelBase.BeginInvoke and EndInvoke, so packing order, unpacking order and channel argument
 * order must all agree.
 */
namespace MobileWebService {
    using System;
    
    
    public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<MobileWebService>, MobileWebService {
        /// <summary>
        /// Starts the details-history upload without blocking the caller. ClientBase captures the
        /// caller's synchronization context for this call, and the completion callback is posted
        /// back to it, so a UI caller gets its completed event on the UI thread. userState comes
        /// back unchanged in the event args, which lets a caller tell overlapping uploads apart.
        /// </summary>
        public void syncUploadOpResultsDetailsHistoryAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
            // Each delegate is built only while its field is still null. The first call on this
            // client instance allocates all three, and every later call reuses the cached ones
            // instead of creating new delegates per request.
            if ((this.onBeginsyncUploadOpResultsDetailsHistoryDelegate == null)) {
                this.onBeginsyncUploadOpResultsDetailsHistoryDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadOpResultsDetailsHistory);
            }
            if ((this.onEndsyncUploadOpResultsDetailsHistoryDelegate == null)) {
                this.onEndsyncUploadOpResultsDetailsHistoryDelegate = new EndOperationDelegate(this.OnEndsyncUploadOpResultsDetailsHistory);
            }
            if ((this.onsyncUploadOpResultsDetailsHistoryCompletedDelegate == null)) {
                this.onsyncUploadOpResultsDetailsHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadOpResultsDetailsHistoryCompleted);
            }
            // The array order (data, clientUID, syncID, key) is the index order the begin delegate
            // reads back. Reordering it here alone would make an unboxing cast meet the wrong
            // value, for example a string where an int is expected, and throw
            // InvalidCastException.
            base.InvokeAsync(this.onBeginsyncUploadOpResultsDetailsHistoryDelegate, new object[] {
                        data,
                        clientUID,
                        syncID,
                        key}, this.onEndsyncUploadOpResultsDetailsHistoryDelegate, this.onsyncUploadOpResultsDetailsHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This explicit interface implementation is reachable only through a MobileWebService
        /// reference, which keeps the raw Begin/End pair out of the client's public surface next to
        /// the XAsync method. The returned IAsyncResult must later be passed to
        /// EndsyncUploadOpResultHistory.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncUploadOpResultHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            // Reading base.Channel makes ClientBase create the channel through CreateChannel if
            // needed. The call therefore lands in the nested channel class, which sends the
            // operation by its name.
            return base.Channel.BeginsyncUploadOpResultHistory(data, clientUID, syncID, key, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from the matching Begin call on this client. Any exception
        /// raised by the remote call or the transport surfaces here, not in the Begin method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncUploadOpResultHistory(System.IAsyncResult result) {
            return base.Channel.EndsyncUploadOpResultHistory(result);
        }
        
        /// <summary>
        /// Runs as the begin step of InvokeAsync. inValues is the array built in
        /// syncUploadOpResultHistoryAsync, so indexes 0 to 3 must stay data, clientUID, syncID and
        /// key. Each cast turns the boxed object back into the typed argument the interface method
        /// expects.
        /// </summary>
        private System.IAsyncResult OnBeginsyncUploadOpResultHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] data = ((byte[])(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            string syncID = ((string)(inValues[2]));
            string key = ((string)(inValues[3]));
            // Casting this to the interface is the only way to call the explicit implementation
            // above. callback and asyncState belong to InvokeAsync, so completion returns into
            // ClientBase rather than straight to the caller.
            return ((MobileWebService)(this)).BeginsyncUploadOpResultHistory(data, clientUID, syncID, key, callback, asyncState);
        }
        
        /// <summary>
        /// Runs once the call completes. The single byte[] reply is wrapped in a one-element array
        /// because InvokeAsync carries results as object[]. That array becomes e.Results in the
        /// completion callback.
        /// </summary>
        private object[] OnEndsyncUploadOpResultHistory(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndsyncUploadOpResultHistory(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts an InvokeAsyncCompletedEventArgs here as state. If no handler is
        /// attached to syncUploadOpResultHistoryCompleted, the result and any error are dropped
        /// without notice. Error, Cancelled and UserState are copied across, so a handler can tell
        /// a failed call from a finished one.
        /// </summary>
        private void OnsyncUploadOpResultHistoryCompleted(object state) {
            if ((this.syncUploadOpResultHistoryCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncUploadOpResultHistoryCompleted(this, new syncUploadOpResultHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same call with a null userState, so the completion event carries no caller token.
        /// </summary>
        public void syncUploadOpResultHistoryAsync(byte[] data, int clientUID, string syncID, string key) {
            this.syncUploadOpResultHistoryAsync(data, clientUID, syncID, key, null);
        }
        
        /// <summary>
        /// Follows the same steps as the details-history upload. It caches the three delegates on
        /// first use, then queues the call through InvokeAsync and returns at once.
        /// </summary>
        public void syncUploadOpResultHistoryAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
            if ((this.onBeginsyncUploadOpResultHistoryDelegate == null)) {
                this.onBeginsyncUploadOpResultHistoryDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadOpResultHistory);
            }
            if ((this.onEndsyncUploadOpResultHistoryDelegate == null)) {
                this.onEndsyncUploadOpResultHistoryDelegate = new EndOperationDelegate(this.OnEndsyncUploadOpResultHistory);
            }
            if ((this.onsyncUploadOpResultHistoryCompletedDelegate == null)) {
                this.onsyncUploadOpResultHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadOpResultHistoryCompleted);
            }
            // This order fixes the indexes that OnBeginsyncUploadOpResultHistory reads back: 0
            // data, 1 clientUID, 2 syncID, 3 key.
            base.InvokeAsync(this.onBeginsyncUploadOpResultHistoryDelegate, new object[] {
                        data,
                        clientUID,
                        syncID,
                        key}, this.onEndsyncUploadOpResultHistoryDelegate, this.onsyncUploadOpResultHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the three arguments unchanged to the channel. refNums travels as one string
        /// argument, and the method does not inspect it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BegindeleteRedundantUTIs(int clientUID, string refNums, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegindeleteRedundantUTIs(clientUID, refNums, key, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the delete call started above. The byte[] reply or any error from the call is
        /// returned or raised here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EnddeleteRedundantUTIs(System.IAsyncResult result) {
            return base.Channel.EnddeleteRedundantUTIs(result);
        }
        
        /// <summary>
        /// This operation has three slots, unlike the four-slot uploads: clientUID at 0, refNums at
        /// 1 and key at 2, matching the array built in deleteRedundantUTIsAsync.
        /// </summary>
        private System.IAsyncResult OnBegindeleteRedundantUTIs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int clientUID = ((int)(inValues[0]));
            string refNums = ((string)(inValues[1]));
            string key = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BegindeleteRedundantUTIs(clientUID, refNums, key, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the byte[] reply in the one-element results array that becomes e.Results for
        /// deleteRedundantUTIsCompletedEventArgs.
        /// </summary>
        private object[] OnEnddeleteRedundantUTIs(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EnddeleteRedundantUTIs(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context InvokeAsync posted to. It raises deleteRedundantUTIsCompleted only
        /// when a handler is attached, and otherwise the reply is discarded.
        /// </summary>
        private void OndeleteRedundantUTIsCompleted(object state) {
            if ((this.deleteRedundantUTIsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.deleteRedundantUTIsCompleted(this, new deleteRedundantUTIsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same call with a null userState.
        /// </summary>
        public void deleteRedundantUTIsAsync(int clientUID, string refNums, string key) {
            this.deleteRedundantUTIsAsync(clientUID, refNums, key, null);
        }
        
        /// <summary>
        /// The three cached delegates are reused across calls once created. Several deletes may be
        /// in flight at once, each told apart only by its userState.
        /// </summary>
        public void deleteRedundantUTIsAsync(int clientUID, string refNums, string key, object userState) {
            if ((this.onBegindeleteRedundantUTIsDelegate == null)) {
                this.onBegindeleteRedundantUTIsDelegate = new BeginOperationDelegate(this.OnBegindeleteRedundantUTIs);
            }
            if ((this.onEnddeleteRedundantUTIsDelegate == null)) {
                this.onEnddeleteRedundantUTIsDelegate = new EndOperationDelegate(this.OnEnddeleteRedundantUTIs);
            }
            if ((this.ondeleteRedundantUTIsCompletedDelegate == null)) {
                this.ondeleteRedundantUTIsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OndeleteRedundantUTIsCompleted);
            }
            // clientUID is boxed into slot 0 here and unboxed as int in
            // OnBegindeleteRedundantUTIs, so the two must change together.
            base.InvokeAsync(this.onBegindeleteRedundantUTIsDelegate, new object[] {
                        clientUID,
                        refNums,
                        key}, this.onEnddeleteRedundantUTIsDelegate, this.ondeleteRedundantUTIsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This operation takes no arguments and returns no value, so the Begin method carries only
        /// the callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginNew_Core_Functions_Testing(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNew_Core_Functions_Testing(callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing, but it still has to be called with the matching IAsyncResult to finish
        /// the call and raise any error it produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void MobileWebService.EndNew_Core_Functions_Testing(System.IAsyncResult result) {
            base.Channel.EndNew_Core_Functions_Testing(result);
        }
        
        /// <summary>
        /// inValues is ignored because New_Core_Functions_TestingAsync passes null as the argument
        /// array.
        /// </summary>
        private System.IAsyncResult OnBeginNew_Core_Functions_Testing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((MobileWebService)(this)).BeginNew_Core_Functions_Testing(callback, asyncState);
        }
        
        /// <summary>
        /// Returns null instead of a results array because there is no reply value. The completion
        /// callback therefore builds plain AsyncCompletedEventArgs and never reads e.Results.
        /// </summary>
        private object[] OnEndNew_Core_Functions_Testing(System.IAsyncResult result) {
            ((MobileWebService)(this)).EndNew_Core_Functions_Testing(result);
            return null;
        }
        
        /// <summary>
        /// Plain AsyncCompletedEventArgs carries only Error, Cancelled and UserState, which is all
        /// a void operation can report.
        /// </summary>
        private void OnNew_Core_Functions_TestingCompleted(object state) {
            if ((this.New_Core_Functions_TestingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.New_Core_Functions_TestingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same call with a null userState.
        /// </summary>
        public void New_Core_Functions_TestingAsync() {
            this.New_Core_Functions_TestingAsync(null);
        }
        
        /// <summary>
        /// The delegates are cached as in the other operations. The null argument array below
        /// matches OnBeginNew_Core_Functions_Testing ignoring inValues.
        /// </summary>
        public void New_Core_Functions_TestingAsync(object userState) {
            if ((this.onBeginNew_Core_Functions_TestingDelegate == null)) {
                this.onBeginNew_Core_Functions_TestingDelegate = new BeginOperationDelegate(this.OnBeginNew_Core_Functions_Testing);
            }
            if ((this.onEndNew_Core_Functions_TestingDelegate == null)) {
                this.onEndNew_Core_Functions_TestingDelegate = new EndOperationDelegate(this.OnEndNew_Core_Functions_Testing);
            }
            if ((this.onNew_Core_Functions_TestingCompletedDelegate == null)) {
                this.onNew_Core_Functions_TestingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNew_Core_Functions_TestingCompleted);
            }
            // A null argument array is accepted here because the begin delegate never indexes it.
            base.InvokeAsync(this.onBeginNew_Core_Functions_TestingDelegate, null, this.onEndNew_Core_Functions_TestingDelegate, this.onNew_Core_Functions_TestingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Opens the client through ICommunicationObject.BeginOpen on the client itself, not
        /// through the service contract, so no service operation is invoked. This lets OpenAsync
        /// reuse the same InvokeAsync machinery as the operations.
        /// </summary>
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        /// <summary>
        /// Opening yields no value, so null is returned as the result array.
        /// </summary>
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        /// <summary>
        /// Raises OpenCompleted when a handler is attached. A failure to open appears in Error
        /// instead of being thrown to the caller of OpenAsync.
        /// </summary>
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as OpenAsync(userState) with a null userState.
        /// </summary>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <summary>
        /// Opens without blocking. Like the operations, it caches its three delegates on first use.
        /// </summary>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            // Null inValues, because OnBeginOpen takes no arguments from the array.
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Mirrors opening for shutdown through ICommunicationObject.BeginClose. Once closed, a
        /// communication object cannot be opened again, so the client instance is not reusable
        /// after this.
        /// </summary>
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        /// <summary>
        /// Closing yields no value, so null stands in for the results array.
        /// </summary>
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        /// <summary>
        /// Raises CloseCompleted with the outcome. An error during close is reported in Error, not
        /// thrown.
        /// </summary>
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as CloseAsync(userState) with a null userState.
        /// </summary>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <summary>
        /// Closes without blocking, using the same cached-delegate pattern as OpenAsync.
        /// </summary>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            // No argument array is needed, because OnBeginClose reads nothing from it.
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// ClientBase calls this when it needs base.Channel. Returning the nested channel class
        /// routes every explicit Begin/End forwarder above through that class's by-name BeginInvoke
        /// and EndInvoke.
        /// </summary>
        protected override MobileWebService CreateChannel() {
            return new MobileWebServiceClientChannel(this);
        }
        
        private partial class MobileWebServiceClientChannel : ChannelBase<MobileWebService>, MobileWebService {
            
            /// <summary>
            /// This nested channel implements the contract by hand. Each Begin method packs its
            /// parameters into an object array in signature order and calls ChannelBase.BeginInvoke
            /// with the operation name, and each End method calls EndInvoke with the same name and
            /// casts the reply. Passing the client to base ties the channel to that client's
            /// endpoint and inner channel.
            /// </summary>
            public MobileWebServiceClientChannel(System.ServiceModel.ClientBase<MobileWebService> client) : 
                    base(client) {
            }
            
            /// <summary>
            /// With no parameters the args array is empty. The operation name string must match the
            /// contract exactly, because a mistyped name still compiles and only fails when the
            /// call is made.
            /// </summary>
            public System.IAsyncResult BeginisConnected(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("isConnected", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// End methods pass an empty args array because these operations have no out or ref
            /// parameters to fill. EndInvoke returns the reply as object, so the cast to bool must
            /// match the operation's return type.
            /// </summary>
            public bool EndisConnected(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("isConnected", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The five arguments go in signature order, 0 filePath through 4 maxWidth. ChannelBase
            /// maps them to the operation's parameters by position, so swapping maxHeight and
            /// maxWidth here would compile but send swapped values.
            /// </summary>
            public System.IAsyncResult BegingetThumbnailFileStream(string filePath, int startingIndex, int maxBufferSize, int maxHeight, int maxWidth, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = filePath;
                _args[1] = startingIndex;
                _args[2] = maxBufferSize;
                _args[3] = maxHeight;
                _args[4] = maxWidth;
                System.IAsyncResult _result = base.BeginInvoke("getThumbnailFileStream", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to byte[]. A reply of another type would throw InvalidCastException
            /// at this cast.
            /// </summary>
            public byte[] EndgetThumbnailFileStream(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getThumbnailFileStream", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One slot, holding key.
            /// </summary>
            public System.IAsyncResult BeginGetSecurityValueFromKey(string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = key;
                System.IAsyncResult _result = base.BeginInvoke("GetSecurityValueFromKey", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is cast to string, and a null reply passes through the cast as null.
            /// </summary>
            public string EndGetSecurityValueFromKey(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetSecurityValueFromKey", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One slot, holding filepath.
            /// </summary>
            public System.IAsyncResult BegingetSignatureImage(string filepath, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = filepath;
                System.IAsyncResult _result = base.BeginInvoke("getSignatureImage", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the reply as byte[].
            /// </summary>
            public byte[] EndgetSignatureImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getSignatureImage", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Two slots in signature order: username, then clientUid.
            /// </summary>
            public System.IAsyncResult BegingetEmployeeByUsernameAndClientUID(string username, int clientUid, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = username;
                _args[1] = clientUid;
                System.IAsyncResult _result = base.BeginInvoke("getEmployeeByUsernameAndClientUID", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetEmployeeByUsernameAndClientUID(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getEmployeeByUsernameAndClientUID", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The whole int[] attributeIDs occupies slot 0 as a single argument. Its elements are
            /// not spread across slots, so the array always uses three slots no matter how many IDs
            /// it holds.
            /// </summary>
            public System.IAsyncResult BegingetAttributesByAttributeID(int[] attributeIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = attributeIDs;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getAttributesByAttributeID", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the byte[] reply to the explicit forwarder on the client.
            /// </summary>
            public byte[] EndgetAttributesByAttributeID(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getAttributesByAttributeID", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// xmlReorderEmail is sent as raw bytes in slot 0, followed by userName and key.
            /// </summary>
            public System.IAsyncResult BeginprocessItemReorder(byte[] xmlReorderEmail, string userName, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = xmlReorderEmail;
                _args[1] = userName;
                _args[2] = key;
                System.IAsyncResult _result = base.BeginInvoke("processItemReorder", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unlike most lookups here, this operation replies with a bool.
            /// </summary>
            public bool EndprocessItemReorder(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("processItemReorder", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Slot 0 holds the clientUIDs array and slot 1 a separate single clientUID. Swapping
            /// them would fail at runtime, not at compile time, because both go through object.
            /// </summary>
            public System.IAsyncResult BegingetClientsByClientUID(int[] clientUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = clientUIDs;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getClientsByClientUID", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetClientsByClientUID(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getClientsByClientUID", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same three-slot layout as the other ID-array lookups: the ID array, then clientUID,
            /// then securityValue.
            /// </summary>
            public System.IAsyncResult BegingetEmployeesByEmployeeIDs(int[] employeeIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = employeeIDs;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getEmployeesByEmployeeIDs", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetEmployeesByEmployeeIDs(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getEmployeesByEmployeeIDs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The parameter is named securityValues here, but it fills slot 2 just as
            /// securityValue does in the sibling lookups.
            /// </summary>
            public System.IAsyncResult BegingetLocationsByLocationID(int[] locationID, int clientUID, string securityValues, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = locationID;
                _args[1] = clientUID;
                _args[2] = securityValues;
                System.IAsyncResult _result = base.BeginInvoke("getLocationsByLocationID", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetLocationsByLocationID(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getLocationsByLocationID", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three-slot layout, with categoryIDs as one array argument.
            /// </summary>
            public System.IAsyncResult BegingetCategoriesByCategoryIDs(int[] categoryIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = categoryIDs;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getCategoriesByCategoryIDs", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetCategoriesByCategoryIDs(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getCategoriesByCategoryIDs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// itemUIDs, clientUID and securityValue in that order, as in the other item lookups
            /// below.
            /// </summary>
            public System.IAsyncResult BegingetOpsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = itemUIDs;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getOpsOnItemsByItemUIDs", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetOpsOnItemsByItemUIDs(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getOpsOnItemsByItemUIDs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same slot layout as getOpsOnItemsByItemUIDs. Only the operation name differs.
            /// </summary>
            public System.IAsyncResult BegingetItemsAttributesByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = itemUIDs;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getItemsAttributesByItemUIDs", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetItemsAttributesByItemUIDs(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getItemsAttributesByItemUIDs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same slot layout again. The name string alone picks the remote operation.
            /// </summary>
            public System.IAsyncResult BegingetChipsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = itemUIDs;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getChipsOnItemsByItemUIDs", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetChipsOnItemsByItemUIDs(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getChipsOnItemsByItemUIDs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The name string uses a lowercase "by" and must be sent exactly as written.
            /// </summary>
            public System.IAsyncResult BegingetItemsbyItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = itemUIDs;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getItemsbyItemUIDs", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetItemsbyItemUIDs(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getItemsbyItemUIDs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One string argument, and no reply value follows.
            /// </summary>
            public System.IAsyncResult BeginDiscardCasSecurity(string target, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = target;
                System.IAsyncResult _result = base.BeginInvoke("DiscardCasSecurity", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// This is a void operation, so whatever EndInvoke returns is ignored. The call still
            /// finishes the exchange and raises any error.
            /// </summary>
            public void EndDiscardCasSecurity(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DiscardCasSecurity", _args, result);
            }
            
            /// <summary>
            /// The bool isChipId is boxed into slot 2 between clientUID and key, so its position
            /// must match the signature.
            /// </summary>
            public System.IAsyncResult BegingetItemUidsByCasGroup(string searchValue, int clientUID, bool isChipId, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = searchValue;
                _args[1] = clientUID;
                _args[2] = isChipId;
                _args[3] = key;
                System.IAsyncResult _result = base.BeginInvoke("getItemUidsByCasGroup", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetItemUidsByCasGroup(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getItemUidsByCasGroup", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends a byte[] and expects a byte[] reply.
            /// </summary>
            public System.IAsyncResult BegincanConnectToWebService(byte[] input, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = input;
                System.IAsyncResult _result = base.BeginInvoke("canConnectToWebService", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndcanConnectToWebService(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("canConnectToWebService", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Six slots, with compressedContents at index 4 and key last. That is the longest
            /// argument list in this channel.
            /// </summary>
            public System.IAsyncResult BeginsaveUploadDataForRecovery(int clientUID, string deviceID, string recoveryID, string tableName, byte[] compressedContents, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = clientUID;
                _args[1] = deviceID;
                _args[2] = recoveryID;
                _args[3] = tableName;
                _args[4] = compressedContents;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("saveUploadDataForRecovery", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Replies with a bool that tells the caller the outcome of the save.
            /// </summary>
            public bool EndsaveUploadDataForRecovery(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("saveUploadDataForRecovery", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Argument order differs from saveUploadDataForRecovery: data comes first here, then
            /// clientUID, deviceID, recoveryID and key.
            /// </summary>
            public System.IAsyncResult BeginuploadCompressedArchiveData(byte[] data, int clientUID, string deviceID, string recoveryID, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = data;
                _args[1] = clientUID;
                _args[2] = deviceID;
                _args[3] = recoveryID;
                _args[4] = key;
                System.IAsyncResult _result = base.BeginInvoke("uploadCompressedArchiveData", _args, callback, asyncState);
                return _result;
            }
            
            public bool EnduploadCompressedArchiveData(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("uploadCompressedArchiveData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// clientUID comes before payload here, the reverse of the upload operations, so
            /// callers must follow this signature rather than the uploads' pattern.
            /// </summary>
            public System.IAsyncResult BeginlogErrorFile(int clientUID, byte[] payload, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = clientUID;
                _args[1] = payload;
                _args[2] = key;
                System.IAsyncResult _result = base.BeginInvoke("logErrorFile", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Void end. Calling it completes the call and surfaces any error.
            /// </summary>
            public void EndlogErrorFile(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("logErrorFile", _args, result);
            }
            
            /// <summary>
            /// Two slots: ClientUID, then key.
            /// </summary>
            public System.IAsyncResult BegingetFormsInProgress(int ClientUID, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ClientUID;
                _args[1] = key;
                System.IAsyncResult _result = base.BeginInvoke("getFormsInProgress", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetFormsInProgress(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getFormsInProgress", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// A single int is sent, and the reply is cast to string.
            /// </summary>
            public System.IAsyncResult BegingetData(int value, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = value;
                System.IAsyncResult _result = base.BeginInvoke("getData", _args, callback, asyncState);
                return _result;
            }
            
            public string EndgetData(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("getData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// ModifiedSince is a DateTime value type and is boxed into slot 2 like the ints.
            /// </summary>
            public System.IAsyncResult BegingetOnDemandItemData(int ItemUID, int clientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = ItemUID;
                _args[1] = clientUID;
                _args[2] = ModifiedSince;
                _args[3] = key;
                System.IAsyncResult _result = base.BeginInvoke("getOnDemandItemData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetOnDemandItemData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getOnDemandItemData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// A single OperationID rather than an ID array, followed by clientUID and
            /// securityValue.
            /// </summary>
            public System.IAsyncResult BegingetOperationByOperationID(int OperationID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = OperationID;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getOperationByOperationID", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetOperationByOperationID(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getOperationByOperationID", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same layout as getOperationByOperationID, with a different operation name.
            /// </summary>
            public System.IAsyncResult BegingetOperationTasksByOperationID(int OperationID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = OperationID;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getOperationTasksByOperationID", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetOperationTasksByOperationID(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getOperationTasksByOperationID", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// taskIDs is one array argument in slot 0.
            /// </summary>
            public System.IAsyncResult BegingetTasksByTaskIDs(int[] taskIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = taskIDs;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getTasksByTaskIDs", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetTasksByTaskIDs(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getTasksByTaskIDs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// A single ItemUID, then clientUID and securityValue.
            /// </summary>
            public System.IAsyncResult BegingetOpResultsByItemUID(int ItemUID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ItemUID;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getOpResultsByItemUID", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetOpResultsByItemUID(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getOpResultsByItemUID", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// OpResultsGUID is sent as a string, not as a Guid, so its format is whatever the
            /// caller supplies.
            /// </summary>
            public System.IAsyncResult BegingetCompletedWorkDataByOpResultsGUID(string OpResultsGUID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = OpResultsGUID;
                _args[1] = clientUID;
                _args[2] = securityValue;
                System.IAsyncResult _result = base.BeginInvoke("getCompletedWorkDataByOpResultsGUID", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetCompletedWorkDataByOpResultsGUID(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getCompletedWorkDataByOpResultsGUID", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// All item IDs travel in the one string ItemUID_CSV. The channel does not split or
            /// check them.
            /// </summary>
            public System.IAsyncResult BeginsearchItemsByItemUIDs(string ItemUID_CSV, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ItemUID_CSV;
                System.IAsyncResult _result = base.BeginInvoke("searchItemsByItemUIDs", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsearchItemsByItemUIDs(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("searchItemsByItemUIDs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// A single ItemUID and nothing else, unlike most lookups here, which also send
            /// clientUID and a security or key string.
            /// </summary>
            public System.IAsyncResult BegingetCompleteItemByItemUID(int ItemUID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ItemUID;
                System.IAsyncResult _result = base.BeginInvoke("getCompleteItemByItemUID", _args, callback, asyncState);
                return _result;
            }
        }
    }
}
