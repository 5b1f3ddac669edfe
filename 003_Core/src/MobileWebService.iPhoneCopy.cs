// copy of the full contract in ZalvaNor.Core/Service_References/webservice/Reference.cs
#if MOBILEWEBSERVICE_COPY
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="MobileWebService")]
public interface MobileWebService {
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/uploadDataStream", ReplyAction="http://tempuri.org/MobileWebService/uploadDataStreamResponse")]
    System.IAsyncResult BeginuploadDataStream(int clientUID, string fileName, byte[] data, bool SoF, string key, System.AsyncCallback callback, object asyncState);
    
    void EnduploadDataStream(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemAttributes", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemAttributesResponse")]
    System.IAsyncResult BeginsyncUploadItemAttributes(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
    
    byte[] EndsyncUploadItemAttributes(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemNew", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemNewResponse")]
    System.IAsyncResult BeginsyncUploadItemNew(byte[] data, string ChipIDs, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
    
    byte[] EndsyncUploadItemNew(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemsAttributesHistory", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemsAttributesHistoryResponse")]
    System.IAsyncResult BeginsyncUploadItemsAttributesHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
    
    byte[] EndsyncUploadItemsAttributesHistory(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemsFilesNew", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemsFilesNewResponse")]
    System.IAsyncResult BeginsyncUploadItemsFilesNew(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
    
    byte[] EndsyncUploadItemsFilesNew(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemsHistory", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemsHistoryResponse")]
    System.IAsyncResult BeginsyncUploadItemsHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
    
    byte[] EndsyncUploadItemsHistory(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemUpdates", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemUpdatesResponse")]
    System.IAsyncResult BeginsyncUploadItemUpdates(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
    
    bool EndsyncUploadItemUpdates(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadLocation", ReplyAction="http://tempuri.org/MobileWebService/syncUploadLocationResponse")]
    System.IAsyncResult BeginsyncUploadLocation(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
    
    byte[] EndsyncUploadLocation(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadOpResults", ReplyAction="http://tempuri.org/MobileWebService/syncUploadOpResultsResponse")]
    System.IAsyncResult BeginsyncUploadOpResults(byte[] opResult_data, byte[] opResultDetails_data, byte[] opResultFiles_data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
    
    byte[] EndsyncUploadOpResults(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadOpResultsDetailsHistory", ReplyAction="http://tempuri.org/MobileWebService/syncUploadOpResultsDetailsHistoryResponse")]
    System.IAsyncResult BeginsyncUploadOpResultsDetailsHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
    
    byte[] EndsyncUploadOpResultsDetailsHistory(System.IAsyncResult result);
}
#endif

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public interface MobileWebServiceChannel : MobileWebService, System.ServiceModel.IClientChannel {
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<MobileWebService>, MobileWebService {
    private BeginOperationDelegate onBeginuploadDataStreamDelegate;

    private EndOperationDelegate onEnduploadDataStreamDelegate;

    private System.Threading.SendOrPostCallback onuploadDataStreamCompletedDelegate;

    private BeginOperationDelegate onBeginsyncUploadItemAttributesDelegate;

    private EndOperationDelegate onEndsyncUploadItemAttributesDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadItemAttributesCompletedDelegate;

    private BeginOperationDelegate onBeginsyncUploadItemNewDelegate;

    private EndOperationDelegate onEndsyncUploadItemNewDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadItemNewCompletedDelegate;

    private BeginOperationDelegate onBeginsyncUploadItemsAttributesHistoryDelegate;

    private EndOperationDelegate onEndsyncUploadItemsAttributesHistoryDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadItemsAttributesHistoryCompletedDelegate;

    private BeginOperationDelegate onBeginsyncUploadItemsFilesNewDelegate;

    private EndOperationDelegate onEndsyncUploadItemsFilesNewDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadItemsFilesNewCompletedDelegate;

    private BeginOperationDelegate onBeginsyncUploadItemsHistoryDelegate;

    private EndOperationDelegate onEndsyncUploadItemsHistoryDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadItemsHistoryCompletedDelegate;

    private BeginOperationDelegate onBeginsyncUploadItemUpdatesDelegate;

    private EndOperationDelegate onEndsyncUploadItemUpdatesDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadItemUpdatesCompletedDelegate;

    private BeginOperationDelegate onBeginsyncUploadLocationDelegate;

    private EndOperationDelegate onEndsyncUploadLocationDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadLocationCompletedDelegate;

    private BeginOperationDelegate onBeginsyncUploadOpResultsDelegate;

    private EndOperationDelegate onEndsyncUploadOpResultsDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadOpResultsCompletedDelegate;

    private BeginOperationDelegate onBeginsyncUploadOpResultsDetailsHistoryDelegate;

    private EndOperationDelegate onEndsyncUploadOpResultsDetailsHistoryDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadOpResultsDetailsHistoryCompletedDelegate;

    public event System.EventHandler<uploadDataStreamCompletedEventArgs> uploadDataStreamCompleted;

    public event System.EventHandler<syncUploadItemAttributesCompletedEventArgs> syncUploadItemAttributesCompleted;

    public event System.EventHandler<syncUploadItemNewCompletedEventArgs> syncUploadItemNewCompleted;

    public event System.EventHandler<syncUploadItemsAttributesHistoryCompletedEventArgs> syncUploadItemsAttributesHistoryCompleted;

    public event System.EventHandler<syncUploadItemsFilesNewCompletedEventArgs> syncUploadItemsFilesNewCompleted;

    public event System.EventHandler<syncUploadItemsHistoryCompletedEventArgs> syncUploadItemsHistoryCompleted;

    public event System.EventHandler<syncUploadItemUpdatesCompletedEventArgs> syncUploadItemUpdatesCompleted;

    public event System.EventHandler<syncUploadLocationCompletedEventArgs> syncUploadLocationCompleted;

    public event System.EventHandler<syncUploadOpResultsCompletedEventArgs> syncUploadOpResultsCompleted;

    public event System.EventHandler<syncUploadOpResultsDetailsHistoryCompletedEventArgs> syncUploadOpResultsDetailsHistoryCompleted;

    public void uploadDataStreamAsync(int clientUID, string fileName, byte[] data, bool SoF, string key) {
        this.uploadDataStreamAsync(clientUID, fileName, data, SoF, key, null);
    }

    public void uploadDataStreamAsync(int clientUID, string fileName, byte[] data, bool SoF, string key, object userState) {
        if ((this.onBeginuploadDataStreamDelegate == null)) {
            this.onBeginuploadDataStreamDelegate = new BeginOperationDelegate(this.OnBeginuploadDataStream);
        }
        if ((this.onEnduploadDataStreamDelegate == null)) {
            this.onEnduploadDataStreamDelegate = new EndOperationDelegate(this.OnEnduploadDataStream);
        }
        if ((this.onuploadDataStreamCompletedDelegate == null)) {
            this.onuploadDataStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnuploadDataStreamCompleted);
        }
        base.InvokeAsync(this.onBeginuploadDataStreamDelegate, new object[] {
                    clientUID,
                    fileName,
                    data,
                    SoF,
                    key}, this.onEnduploadDataStreamDelegate, this.onuploadDataStreamCompletedDelegate, userState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadItemAttributes(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadItemAttributes(data, clientUID, syncID, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadItemAttributes(System.IAsyncResult result) {
        return base.Channel.EndsyncUploadItemAttributes(result);
    }

    private System.IAsyncResult OnBeginsyncUploadItemAttributes(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string syncID = ((string)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncUploadItemAttributes(data, clientUID, syncID, key, callback, asyncState);
    }

    private object[] OnEndsyncUploadItemAttributes(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadItemAttributes(result);
        return new object[] {
                retVal};
    }

    private void OnsyncUploadItemAttributesCompleted(object state) {
        if ((this.syncUploadItemAttributesCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadItemAttributesCompleted(this, new syncUploadItemAttributesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    public void syncUploadItemAttributesAsync(byte[] data, int clientUID, string syncID, string key) {
        this.syncUploadItemAttributesAsync(data, clientUID, syncID, key, null);
    }

    public void syncUploadItemAttributesAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
        if ((this.onBeginsyncUploadItemAttributesDelegate == null)) {
            this.onBeginsyncUploadItemAttributesDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadItemAttributes);
        }
        if ((this.onEndsyncUploadItemAttributesDelegate == null)) {
            this.onEndsyncUploadItemAttributesDelegate = new EndOperationDelegate(this.OnEndsyncUploadItemAttributes);
        }
        if ((this.onsyncUploadItemAttributesCompletedDelegate == null)) {
            this.onsyncUploadItemAttributesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadItemAttributesCompleted);
        }
        base.InvokeAsync(this.onBeginsyncUploadItemAttributesDelegate, new object[] {
                    data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadItemAttributesDelegate, this.onsyncUploadItemAttributesCompletedDelegate, userState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadItemNew(byte[] data, string ChipIDs, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadItemNew(data, ChipIDs, clientUID, syncID, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadItemNew(System.IAsyncResult result) {
        return base.Channel.EndsyncUploadItemNew(result);
    }

    private System.IAsyncResult OnBeginsyncUploadItemNew(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        string ChipIDs = ((string)(inValues[1]));
        int clientUID = ((int)(inValues[2]));
        string syncID = ((string)(inValues[3]));
        string key = ((string)(inValues[4]));
        return ((MobileWebService)(this)).BeginsyncUploadItemNew(data, ChipIDs, clientUID, syncID, key, callback, asyncState);
    }

    private object[] OnEndsyncUploadItemNew(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadItemNew(result);
        return new object[] {
                retVal};
    }

    private void OnsyncUploadItemNewCompleted(object state) {
        if ((this.syncUploadItemNewCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadItemNewCompleted(this, new syncUploadItemNewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    public void syncUploadItemNewAsync(byte[] data, string ChipIDs, int clientUID, string syncID, string key) {
        this.syncUploadItemNewAsync(data, ChipIDs, clientUID, syncID, key, null);
    }

    public void syncUploadItemNewAsync(byte[] data, string ChipIDs, int clientUID, string syncID, string key, object userState) {
        if ((this.onBeginsyncUploadItemNewDelegate == null)) {
            this.onBeginsyncUploadItemNewDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadItemNew);
        }
        if ((this.onEndsyncUploadItemNewDelegate == null)) {
            this.onEndsyncUploadItemNewDelegate = new EndOperationDelegate(this.OnEndsyncUploadItemNew);
        }
        if ((this.onsyncUploadItemNewCompletedDelegate == null)) {
            this.onsyncUploadItemNewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadItemNewCompleted);
        }
        base.InvokeAsync(this.onBeginsyncUploadItemNewDelegate, new object[] {
                    data,
                    ChipIDs,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadItemNewDelegate, this.onsyncUploadItemNewCompletedDelegate, userState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadItemsAttributesHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadItemsAttributesHistory(data, clientUID, syncID, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadItemsAttributesHistory(System.IAsyncResult result) {
        return base.Channel.EndsyncUploadItemsAttributesHistory(result);
    }

    private System.IAsyncResult OnBeginsyncUploadItemsAttributesHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string syncID = ((string)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncUploadItemsAttributesHistory(data, clientUID, syncID, key, callback, asyncState);
    }

    private object[] OnEndsyncUploadItemsAttributesHistory(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadItemsAttributesHistory(result);
        return new object[] {
                retVal};
    }

    private void OnsyncUploadItemsAttributesHistoryCompleted(object state) {
        if ((this.syncUploadItemsAttributesHistoryCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadItemsAttributesHistoryCompleted(this, new syncUploadItemsAttributesHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    public void syncUploadItemsAttributesHistoryAsync(byte[] data, int clientUID, string syncID, string key) {
        this.syncUploadItemsAttributesHistoryAsync(data, clientUID, syncID, key, null);
    }

    public void syncUploadItemsAttributesHistoryAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
        if ((this.onBeginsyncUploadItemsAttributesHistoryDelegate == null)) {
            this.onBeginsyncUploadItemsAttributesHistoryDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadItemsAttributesHistory);
        }
        if ((this.onEndsyncUploadItemsAttributesHistoryDelegate == null)) {
            this.onEndsyncUploadItemsAttributesHistoryDelegate = new EndOperationDelegate(this.OnEndsyncUploadItemsAttributesHistory);
        }
        if ((this.onsyncUploadItemsAttributesHistoryCompletedDelegate == null)) {
            this.onsyncUploadItemsAttributesHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadItemsAttributesHistoryCompleted);
        }
        base.InvokeAsync(this.onBeginsyncUploadItemsAttributesHistoryDelegate, new object[] {
                    data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadItemsAttributesHistoryDelegate, this.onsyncUploadItemsAttributesHistoryCompletedDelegate, userState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadItemsFilesNew(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadItemsFilesNew(data, clientUID, syncID, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadItemsFilesNew(System.IAsyncResult result) {
        return base.Channel.EndsyncUploadItemsFilesNew(result);
    }

    private System.IAsyncResult OnBeginsyncUploadItemsFilesNew(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string syncID = ((string)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncUploadItemsFilesNew(data, clientUID, syncID, key, callback, asyncState);
    }

    private object[] OnEndsyncUploadItemsFilesNew(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadItemsFilesNew(result);
        return new object[] {
                retVal};
    }

    private void OnsyncUploadItemsFilesNewCompleted(object state) {
        if ((this.syncUploadItemsFilesNewCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadItemsFilesNewCompleted(this, new syncUploadItemsFilesNewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    public void syncUploadItemsFilesNewAsync(byte[] data, int clientUID, string syncID, string key) {
        this.syncUploadItemsFilesNewAsync(data, clientUID, syncID, key, null);
    }

    public void syncUploadItemsFilesNewAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
        if ((this.onBeginsyncUploadItemsFilesNewDelegate == null)) {
            this.onBeginsyncUploadItemsFilesNewDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadItemsFilesNew);
        }
        if ((this.onEndsyncUploadItemsFilesNewDelegate == null)) {
            this.onEndsyncUploadItemsFilesNewDelegate = new EndOperationDelegate(this.OnEndsyncUploadItemsFilesNew);
        }
        if ((this.onsyncUploadItemsFilesNewCompletedDelegate == null)) {
            this.onsyncUploadItemsFilesNewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadItemsFilesNewCompleted);
        }
        base.InvokeAsync(this.onBeginsyncUploadItemsFilesNewDelegate, new object[] {
                    data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadItemsFilesNewDelegate, this.onsyncUploadItemsFilesNewCompletedDelegate, userState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadItemsHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadItemsHistory(data, clientUID, syncID, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadItemsHistory(System.IAsyncResult result) {
        return base.Channel.EndsyncUploadItemsHistory(result);
    }

    private System.IAsyncResult OnBeginsyncUploadItemsHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string syncID = ((string)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncUploadItemsHistory(data, clientUID, syncID, key, callback, asyncState);
    }

    private object[] OnEndsyncUploadItemsHistory(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadItemsHistory(result);
        return new object[] {
                retVal};
    }

    private void OnsyncUploadItemsHistoryCompleted(object state) {
        if ((this.syncUploadItemsHistoryCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadItemsHistoryCompleted(this, new syncUploadItemsHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    public void syncUploadItemsHistoryAsync(byte[] data, int clientUID, string syncID, string key) {
        this.syncUploadItemsHistoryAsync(data, clientUID, syncID, key, null);
    }

    public void syncUploadItemsHistoryAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
        if ((this.onBeginsyncUploadItemsHistoryDelegate == null)) {
            this.onBeginsyncUploadItemsHistoryDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadItemsHistory);
        }
        if ((this.onEndsyncUploadItemsHistoryDelegate == null)) {
            this.onEndsyncUploadItemsHistoryDelegate = new EndOperationDelegate(this.OnEndsyncUploadItemsHistory);
        }
        if ((this.onsyncUploadItemsHistoryCompletedDelegate == null)) {
            this.onsyncUploadItemsHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadItemsHistoryCompleted);
        }
        base.InvokeAsync(this.onBeginsyncUploadItemsHistoryDelegate, new object[] {
                    data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadItemsHistoryDelegate, this.onsyncUploadItemsHistoryCompletedDelegate, userState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadItemUpdates(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadItemUpdates(data, clientUID, syncID, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    bool MobileWebService.EndsyncUploadItemUpdates(System.IAsyncResult result) {
        return base.Channel.EndsyncUploadItemUpdates(result);
    }

    private System.IAsyncResult OnBeginsyncUploadItemUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string syncID = ((string)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncUploadItemUpdates(data, clientUID, syncID, key, callback, asyncState);
    }

    private object[] OnEndsyncUploadItemUpdates(System.IAsyncResult result) {
        bool retVal = ((MobileWebService)(this)).EndsyncUploadItemUpdates(result);
        return new object[] {
                retVal};
    }

    private void OnsyncUploadItemUpdatesCompleted(object state) {
        if ((this.syncUploadItemUpdatesCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadItemUpdatesCompleted(this, new syncUploadItemUpdatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    public void syncUploadItemUpdatesAsync(byte[] data, int clientUID, string syncID, string key) {
        this.syncUploadItemUpdatesAsync(data, clientUID, syncID, key, null);
    }

    public void syncUploadItemUpdatesAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
        if ((this.onBeginsyncUploadItemUpdatesDelegate == null)) {
            this.onBeginsyncUploadItemUpdatesDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadItemUpdates);
        }
        if ((this.onEndsyncUploadItemUpdatesDelegate == null)) {
            this.onEndsyncUploadItemUpdatesDelegate = new EndOperationDelegate(this.OnEndsyncUploadItemUpdates);
        }
        if ((this.onsyncUploadItemUpdatesCompletedDelegate == null)) {
            this.onsyncUploadItemUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadItemUpdatesCompleted);
        }
        base.InvokeAsync(this.onBeginsyncUploadItemUpdatesDelegate, new object[] {
                    data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadItemUpdatesDelegate, this.onsyncUploadItemUpdatesCompletedDelegate, userState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadLocation(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadLocation(data, clientUID, syncID, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadLocation(System.IAsyncResult result) {
        return base.Channel.EndsyncUploadLocation(result);
    }

    private System.IAsyncResult OnBeginsyncUploadLocation(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string syncID = ((string)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncUploadLocation(data, clientUID, syncID, key, callback, asyncState);
    }

    private object[] OnEndsyncUploadLocation(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadLocation(result);
        return new object[] {
                retVal};
    }

    private void OnsyncUploadLocationCompleted(object state) {
        if ((this.syncUploadLocationCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadLocationCompleted(this, new syncUploadLocationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    public void syncUploadLocationAsync(byte[] data, int clientUID, string syncID, string key) {
        this.syncUploadLocationAsync(data, clientUID, syncID, key, null);
    }

    public void syncUploadLocationAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
        if ((this.onBeginsyncUploadLocationDelegate == null)) {
            this.onBeginsyncUploadLocationDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadLocation);
        }
        if ((this.onEndsyncUploadLocationDelegate == null)) {
            this.onEndsyncUploadLocationDelegate = new EndOperationDelegate(this.OnEndsyncUploadLocation);
        }
        if ((this.onsyncUploadLocationCompletedDelegate == null)) {
            this.onsyncUploadLocationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadLocationCompleted);
        }
        base.InvokeAsync(this.onBeginsyncUploadLocationDelegate, new object[] {
                    data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadLocationDelegate, this.onsyncUploadLocationCompletedDelegate, userState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadOpResults(byte[] opResult_data, byte[] opResultDetails_data, byte[] opResultFiles_data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadOpResults(opResult_data, opResultDetails_data, opResultFiles_data, clientUID, syncID, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadOpResults(System.IAsyncResult result) {
        return base.Channel.EndsyncUploadOpResults(result);
    }

    private System.IAsyncResult OnBeginsyncUploadOpResults(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] opResult_data = ((byte[])(inValues[0]));
        byte[] opResultDetails_data = ((byte[])(inValues[1]));
        byte[] opResultFiles_data = ((byte[])(inValues[2]));
        int clientUID = ((int)(inValues[3]));
        string syncID = ((string)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncUploadOpResults(opResult_data, opResultDetails_data, opResultFiles_data, clientUID, syncID, key, callback, asyncState);
    }

    private object[] OnEndsyncUploadOpResults(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadOpResults(result);
        return new object[] {
                retVal};
    }

    private void OnsyncUploadOpResultsCompleted(object state) {
        if ((this.syncUploadOpResultsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadOpResultsCompleted(this, new syncUploadOpResultsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    public void syncUploadOpResultsAsync(byte[] opResult_data, byte[] opResultDetails_data, byte[] opResultFiles_data, int clientUID, string syncID, string key) {
        this.syncUploadOpResultsAsync(opResult_data, opResultDetails_data, opResultFiles_data, clientUID, syncID, key, null);
    }

    public void syncUploadOpResultsAsync(byte[] opResult_data, byte[] opResultDetails_data, byte[] opResultFiles_data, int clientUID, string syncID, string key, object userState) {
        if ((this.onBeginsyncUploadOpResultsDelegate == null)) {
            this.onBeginsyncUploadOpResultsDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadOpResults);
        }
        if ((this.onEndsyncUploadOpResultsDelegate == null)) {
            this.onEndsyncUploadOpResultsDelegate = new EndOperationDelegate(this.OnEndsyncUploadOpResults);
        }
        if ((this.onsyncUploadOpResultsCompletedDelegate == null)) {
            this.onsyncUploadOpResultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadOpResultsCompleted);
        }
        base.InvokeAsync(this.onBeginsyncUploadOpResultsDelegate, new object[] {
                    opResult_data,
                    opResultDetails_data,
                    opResultFiles_data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadOpResultsDelegate, this.onsyncUploadOpResultsCompletedDelegate, userState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadOpResultsDetailsHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadOpResultsDetailsHistory(data, clientUID, syncID, key, callback, asyncState);
    }

    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadOpResultsDetailsHistory(System.IAsyncResult result) {
        return base.Channel.EndsyncUploadOpResultsDetailsHistory(result);
    }

    private System.IAsyncResult OnBeginsyncUploadOpResultsDetailsHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string syncID = ((string)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncUploadOpResultsDetailsHistory(data, clientUID, syncID, key, callback, asyncState);
    }

    private object[] OnEndsyncUploadOpResultsDetailsHistory(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadOpResultsDetailsHistory(result);
        return new object[] {
                retVal};
    }

    private void OnsyncUploadOpResultsDetailsHistoryCompleted(object state) {
        if ((this.syncUploadOpResultsDetailsHistoryCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadOpResultsDetailsHistoryCompleted(this, new syncUploadOpResultsDetailsHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    public void syncUploadOpResultsDetailsHistoryAsync(byte[] data, int clientUID, string syncID, string key) {
        this.syncUploadOpResultsDetailsHistoryAsync(data, clientUID, syncID, key, null);
    }
}
