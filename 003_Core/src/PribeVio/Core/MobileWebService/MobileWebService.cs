#pragma warning disable 1591

namespace PribeVio.Core.MobileWebService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<MobileWebService>, MobileWebService {

        #region "Implement service operation methods."
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginDiscardCasSecurity(string target, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDiscardCasSecurity(target, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void MobileWebService.EndDiscardCasSecurity(System.IAsyncResult result) {
            base.Channel.EndDiscardCasSecurity(result);
        }
        
        private System.IAsyncResult OnBeginDiscardCasSecurity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string target = ((string)(inValues[0]));
            return ((MobileWebService)(this)).BeginDiscardCasSecurity(target, callback, asyncState);
        }
        
        private object[] OnEndDiscardCasSecurity(System.IAsyncResult result) {
            ((MobileWebService)(this)).EndDiscardCasSecurity(result);
            return null;
        }
        
        private void OnDiscardCasSecurityCompleted(object state) {
            if ((this.DiscardCasSecurityCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DiscardCasSecurityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void DiscardCasSecurityAsync(string target) {
            this.DiscardCasSecurityAsync(target, null);
        }
        
        /// <remarks/>
        public void DiscardCasSecurityAsync(string target, object userState) {
            if ((this.onBeginDiscardCasSecurityDelegate == null)) {
                this.onBeginDiscardCasSecurityDelegate = new BeginOperationDelegate(this.OnBeginDiscardCasSecurity);
            }
            if ((this.onEndDiscardCasSecurityDelegate == null)) {
                this.onEndDiscardCasSecurityDelegate = new EndOperationDelegate(this.OnEndDiscardCasSecurity);
            }
            if ((this.onDiscardCasSecurityCompletedDelegate == null)) {
                this.onDiscardCasSecurityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDiscardCasSecurityCompleted);
            }
            base.InvokeAsync(this.onBeginDiscardCasSecurityDelegate, new object[] {
                        target}, this.onEndDiscardCasSecurityDelegate, this.onDiscardCasSecurityCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BegingetItemUidsByCasGroup(string searchValue, int clientUID, bool isChipId, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetItemUidsByCasGroup(searchValue, clientUID, isChipId, key, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndgetItemUidsByCasGroup(System.IAsyncResult result) {
            return base.Channel.EndgetItemUidsByCasGroup(result);
        }
        
        private System.IAsyncResult OnBegingetItemUidsByCasGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string searchValue = ((string)(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            bool isChipId = ((bool)(inValues[2]));
            string key = ((string)(inValues[3]));
            return ((MobileWebService)(this)).BegingetItemUidsByCasGroup(searchValue, clientUID, isChipId, key, callback, asyncState);
        }
        
        private object[] OnEndgetItemUidsByCasGroup(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndgetItemUidsByCasGroup(result);
            return new object[] { retVal };
        }
        
        private void OngetItemUidsByCasGroupCompleted(object state) {
            if ((this.getItemUidsByCasGroupCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getItemUidsByCasGroupCompleted(this, new getItemUidsByCasGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void getItemUidsByCasGroupAsync(string searchValue, int clientUID, bool isChipId, string key) {
            this.getItemUidsByCasGroupAsync(searchValue, clientUID, isChipId, key, null);
        }
        
        /// <remarks/>
        public void getItemUidsByCasGroupAsync(string searchValue, int clientUID, bool isChipId, string key, object userState) {
            if ((this.onBegingetItemUidsByCasGroupDelegate == null)) {
                this.onBegingetItemUidsByCasGroupDelegate = new BeginOperationDelegate(this.OnBegingetItemUidsByCasGroup);
            }
            if ((this.onEndgetItemUidsByCasGroupDelegate == null)) {
                this.onEndgetItemUidsByCasGroupDelegate = new EndOperationDelegate(this.OnEndgetItemUidsByCasGroup);
            }
            if ((this.ongetItemUidsByCasGroupCompletedDelegate == null)) {
                this.ongetItemUidsByCasGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetItemUidsByCasGroupCompleted);
            }
            base.InvokeAsync(this.onBegingetItemUidsByCasGroupDelegate, new object[] {
                        searchValue,
                        clientUID,
                        isChipId,
                        key}, this.onEndgetItemUidsByCasGroupDelegate, this.ongetItemUidsByCasGroupCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BegincanConnectToWebService(byte[] input, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegincanConnectToWebService(input, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndcanConnectToWebService(System.IAsyncResult result) {
            return base.Channel.EndcanConnectToWebService(result);
        }
        
        private System.IAsyncResult OnBegincanConnectToWebService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] input = ((byte[])(inValues[0]));
            return ((MobileWebService)(this)).BegincanConnectToWebService(input, callback, asyncState);
        }
        
        private object[] OnEndcanConnectToWebService(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndcanConnectToWebService(result);
            return new object[] { retVal };
        }
        
        private void OncanConnectToWebServiceCompleted(object state) {
            if ((this.canConnectToWebServiceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.canConnectToWebServiceCompleted(this, new canConnectToWebServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void canConnectToWebServiceAsync(byte[] input) {
            this.canConnectToWebServiceAsync(input, null);
        }
        
        /// <remarks/>
        public void canConnectToWebServiceAsync(byte[] input, object userState) {
            if ((this.onBegincanConnectToWebServiceDelegate == null)) {
                this.onBegincanConnectToWebServiceDelegate = new BeginOperationDelegate(this.OnBegincanConnectToWebService);
            }
            if ((this.onEndcanConnectToWebServiceDelegate == null)) {
                this.onEndcanConnectToWebServiceDelegate = new EndOperationDelegate(this.OnEndcanConnectToWebService);
            }
            if ((this.oncanConnectToWebServiceCompletedDelegate == null)) {
                this.oncanConnectToWebServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncanConnectToWebServiceCompleted);
            }
            base.InvokeAsync(this.onBegincanConnectToWebServiceDelegate, new object[] {
                        input}, this.onEndcanConnectToWebServiceDelegate, this.oncanConnectToWebServiceCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginsaveUploadDataForRecovery(int clientUID, string deviceID, string recoveryID, string tableName, byte[] compressedContents, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginsaveUploadDataForRecovery(clientUID, deviceID, recoveryID, tableName, compressedContents, key, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool MobileWebService.EndsaveUploadDataForRecovery(System.IAsyncResult result) {
            return base.Channel.EndsaveUploadDataForRecovery(result);
        }
        
        private System.IAsyncResult OnBeginsaveUploadDataForRecovery(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int clientUID = ((int)(inValues[0]));
            string deviceID = ((string)(inValues[1]));
            string recoveryID = ((string)(inValues[2]));
            string tableName = ((string)(inValues[3]));
            byte[] compressedContents = ((byte[])(inValues[4]));
            string key = ((string)(inValues[5]));
            return ((MobileWebService)(this)).BeginsaveUploadDataForRecovery(clientUID, deviceID, recoveryID, tableName, compressedContents, key, callback, asyncState);
        }
        
        private object[] OnEndsaveUploadDataForRecovery(System.IAsyncResult result) {
            bool retVal = ((MobileWebService)(this)).EndsaveUploadDataForRecovery(result);
            return new object[] { retVal };
        }
        
        private void OnsaveUploadDataForRecoveryCompleted(object state) {
            if ((this.saveUploadDataForRecoveryCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.saveUploadDataForRecoveryCompleted(this, new saveUploadDataForRecoveryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void saveUploadDataForRecoveryAsync(int clientUID, string deviceID, string recoveryID, string tableName, byte[] compressedContents, string key) {
            this.saveUploadDataForRecoveryAsync(clientUID, deviceID, recoveryID, tableName, compressedContents, key, null);
        }
        
        /// <remarks/>
        public void saveUploadDataForRecoveryAsync(int clientUID, string deviceID, string recoveryID, string tableName, byte[] compressedContents, string key, object userState) {
            if ((this.onBeginsaveUploadDataForRecoveryDelegate == null)) {
                this.onBeginsaveUploadDataForRecoveryDelegate = new BeginOperationDelegate(this.OnBeginsaveUploadDataForRecovery);
            }
            if ((this.onEndsaveUploadDataForRecoveryDelegate == null)) {
                this.onEndsaveUploadDataForRecoveryDelegate = new EndOperationDelegate(this.OnEndsaveUploadDataForRecovery);
            }
            if ((this.onsaveUploadDataForRecoveryCompletedDelegate == null)) {
                this.onsaveUploadDataForRecoveryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsaveUploadDataForRecoveryCompleted);
            }
            base.InvokeAsync(this.onBeginsaveUploadDataForRecoveryDelegate, new object[] {
                        clientUID,
                        deviceID,
                        recoveryID,
                        tableName,
                        compressedContents,
                        key}, this.onEndsaveUploadDataForRecoveryDelegate, this.onsaveUploadDataForRecoveryCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginuploadCompressedArchiveData(byte[] data, int clientUID, string deviceID, string recoveryID, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginuploadCompressedArchiveData(data, clientUID, deviceID, recoveryID, key, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool MobileWebService.EnduploadCompressedArchiveData(System.IAsyncResult result) {
            return base.Channel.EnduploadCompressedArchiveData(result);
        }
        
        private System.IAsyncResult OnBeginuploadCompressedArchiveData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] data = ((byte[])(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            string deviceID = ((string)(inValues[2]));
            string recoveryID = ((string)(inValues[3]));
            string key = ((string)(inValues[4]));
            return ((MobileWebService)(this)).BeginuploadCompressedArchiveData(data, clientUID, deviceID, recoveryID, key, callback, asyncState);
        }
        
        private object[] OnEnduploadCompressedArchiveData(System.IAsyncResult result) {
            bool retVal = ((MobileWebService)(this)).EnduploadCompressedArchiveData(result);
            return new object[] { retVal };
        }
        
        private void OnuploadCompressedArchiveDataCompleted(object state) {
            if ((this.uploadCompressedArchiveDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.uploadCompressedArchiveDataCompleted(this, new uploadCompressedArchiveDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void uploadCompressedArchiveDataAsync(byte[] data, int clientUID, string deviceID, string recoveryID, string key) {
            this.uploadCompressedArchiveDataAsync(data, clientUID, deviceID, recoveryID, key, null);
        }
        
        /// <remarks/>
        public void uploadCompressedArchiveDataAsync(byte[] data, int clientUID, string deviceID, string recoveryID, string key, object userState) {
            if ((this.onBeginuploadCompressedArchiveDataDelegate == null)) {
                this.onBeginuploadCompressedArchiveDataDelegate = new BeginOperationDelegate(this.OnBeginuploadCompressedArchiveData);
            }
            if ((this.onEnduploadCompressedArchiveDataDelegate == null)) {
                this.onEnduploadCompressedArchiveDataDelegate = new EndOperationDelegate(this.OnEnduploadCompressedArchiveData);
            }
            if ((this.onuploadCompressedArchiveDataCompletedDelegate == null)) {
                this.onuploadCompressedArchiveDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnuploadCompressedArchiveDataCompleted);
            }
            base.InvokeAsync(this.onBeginuploadCompressedArchiveDataDelegate, new object[] {
                        data,
                        clientUID,
                        deviceID,
                        recoveryID,
                        key}, this.onEnduploadCompressedArchiveDataDelegate, this.onuploadCompressedArchiveDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BeginlogErrorFile(int clientUID, byte[] payload, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginlogErrorFile(clientUID, payload, key, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void MobileWebService.EndlogErrorFile(System.IAsyncResult result) {
            base.Channel.EndlogErrorFile(result);
        }
        
        private System.IAsyncResult OnBeginlogErrorFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int clientUID = ((int)(inValues[0]));
            byte[] payload = ((byte[])(inValues[1]));
            string key = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BeginlogErrorFile(clientUID, payload, key, callback, asyncState);
        }
        
        private object[] OnEndlogErrorFile(System.IAsyncResult result) {
            ((MobileWebService)(this)).EndlogErrorFile(result);
            return null;
        }
        
        private void OnlogErrorFileCompleted(object state) {
            if ((this.logErrorFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.logErrorFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void logErrorFileAsync(int clientUID, byte[] payload, string key) {
            this.logErrorFileAsync(clientUID, payload, key, null);
        }
        
        /// <remarks/>
        public void logErrorFileAsync(int clientUID, byte[] payload, string key, object userState) {
            if ((this.onBeginlogErrorFileDelegate == null)) {
                this.onBeginlogErrorFileDelegate = new BeginOperationDelegate(this.OnBeginlogErrorFile);
            }
            if ((this.onEndlogErrorFileDelegate == null)) {
                this.onEndlogErrorFileDelegate = new EndOperationDelegate(this.OnEndlogErrorFile);
            }
            if ((this.onlogErrorFileCompletedDelegate == null)) {
                this.onlogErrorFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnlogErrorFileCompleted);
            }
            base.InvokeAsync(this.onBeginlogErrorFileDelegate, new object[] {
                        clientUID,
                        payload,
                        key}, this.onEndlogErrorFileDelegate, this.onlogErrorFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BegingetFormsInProgress(int ClientUID, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetFormsInProgress(ClientUID, key, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndgetFormsInProgress(System.IAsyncResult result) {
            return base.Channel.EndgetFormsInProgress(result);
        }
        
        private System.IAsyncResult OnBegingetFormsInProgress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ClientUID = ((int)(inValues[0]));
            string key = ((string)(inValues[1]));
            return ((MobileWebService)(this)).BegingetFormsInProgress(ClientUID, key, callback, asyncState);
        }
        
        private object[] OnEndgetFormsInProgress(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndgetFormsInProgress(result);
            return new object[] { retVal };
        }
        
        private void OngetFormsInProgressCompleted(object state) {
            if ((this.getFormsInProgressCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getFormsInProgressCompleted(this, new getFormsInProgressCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void getFormsInProgressAsync(int ClientUID, string key) {
            this.getFormsInProgressAsync(ClientUID, key, null);
        }
        
        /// <remarks/>
        public void getFormsInProgressAsync(int ClientUID, string key, object userState) {
            if ((this.onBegingetFormsInProgressDelegate == null)) {
                this.onBegingetFormsInProgressDelegate = new BeginOperationDelegate(this.OnBegingetFormsInProgress);
            }
            if ((this.onEndgetFormsInProgressDelegate == null)) {
                this.onEndgetFormsInProgressDelegate = new EndOperationDelegate(this.OnEndgetFormsInProgress);
            }
            if ((this.ongetFormsInProgressCompletedDelegate == null)) {
                this.ongetFormsInProgressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetFormsInProgressCompleted);
            }
            base.InvokeAsync(this.onBegingetFormsInProgressDelegate, new object[] {
                        ClientUID,
                        key}, this.onEndgetFormsInProgressDelegate, this.ongetFormsInProgressCompletedDelegate, userState);
        }
        #endregion

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BegingetData(int value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetData(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string MobileWebService.EndgetData(System.IAsyncResult result) {
            return base.Channel.EndgetData(result);
        }
        
        private System.IAsyncResult OnBegingetData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int value = ((int)(inValues[0]));
            return ((MobileWebService)(this)).BegingetData(value, callback, asyncState);
        }
        
        private object[] OnEndgetData(System.IAsyncResult result) {
            string retVal = ((MobileWebService)(this)).EndgetData(result);
            return new object[] { retVal };
        }
        
        private void OngetDataCompleted(object state) {
            if ((this.getDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getDataCompleted(this, new getDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void getDataAsync(int value) {
            this.getDataAsync(value, null);
        }
        
        /// <remarks/>
        public void getDataAsync(int value, object userState) {
            if ((this.onBegingetDataDelegate == null)) {
                this.onBegingetDataDelegate = new BeginOperationDelegate(this.OnBegingetData);
            }
            if ((this.onEndgetDataDelegate == null)) {
                this.onEndgetDataDelegate = new EndOperationDelegate(this.OnEndgetData);
            }
            if ((this.ongetDataCompletedDelegate == null)) {
                this.ongetDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetDataCompleted);
            }
            base.InvokeAsync(this.onBegingetDataDelegate, new object[] {
                        value}, this.onEndgetDataDelegate, this.ongetDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BegingetOnDemandItemData(int ItemUID, int clientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetOnDemandItemData(ItemUID, clientUID, ModifiedSince, key, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndgetOnDemandItemData(System.IAsyncResult result) {
            return base.Channel.EndgetOnDemandItemData(result);
        }
        
        private System.IAsyncResult OnBegingetOnDemandItemData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ItemUID = ((int)(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
            string key = ((string)(inValues[3]));
            return ((MobileWebService)(this)).BegingetOnDemandItemData(ItemUID, clientUID, ModifiedSince, key, callback, asyncState);
        }
        
        private object[] OnEndgetOnDemandItemData(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndgetOnDemandItemData(result);
            return new object[] { retVal };
        }
        
        private void OngetOnDemandItemDataCompleted(object state) {
            if ((this.getOnDemandItemDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getOnDemandItemDataCompleted(this, new getOnDemandItemDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void getOnDemandItemDataAsync(int ItemUID, int clientUID, System.DateTime ModifiedSince, string key) {
            this.getOnDemandItemDataAsync(ItemUID, clientUID, ModifiedSince, key, null);
        }
        
        /// <remarks/>
        public void getOnDemandItemDataAsync(int ItemUID, int clientUID, System.DateTime ModifiedSince, string key, object userState) {
            if ((this.onBegingetOnDemandItemDataDelegate == null)) {
                this.onBegingetOnDemandItemDataDelegate = new BeginOperationDelegate(this.OnBegingetOnDemandItemData);
            }
            if ((this.onEndgetOnDemandItemDataDelegate == null)) {
                this.onEndgetOnDemandItemDataDelegate = new EndOperationDelegate(this.OnEndgetOnDemandItemData);
            }
            if ((this.ongetOnDemandItemDataCompletedDelegate == null)) {
                this.ongetOnDemandItemDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetOnDemandItemDataCompleted);
            }
            base.InvokeAsync(this.onBegingetOnDemandItemDataDelegate, new object[] {
                        ItemUID,
                        clientUID,
                        ModifiedSince,
                        key}, this.onEndgetOnDemandItemDataDelegate, this.ongetOnDemandItemDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BegingetOperationByOperationID(int OperationID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetOperationByOperationID(OperationID, clientUID, securityValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndgetOperationByOperationID(System.IAsyncResult result) {
            return base.Channel.EndgetOperationByOperationID(result);
        }
        
        private System.IAsyncResult OnBegingetOperationByOperationID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int OperationID = ((int)(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            string securityValue = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BegingetOperationByOperationID(OperationID, clientUID, securityValue, callback, asyncState);
        }
        
        private object[] OnEndgetOperationByOperationID(System.IAsyncResult result) {
            byte[] retVal = ((MobileWebService)(this)).EndgetOperationByOperationID(result);
            return new object[] { retVal };
        }
        
        private void OngetOperationByOperationIDCompleted(object state) {
            if ((this.getOperationByOperationIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getOperationByOperationIDCompleted(this, new getOperationByOperationIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void getOperationByOperationIDAsync(int OperationID, int clientUID, string securityValue) {
            this.getOperationByOperationIDAsync(OperationID, clientUID, securityValue, null);
        }
        
        /// <remarks/>
        public void getOperationByOperationIDAsync(int OperationID, int clientUID, string securityValue, object userState) {
            if ((this.onBegingetOperationByOperationIDDelegate == null)) {
                this.onBegingetOperationByOperationIDDelegate = new BeginOperationDelegate(this.OnBegingetOperationByOperationID);
            }
            if ((this.onEndgetOperationByOperationIDDelegate == null)) {
                this.onEndgetOperationByOperationIDDelegate = new EndOperationDelegate(this.OnEndgetOperationByOperationID);
            }
            if ((this.ongetOperationByOperationIDCompletedDelegate == null)) {
                this.ongetOperationByOperationIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetOperationByOperationIDCompleted);
            }
            base.InvokeAsync(this.onBegingetOperationByOperationIDDelegate, new object[] {
                        OperationID,
                        clientUID,
                        securityValue}, this.onEndgetOperationByOperationIDDelegate, this.ongetOperationByOperationIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult MobileWebService.BegingetOperationTasksByOperationID(int OperationID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BegingetOperationTasksByOperationID(OperationID, clientUID, securityValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] MobileWebService.EndgetOperationTasksByOperationID(System.IAsyncResult result) {
            return base.Channel.EndgetOperationTasksByOperationID(result);
        }
    }
}
#pragma warning restore 1591
