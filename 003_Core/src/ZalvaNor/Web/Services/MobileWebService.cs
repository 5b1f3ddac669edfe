/*
 * Exposes calls on the MobileWebService contract through the event-based asynchronous pattern,
 * built on WCF's ClientBase. Each public XxxAsync method lazily caches three delegates and passes
 * its arguments, packed in a positional object array, to ClientBase.InvokeAsync. InvokeAsync runs
 * the matching OnBegin method, which unpacks the array by index and calls the explicit interface
 * Begin method, which forwards to the channel. When the call ends, OnEnd calls End and wraps the
 * returned byte array in a one-element array, and the completed callback raises the operation's
 * Completed event. The packing order in each XxxAsync must match the indices its OnBegin reads.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;

namespace ZalvaNor.Web.Services
{
    public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<MobileWebService>, MobileWebService
    {

        /// <summary>
        /// Starts the CatsAttribsPrefillsDetails call and returns at once; the outcome arrives only
        /// through the completed callback cached below. The six arguments are packed as indexes 0
        /// to 5, in the order OnBeginsyncDownloadCatsAttribsPrefillsDetails unpacks them, and
        /// userState comes back to the handler as UserState.
        /// </summary>
        public void syncDownloadCatsAttribsPrefillsDetailsAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState)
        {
            // Each delegate is created on the first call and kept in its field, so later calls on
            // this client reuse the same three instances instead of allocating new ones.
            if ((this.onBeginsyncDownloadCatsAttribsPrefillsDetailsDelegate == null))
            {
                this.onBeginsyncDownloadCatsAttribsPrefillsDetailsDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadCatsAttribsPrefillsDetails);
            }
            if ((this.onEndsyncDownloadCatsAttribsPrefillsDetailsDelegate == null))
            {
                this.onEndsyncDownloadCatsAttribsPrefillsDetailsDelegate = new EndOperationDelegate(this.OnEndsyncDownloadCatsAttribsPrefillsDetails);
            }
            // A SendOrPostCallback is used so that ClientBase can post the completion through the
            // SynchronizationContext captured when InvokeAsync was called, which in a UI app
            // returns to the calling thread.
            if ((this.onsyncDownloadCatsAttribsPrefillsDetailsCompletedDelegate == null))
            {
                this.onsyncDownloadCatsAttribsPrefillsDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCatsAttribsPrefillsDetailsCompleted);
            }
            // InvokeAsync takes the begin delegate, the packed inputs, the end delegate and the
            // completion callback, and runs them in that order: begin with the array, end with the
            // IAsyncResult, then the callback with the results.
            base.InvokeAsync(this.onBeginsyncDownloadCatsAttribsPrefillsDetailsDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadCatsAttribsPrefillsDetailsDelegate, this.onsyncDownloadCatsAttribsPrefillsDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member, so it is reached only through a MobileWebService reference,
        /// as OnBeginsyncDownloadCatsAttribsClientsVisibility does with its cast. EditorBrowsable
        /// Advanced hides it from code completion under default editor settings.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadCatsAttribsClientsVisibility(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState)
        {
            // Passes callback and asyncState straight to the channel proxy so the infrastructure
            // that began the call is the one told when it completes.
            return base.Channel.BeginsyncDownloadCatsAttribsClientsVisibility(ClientUID, ModifiedSince, key, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call; as with WCF End
        /// methods, a fault or communication error from the call is thrown here rather than from
        /// Begin.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadCatsAttribsClientsVisibility(System.IAsyncResult result)
        {
            return base.Channel.EndsyncDownloadCatsAttribsClientsVisibility(result);
        }

        /// <summary>
        /// Adapter with the BeginOperationDelegate shape: InvokeAsync hands it the object array
        /// built in syncDownloadCatsAttribsClientsVisibilityAsync, so index 0 is ClientUID, 1 is
        /// ModifiedSince and 2 is key.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadCatsAttribsClientsVisibility(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // These are unboxing casts, which need the exact boxed type; if the packing order
            // changed, for example putting ModifiedSince first, casting that boxed DateTime to int
            // would throw InvalidCastException.
            int ClientUID = ((int)(inValues[0]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[1]));
            string key = ((string)(inValues[2]));
            // The cast to the interface is what reaches the explicit implementation above; the
            // method cannot be called through the class type by that name.
            return ((MobileWebService)(this)).BeginsyncDownloadCatsAttribsClientsVisibility(ClientUID, ModifiedSince, key, callback, asyncState);
        }

        /// <summary>
        /// Adapter with the EndOperationDelegate shape, which must return an object array; the byte
        /// array from End becomes its single element.
        /// </summary>
        private object[] OnEndsyncDownloadCatsAttribsClientsVisibility(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCatsAttribsClientsVisibility(result);
            // This one-element array is what the completed callback later receives as e.Results.
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Runs through the captured SynchronizationContext with the InvokeAsyncCompletedEventArgs
        /// that ClientBase built from the results, any error, the cancel flag and the user state.
        /// </summary>
        private void OnsyncDownloadCatsAttribsClientsVisibilityCompleted(object state)
        {
            // With no subscriber the callback returns without effect, so both the result and any
            // Error from the call are discarded.
            if ((this.syncDownloadCatsAttribsClientsVisibilityCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Copies the four values into the operation-specific event args type, which is
                // what handlers of syncDownloadCatsAttribsClientsVisibilityCompleted receive.
                this.syncDownloadCatsAttribsClientsVisibilityCompleted(this, new syncDownloadCatsAttribsClientsVisibilityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that starts the same call with a null userState, so handlers see
        /// UserState as null.
        /// </summary>
        public void syncDownloadCatsAttribsClientsVisibilityAsync(int ClientUID, System.DateTime ModifiedSince, string key)
        {
            this.syncDownloadCatsAttribsClientsVisibilityAsync(ClientUID, ModifiedSince, key, null);
        }

        /// <summary>
        /// Starts the ClientsVisibility call; the three arguments are packed in the order its
        /// OnBegin adapter reads them.
        /// </summary>
        public void syncDownloadCatsAttribsClientsVisibilityAsync(int ClientUID, System.DateTime ModifiedSince, string key, object userState)
        {
            if ((this.onBeginsyncDownloadCatsAttribsClientsVisibilityDelegate == null))
            {
                this.onBeginsyncDownloadCatsAttribsClientsVisibilityDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadCatsAttribsClientsVisibility);
            }
            if ((this.onEndsyncDownloadCatsAttribsClientsVisibilityDelegate == null))
            {
                this.onEndsyncDownloadCatsAttribsClientsVisibilityDelegate = new EndOperationDelegate(this.OnEndsyncDownloadCatsAttribsClientsVisibility);
            }
            if ((this.onsyncDownloadCatsAttribsClientsVisibilityCompletedDelegate == null))
            {
                this.onsyncDownloadCatsAttribsClientsVisibilityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCatsAttribsClientsVisibilityCompleted);
            }
            // Order here fixes the indexes: ClientUID at 0, ModifiedSince at 1, key at 2.
            base.InvokeAsync(this.onBeginsyncDownloadCatsAttribsClientsVisibilityDelegate, new object[] {
                        ClientUID,
                        ModifiedSince,
                        key}, this.onEndsyncDownloadCatsAttribsClientsVisibilityDelegate, this.onsyncDownloadCatsAttribsClientsVisibilityCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the seven ChipsData inputs and the async plumbing to the channel;
        /// CustomersUidArray is the only reference-typed input besides key.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadChipsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginsyncDownloadChipsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }

        /// <summary>
        /// Returns the ChipsData payload, or throws the call's error, for the IAsyncResult from the
        /// matching Begin.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadChipsData(System.IAsyncResult result)
        {
            return base.Channel.EndsyncDownloadChipsData(result);
        }

        /// <summary>
        /// Unpacks the seven ChipsData inputs from indexes 0 to 6 in the order
        /// syncDownloadChipsDataAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadChipsData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            // Casting to int[] is a reference conversion, not an unbox, so a null array passed by
            // the caller comes through as null instead of throwing.
            int[] CustomersUidArray = ((int[])(inValues[1]));
            int NumRecords = ((int)(inValues[2]));
            int StartingIndex = ((int)(inValues[3]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
            string key = ((string)(inValues[6]));
            // The array here is the same instance the caller passed to syncDownloadChipsDataAsync,
            // since packing into an object array stores the reference and makes no copy.
            return ((MobileWebService)(this)).BeginsyncDownloadChipsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }

        /// <summary>
        /// Wraps the ChipsData byte array as the single element expected by InvokeAsync.
        /// </summary>
        private object[] OnEndsyncDownloadChipsData(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadChipsData(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Raises syncDownloadChipsDataCompleted only when a handler is attached; otherwise the
        /// completion is dropped.
        /// </summary>
        private void OnsyncDownloadChipsDataCompleted(object state)
        {
            if ((this.syncDownloadChipsDataCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadChipsDataCompleted(this, new syncDownloadChipsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts ChipsData with a null userState.
        /// </summary>
        public void syncDownloadChipsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key)
        {
            this.syncDownloadChipsDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }

        /// <summary>
        /// Starts the ChipsData call, creating each of its three cached delegates the first time it
        /// is needed.
        /// </summary>
        public void syncDownloadChipsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState)
        {
            if ((this.onBeginsyncDownloadChipsDataDelegate == null))
            {
                this.onBeginsyncDownloadChipsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadChipsData);
            }
            if ((this.onEndsyncDownloadChipsDataDelegate == null))
            {
                this.onEndsyncDownloadChipsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadChipsData);
            }
            if ((this.onsyncDownloadChipsDataCompletedDelegate == null))
            {
                this.onsyncDownloadChipsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadChipsDataCompleted);
            }
            // Packs ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince,
            // SyncStartTime and key as indexes 0 to 6.
            base.InvokeAsync(this.onBeginsyncDownloadChipsDataDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadChipsDataDelegate, this.onsyncDownloadChipsDataCompletedDelegate, userState);
        }

        /// <summary>
        /// MPFAssociationsData takes six inputs and, unlike ChipsData, no customer array.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadMPFAssociationsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginsyncDownloadMPFAssociationsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }

        /// <summary>
        /// Returns the MPFAssociationsData bytes or throws the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadMPFAssociationsData(System.IAsyncResult result)
        {
            return base.Channel.EndsyncDownloadMPFAssociationsData(result);
        }

        /// <summary>
        /// Reads indexes 0 to 5; with no array at index 1, NumRecords sits at index 1 here, not
        /// index 2 as in the ChipsData adapter.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadMPFAssociationsData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            int NumRecords = ((int)(inValues[1]));
            int StartingIndex = ((int)(inValues[2]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
            // key is the last element, index 5, matching its position in
            // syncDownloadMPFAssociationsDataAsync.
            string key = ((string)(inValues[5]));
            return ((MobileWebService)(this)).BeginsyncDownloadMPFAssociationsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }

        /// <summary>
        /// Wraps the MPFAssociationsData result for InvokeAsync.
        /// </summary>
        private object[] OnEndsyncDownloadMPFAssociationsData(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadMPFAssociationsData(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Forwards the completion to syncDownloadMPFAssociationsDataCompleted when it has
        /// subscribers.
        /// </summary>
        private void OnsyncDownloadMPFAssociationsDataCompleted(object state)
        {
            if ((this.syncDownloadMPFAssociationsDataCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadMPFAssociationsDataCompleted(this, new syncDownloadMPFAssociationsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts MPFAssociationsData with a null userState.
        /// </summary>
        public void syncDownloadMPFAssociationsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key)
        {
            this.syncDownloadMPFAssociationsDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }

        /// <summary>
        /// Starts the MPFAssociationsData call through the lazily created delegates.
        /// </summary>
        public void syncDownloadMPFAssociationsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState)
        {
            if ((this.onBeginsyncDownloadMPFAssociationsDataDelegate == null))
            {
                this.onBeginsyncDownloadMPFAssociationsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadMPFAssociationsData);
            }
            if ((this.onEndsyncDownloadMPFAssociationsDataDelegate == null))
            {
                this.onEndsyncDownloadMPFAssociationsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadMPFAssociationsData);
            }
            if ((this.onsyncDownloadMPFAssociationsDataCompletedDelegate == null))
            {
                this.onsyncDownloadMPFAssociationsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadMPFAssociationsDataCompleted);
            }
            // Six values, indexes 0 to 5, in the order the OnBegin adapter unpacks them.
            base.InvokeAsync(this.onBeginsyncDownloadMPFAssociationsDataDelegate, new object[] {
                        ClientUID,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadMPFAssociationsDataDelegate, this.onsyncDownloadMPFAssociationsDataCompletedDelegate, userState);
        }

        /// <summary>
        /// ClientData has the same three-input shape as ClientsVisibility: ClientUID, ModifiedSince
        /// and key.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadClientData(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginsyncDownloadClientData(ClientUID, ModifiedSince, key, callback, asyncState);
        }

        /// <summary>
        /// Returns the ClientData bytes or throws the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadClientData(System.IAsyncResult result)
        {
            return base.Channel.EndsyncDownloadClientData(result);
        }

        /// <summary>
        /// Reads ClientUID, ModifiedSince and key from indexes 0, 1 and 2.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadClientData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[1]));
            string key = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BeginsyncDownloadClientData(ClientUID, ModifiedSince, key, callback, asyncState);
        }

        /// <summary>
        /// Wraps the ClientData result for InvokeAsync.
        /// </summary>
        private object[] OnEndsyncDownloadClientData(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadClientData(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Raises syncDownloadClientDataCompleted when at least one handler is attached.
        /// </summary>
        private void OnsyncDownloadClientDataCompleted(object state)
        {
            if ((this.syncDownloadClientDataCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadClientDataCompleted(this, new syncDownloadClientDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts ClientData with a null userState.
        /// </summary>
        public void syncDownloadClientDataAsync(int ClientUID, System.DateTime ModifiedSince, string key)
        {
            this.syncDownloadClientDataAsync(ClientUID, ModifiedSince, key, null);
        }

        /// <summary>
        /// Starts the ClientData call; its delegates are separate fields from the ClientsVisibility
        /// ones even though the inputs match.
        /// </summary>
        public void syncDownloadClientDataAsync(int ClientUID, System.DateTime ModifiedSince, string key, object userState)
        {
            if ((this.onBeginsyncDownloadClientDataDelegate == null))
            {
                this.onBeginsyncDownloadClientDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadClientData);
            }
            if ((this.onEndsyncDownloadClientDataDelegate == null))
            {
                this.onEndsyncDownloadClientDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadClientData);
            }
            if ((this.onsyncDownloadClientDataCompletedDelegate == null))
            {
                this.onsyncDownloadClientDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadClientDataCompleted);
            }
            // ClientUID at 0, ModifiedSince at 1, key at 2.
            base.InvokeAsync(this.onBeginsyncDownloadClientDataDelegate, new object[] {
                        ClientUID,
                        ModifiedSince,
                        key}, this.onEndsyncDownloadClientDataDelegate, this.onsyncDownloadClientDataCompletedDelegate, userState);
        }

        /// <summary>
        /// FileData has the same seven-input shape and order as ChipsData.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadFileData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginsyncDownloadFileData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }

        /// <summary>
        /// Returns the FileData bytes or throws the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadFileData(System.IAsyncResult result)
        {
            return base.Channel.EndsyncDownloadFileData(result);
        }

        /// <summary>
        /// Reads the seven FileData inputs at indexes 0 to 6, with CustomersUidArray at 1.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadFileData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            int NumRecords = ((int)(inValues[2]));
            int StartingIndex = ((int)(inValues[3]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
            string key = ((string)(inValues[6]));
            return ((MobileWebService)(this)).BeginsyncDownloadFileData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }

        /// <summary>
        /// Wraps the FileData result for InvokeAsync.
        /// </summary>
        private object[] OnEndsyncDownloadFileData(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadFileData(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Raises syncDownloadFileDataCompleted when subscribed.
        /// </summary>
        private void OnsyncDownloadFileDataCompleted(object state)
        {
            if ((this.syncDownloadFileDataCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadFileDataCompleted(this, new syncDownloadFileDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts FileData with a null userState.
        /// </summary>
        public void syncDownloadFileDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key)
        {
            this.syncDownloadFileDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }

        /// <summary>
        /// Starts the FileData call through its own cached delegates.
        /// </summary>
        public void syncDownloadFileDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState)
        {
            if ((this.onBeginsyncDownloadFileDataDelegate == null))
            {
                this.onBeginsyncDownloadFileDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadFileData);
            }
            if ((this.onEndsyncDownloadFileDataDelegate == null))
            {
                this.onEndsyncDownloadFileDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadFileData);
            }
            if ((this.onsyncDownloadFileDataCompletedDelegate == null))
            {
                this.onsyncDownloadFileDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadFileDataCompleted);
            }
            // Same packing order as ChipsData, indexes 0 to 6.
            base.InvokeAsync(this.onBeginsyncDownloadFileDataDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadFileDataDelegate, this.onsyncDownloadFileDataCompletedDelegate, userState);
        }

        /// <summary>
        /// ItemData also uses the seven-input ChipsData shape.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadItemData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginsyncDownloadItemData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }

        /// <summary>
        /// Returns the ItemData bytes or throws the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadItemData(System.IAsyncResult result)
        {
            return base.Channel.EndsyncDownloadItemData(result);
        }

        /// <summary>
        /// Reads the seven ItemData inputs at indexes 0 to 6.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadItemData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            int NumRecords = ((int)(inValues[2]));
            int StartingIndex = ((int)(inValues[3]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
            string key = ((string)(inValues[6]));
            return ((MobileWebService)(this)).BeginsyncDownloadItemData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }

        /// <summary>
        /// Wraps the ItemData result for InvokeAsync.
        /// </summary>
        private object[] OnEndsyncDownloadItemData(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadItemData(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Raises syncDownloadItemDataCompleted when subscribed.
        /// </summary>
        private void OnsyncDownloadItemDataCompleted(object state)
        {
            if ((this.syncDownloadItemDataCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadItemDataCompleted(this, new syncDownloadItemDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts ItemData with a null userState.
        /// </summary>
        public void syncDownloadItemDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key)
        {
            this.syncDownloadItemDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
        }

        /// <summary>
        /// Starts the ItemData call through its own cached delegates.
        /// </summary>
        public void syncDownloadItemDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState)
        {
            if ((this.onBeginsyncDownloadItemDataDelegate == null))
            {
                this.onBeginsyncDownloadItemDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadItemData);
            }
            if ((this.onEndsyncDownloadItemDataDelegate == null))
            {
                this.onEndsyncDownloadItemDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadItemData);
            }
            if ((this.onsyncDownloadItemDataCompletedDelegate == null))
            {
                this.onsyncDownloadItemDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadItemDataCompleted);
            }
            // Same order as ChipsData: ClientUID first, key last at index 6.
            base.InvokeAsync(this.onBeginsyncDownloadItemDataDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        key}, this.onEndsyncDownloadItemDataDelegate, this.onsyncDownloadItemDataCompletedDelegate, userState);
        }

        /// <summary>
        /// ItemsAttributesData takes nine inputs: the seven of the ChipsData shape plus refresh and
        /// syncID, inserted before key.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadItemsAttributesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, string syncID, string key, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginsyncDownloadItemsAttributesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, refresh, syncID, key, callback, asyncState);
        }

        /// <summary>
        /// Returns the ItemsAttributesData bytes or throws the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadItemsAttributesData(System.IAsyncResult result)
        {
            return base.Channel.EndsyncDownloadItemsAttributesData(result);
        }

        /// <summary>
        /// Reads nine inputs; because refresh and syncID sit at 6 and 7, key moves to index 8 here
        /// instead of 6.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadItemsAttributesData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            int NumRecords = ((int)(inValues[2]));
            int StartingIndex = ((int)(inValues[3]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
            // Unboxing to bool needs a boxed bool at index 6; the string key cast at index 8 would
            // also fail if those positions were swapped, since casting a boxed bool to string
            // throws.
            bool refresh = ((bool)(inValues[6]));
            string syncID = ((string)(inValues[7]));
            string key = ((string)(inValues[8]));
            return ((MobileWebService)(this)).BeginsyncDownloadItemsAttributesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, refresh, syncID, key, callback, asyncState);
        }

        /// <summary>
        /// Wraps the ItemsAttributesData result for InvokeAsync.
        /// </summary>
        private object[] OnEndsyncDownloadItemsAttributesData(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadItemsAttributesData(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Raises syncDownloadItemsAttributesDataCompleted when subscribed.
        /// </summary>
        private void OnsyncDownloadItemsAttributesDataCompleted(object state)
        {
            if ((this.syncDownloadItemsAttributesDataCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadItemsAttributesDataCompleted(this, new syncDownloadItemsAttributesDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts ItemsAttributesData with a null userState.
        /// </summary>
        public void syncDownloadItemsAttributesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, string syncID, string key)
        {
            this.syncDownloadItemsAttributesDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, refresh, syncID, key, null);
        }

        /// <summary>
        /// Starts the ItemsAttributesData call through its own cached delegates.
        /// </summary>
        public void syncDownloadItemsAttributesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, string syncID, string key, object userState)
        {
            if ((this.onBeginsyncDownloadItemsAttributesDataDelegate == null))
            {
                this.onBeginsyncDownloadItemsAttributesDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadItemsAttributesData);
            }
            if ((this.onEndsyncDownloadItemsAttributesDataDelegate == null))
            {
                this.onEndsyncDownloadItemsAttributesDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadItemsAttributesData);
            }
            if ((this.onsyncDownloadItemsAttributesDataCompletedDelegate == null))
            {
                this.onsyncDownloadItemsAttributesDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadItemsAttributesDataCompleted);
            }
            // Nine values: refresh at 6, syncID at 7 and key at 8, matching the reads in
            // OnBeginsyncDownloadItemsAttributesData.
            base.InvokeAsync(this.onBeginsyncDownloadItemsAttributesDataDelegate, new object[] {
                        ClientUID,
                        CustomersUidArray,
                        NumRecords,
                        StartingIndex,
                        ModifiedSince,
                        SyncStartTime,
                        refresh,
                        syncID,
                        key}, this.onEndsyncDownloadItemsAttributesDataDelegate, this.onsyncDownloadItemsAttributesDataCompletedDelegate, userState);
        }

        /// <summary>
        /// ItemsFilesData uses the seven-input ChipsData shape, without refresh or syncID.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsyncDownloadItemsFilesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginsyncDownloadItemsFilesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }

        /// <summary>
        /// Returns the ItemsFilesData bytes or throws the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndsyncDownloadItemsFilesData(System.IAsyncResult result)
        {
            return base.Channel.EndsyncDownloadItemsFilesData(result);
        }

        /// <summary>
        /// Reads the seven ItemsFilesData inputs at indexes 0 to 6, key last.
        /// </summary>
        private System.IAsyncResult OnBeginsyncDownloadItemsFilesData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int ClientUID = ((int)(inValues[0]));
            int[] CustomersUidArray = ((int[])(inValues[1]));
            int NumRecords = ((int)(inValues[2]));
            int StartingIndex = ((int)(inValues[3]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
            System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
            string key = ((string)(inValues[6]));
            return ((MobileWebService)(this)).BeginsyncDownloadItemsFilesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
        }

        /// <summary>
        /// Wraps the ItemsFilesData result for InvokeAsync.
        /// </summary>
        private object[] OnEndsyncDownloadItemsFilesData(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadItemsFilesData(result);
            return new object[] {
                        retVal};
        }

        /// <summary>
        /// Turns the ClientBase completion state into syncDownloadItemsFilesDataCompletedEventArgs
        /// and raises the event only when a handler is attached; otherwise the result and any error
        /// are dropped.
        /// </summary>
        private void OnsyncDownloadItemsFilesDataCompleted(object state)
        {
            if ((this.syncDownloadItemsFilesDataCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.syncDownloadItemsFilesDataCompleted(this, new syncDownloadItemsFilesDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
