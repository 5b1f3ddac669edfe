using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace ZalvaNor.Core.WebService
{
    [DebuggerStepThroughAttribute]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MobileWebServiceClient : ClientBase<MobileWebService>, MobileWebService
    {
        public void getAttributesByAttributeIDAsync(int[] attributeIDs, int clientUID, string securityValue, object userState)
        {
            if ((this.onBegingetAttributesByAttributeIDDelegate == null))
            {
                this.onBegingetAttributesByAttributeIDDelegate = new BeginOperationDelegate(this.OnBegingetAttributesByAttributeID);
            }
            if ((this.onEndgetAttributesByAttributeIDDelegate == null))
            {
                this.onEndgetAttributesByAttributeIDDelegate = new EndOperationDelegate(this.OnEndgetAttributesByAttributeID);
            }
            if ((this.ongetAttributesByAttributeIDCompletedDelegate == null))
            {
                this.ongetAttributesByAttributeIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetAttributesByAttributeIDCompleted);
            }
            this.InvokeAsync(this.onBegingetAttributesByAttributeIDDelegate, new object[] {
                        attributeIDs,
                        clientUID,
                        securityValue}, this.onEndgetAttributesByAttributeIDDelegate, this.ongetAttributesByAttributeIDCompletedDelegate, userState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebService.MobileWebService.BeginprocessItemReorder(byte[] xmlReorderEmail, string userName, string key, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginprocessItemReorder(xmlReorderEmail, userName, key, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        bool WebService.MobileWebService.EndprocessItemReorder(System.IAsyncResult result)
        {
            return base.Channel.EndprocessItemReorder(result);
        }

        private System.IAsyncResult OnBeginprocessItemReorder(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            byte[] xmlReorderEmail = ((byte[])(inValues[0]));
            string userName = ((string)(inValues[1]));
            string key = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BeginprocessItemReorder(xmlReorderEmail, userName, key, callback, asyncState);
        }

        private object[] OnEndprocessItemReorder(System.IAsyncResult result)
        {
            bool retVal = ((MobileWebService)(this)).EndprocessItemReorder(result);
            return new object[] {
                        retVal};
        }

        private void OnprocessItemReorderCompleted(object state)
        {
            if ((this.processItemReorderCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.processItemReorderCompleted(this, new processItemReorderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void processItemReorderAsync(byte[] xmlReorderEmail, string userName, string key)
        {
            this.processItemReorderAsync(xmlReorderEmail, userName, key, null);
        }

        public void processItemReorderAsync(byte[] xmlReorderEmail, string userName, string key, object userState)
        {
            if ((this.onBeginprocessItemReorderDelegate == null))
            {
                this.onBeginprocessItemReorderDelegate = new BeginOperationDelegate(this.OnBeginprocessItemReorder);
            }
            if ((this.onEndprocessItemReorderDelegate == null))
            {
                this.onEndprocessItemReorderDelegate = new EndOperationDelegate(this.OnEndprocessItemReorder);
            }
            if ((this.onprocessItemReorderCompletedDelegate == null))
            {
                this.onprocessItemReorderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnprocessItemReorderCompleted);
            }
            this.InvokeAsync(this.onBeginprocessItemReorderDelegate, new object[] {
                        xmlReorderEmail,
                        userName,
                        key}, this.onEndprocessItemReorderDelegate, this.onprocessItemReorderCompletedDelegate, userState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebService.MobileWebService.BegingetClientsByClientUID(int[] clientUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetClientsByClientUID(clientUIDs, clientUID, securityValue, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] WebService.MobileWebService.EndgetClientsByClientUID(System.IAsyncResult result)
        {
            return base.Channel.EndgetClientsByClientUID(result);
        }

        private System.IAsyncResult OnBegingetClientsByClientUID(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int[] clientUIDs = ((int[])(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            string securityValue = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BegingetClientsByClientUID(clientUIDs, clientUID, securityValue, callback, asyncState);
        }

        private object[] OnEndgetClientsByClientUID(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndgetClientsByClientUID(result);
            return new object[] {
                        retVal};
        }

        private void OngetClientsByClientUIDCompleted(object state)
        {
            if ((this.getClientsByClientUIDCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getClientsByClientUIDCompleted(this, new getClientsByClientUIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getClientsByClientUIDAsync(int[] clientUIDs, int clientUID, string securityValue)
        {
            this.getClientsByClientUIDAsync(clientUIDs, clientUID, securityValue, null);
        }

        public void getClientsByClientUIDAsync(int[] clientUIDs, int clientUID, string securityValue, object userState)
        {
            if ((this.onBegingetClientsByClientUIDDelegate == null))
            {
                this.onBegingetClientsByClientUIDDelegate = new BeginOperationDelegate(this.OnBegingetClientsByClientUID);
            }
            if ((this.onEndgetClientsByClientUIDDelegate == null))
            {
                this.onEndgetClientsByClientUIDDelegate = new EndOperationDelegate(this.OnEndgetClientsByClientUID);
            }
            if ((this.ongetClientsByClientUIDCompletedDelegate == null))
            {
                this.ongetClientsByClientUIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetClientsByClientUIDCompleted);
            }
            this.InvokeAsync(this.onBegingetClientsByClientUIDDelegate, new object[] {
                        clientUIDs,
                        clientUID,
                        securityValue}, this.onEndgetClientsByClientUIDDelegate, this.ongetClientsByClientUIDCompletedDelegate, userState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebService.MobileWebService.BegingetEmployeesByEmployeeIDs(int[] employeeIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetEmployeesByEmployeeIDs(employeeIDs, clientUID, securityValue, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] WebService.MobileWebService.EndgetEmployeesByEmployeeIDs(System.IAsyncResult result)
        {
            return base.Channel.EndgetEmployeesByEmployeeIDs(result);
        }

        private System.IAsyncResult OnBegingetEmployeesByEmployeeIDs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int[] employeeIDs = ((int[])(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            string securityValue = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BegingetEmployeesByEmployeeIDs(employeeIDs, clientUID, securityValue, callback, asyncState);
        }

        private object[] OnEndgetEmployeesByEmployeeIDs(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndgetEmployeesByEmployeeIDs(result);
            return new object[] {
                        retVal};
        }

        private void OngetEmployeesByEmployeeIDsCompleted(object state)
        {
            if ((this.getEmployeesByEmployeeIDsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getEmployeesByEmployeeIDsCompleted(this, new getEmployeesByEmployeeIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getEmployeesByEmployeeIDsAsync(int[] employeeIDs, int clientUID, string securityValue)
        {
            this.getEmployeesByEmployeeIDsAsync(employeeIDs, clientUID, securityValue, null);
        }

        public void getEmployeesByEmployeeIDsAsync(int[] employeeIDs, int clientUID, string securityValue, object userState)
        {
            if ((this.onBegingetEmployeesByEmployeeIDsDelegate == null))
            {
                this.onBegingetEmployeesByEmployeeIDsDelegate = new BeginOperationDelegate(this.OnBegingetEmployeesByEmployeeIDs);
            }
            if ((this.onEndgetEmployeesByEmployeeIDsDelegate == null))
            {
                this.onEndgetEmployeesByEmployeeIDsDelegate = new EndOperationDelegate(this.OnEndgetEmployeesByEmployeeIDs);
            }
            if ((this.ongetEmployeesByEmployeeIDsCompletedDelegate == null))
            {
                this.ongetEmployeesByEmployeeIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetEmployeesByEmployeeIDsCompleted);
            }
            this.InvokeAsync(this.onBegingetEmployeesByEmployeeIDsDelegate, new object[] {
                        employeeIDs,
                        clientUID,
                        securityValue}, this.onEndgetEmployeesByEmployeeIDsDelegate, this.ongetEmployeesByEmployeeIDsCompletedDelegate, userState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebService.MobileWebService.BegingetLocationsByLocationID(int[] locationID, int clientUID, string securityValues, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetLocationsByLocationID(locationID, clientUID, securityValues, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] WebService.MobileWebService.EndgetLocationsByLocationID(System.IAsyncResult result)
        {
            return base.Channel.EndgetLocationsByLocationID(result);
        }

        private System.IAsyncResult OnBegingetLocationsByLocationID(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int[] locationID = ((int[])(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            string securityValues = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BegingetLocationsByLocationID(locationID, clientUID, securityValues, callback, asyncState);
        }

        private object[] OnEndgetLocationsByLocationID(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndgetLocationsByLocationID(result);
            return new object[] {
                        retVal};
        }

        private void OngetLocationsByLocationIDCompleted(object state)
        {
            if ((this.getLocationsByLocationIDCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getLocationsByLocationIDCompleted(this, new getLocationsByLocationIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getLocationsByLocationIDAsync(int[] locationID, int clientUID, string securityValues)
        {
            this.getLocationsByLocationIDAsync(locationID, clientUID, securityValues, null);
        }

        public void getLocationsByLocationIDAsync(int[] locationID, int clientUID, string securityValues, object userState)
        {
            if ((this.onBegingetLocationsByLocationIDDelegate == null))
            {
                this.onBegingetLocationsByLocationIDDelegate = new BeginOperationDelegate(this.OnBegingetLocationsByLocationID);
            }
            if ((this.onEndgetLocationsByLocationIDDelegate == null))
            {
                this.onEndgetLocationsByLocationIDDelegate = new EndOperationDelegate(this.OnEndgetLocationsByLocationID);
            }
            if ((this.ongetLocationsByLocationIDCompletedDelegate == null))
            {
                this.ongetLocationsByLocationIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetLocationsByLocationIDCompleted);
            }
            this.InvokeAsync(this.onBegingetLocationsByLocationIDDelegate, new object[] {
                        locationID,
                        clientUID,
                        securityValues}, this.onEndgetLocationsByLocationIDDelegate, this.ongetLocationsByLocationIDCompletedDelegate, userState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebService.MobileWebService.BegingetCategoriesByCategoryIDs(int[] categoryIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetCategoriesByCategoryIDs(categoryIDs, clientUID, securityValue, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] WebService.MobileWebService.EndgetCategoriesByCategoryIDs(System.IAsyncResult result)
        {
            return base.Channel.EndgetCategoriesByCategoryIDs(result);
        }

        private System.IAsyncResult OnBegingetCategoriesByCategoryIDs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int[] categoryIDs = ((int[])(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            string securityValue = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BegingetCategoriesByCategoryIDs(categoryIDs, clientUID, securityValue, callback, asyncState);
        }

        private object[] OnEndgetCategoriesByCategoryIDs(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndgetCategoriesByCategoryIDs(result);
            return new object[] {
                        retVal};
        }

        private void OngetCategoriesByCategoryIDsCompleted(object state)
        {
            if ((this.getCategoriesByCategoryIDsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getCategoriesByCategoryIDsCompleted(this, new getCategoriesByCategoryIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getCategoriesByCategoryIDsAsync(int[] categoryIDs, int clientUID, string securityValue)
        {
            this.getCategoriesByCategoryIDsAsync(categoryIDs, clientUID, securityValue, null);
        }

        public void getCategoriesByCategoryIDsAsync(int[] categoryIDs, int clientUID, string securityValue, object userState)
        {
            if ((this.onBegingetCategoriesByCategoryIDsDelegate == null))
            {
                this.onBegingetCategoriesByCategoryIDsDelegate = new BeginOperationDelegate(this.OnBegingetCategoriesByCategoryIDs);
            }
            if ((this.onEndgetCategoriesByCategoryIDsDelegate == null))
            {
                this.onEndgetCategoriesByCategoryIDsDelegate = new EndOperationDelegate(this.OnEndgetCategoriesByCategoryIDs);
            }
            if ((this.ongetCategoriesByCategoryIDsCompletedDelegate == null))
            {
                this.ongetCategoriesByCategoryIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetCategoriesByCategoryIDsCompleted);
            }
            this.InvokeAsync(this.onBegingetCategoriesByCategoryIDsDelegate, new object[] {
                        categoryIDs,
                        clientUID,
                        securityValue}, this.onEndgetCategoriesByCategoryIDsDelegate, this.ongetCategoriesByCategoryIDsCompletedDelegate, userState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebService.MobileWebService.BegingetOpsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetOpsOnItemsByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] WebService.MobileWebService.EndgetOpsOnItemsByItemUIDs(System.IAsyncResult result)
        {
            return base.Channel.EndgetOpsOnItemsByItemUIDs(result);
        }

        private System.IAsyncResult OnBegingetOpsOnItemsByItemUIDs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int[] itemUIDs = ((int[])(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            string securityValue = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BegingetOpsOnItemsByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
        }

        private object[] OnEndgetOpsOnItemsByItemUIDs(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndgetOpsOnItemsByItemUIDs(result);
            return new object[] {
                        retVal};
        }

        private void OngetOpsOnItemsByItemUIDsCompleted(object state)
        {
            if ((this.getOpsOnItemsByItemUIDsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getOpsOnItemsByItemUIDsCompleted(this, new getOpsOnItemsByItemUIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getOpsOnItemsByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue)
        {
            this.getOpsOnItemsByItemUIDsAsync(itemUIDs, clientUID, securityValue, null);
        }

        public void getOpsOnItemsByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue, object userState)
        {
            if ((this.onBegingetOpsOnItemsByItemUIDsDelegate == null))
            {
                this.onBegingetOpsOnItemsByItemUIDsDelegate = new BeginOperationDelegate(this.OnBegingetOpsOnItemsByItemUIDs);
            }
            if ((this.onEndgetOpsOnItemsByItemUIDsDelegate == null))
            {
                this.onEndgetOpsOnItemsByItemUIDsDelegate = new EndOperationDelegate(this.OnEndgetOpsOnItemsByItemUIDs);
            }
            if ((this.ongetOpsOnItemsByItemUIDsCompletedDelegate == null))
            {
                this.ongetOpsOnItemsByItemUIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetOpsOnItemsByItemUIDsCompleted);
            }
            this.InvokeAsync(this.onBegingetOpsOnItemsByItemUIDsDelegate, new object[] {
                        itemUIDs,
                        clientUID,
                        securityValue}, this.onEndgetOpsOnItemsByItemUIDsDelegate, this.ongetOpsOnItemsByItemUIDsCompletedDelegate, userState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebService.MobileWebService.BegingetItemsAttributesByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetItemsAttributesByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] WebService.MobileWebService.EndgetItemsAttributesByItemUIDs(System.IAsyncResult result)
        {
            return base.Channel.EndgetItemsAttributesByItemUIDs(result);
        }

        private System.IAsyncResult OnBegingetItemsAttributesByItemUIDs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int[] itemUIDs = ((int[])(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            string securityValue = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BegingetItemsAttributesByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
        }

        private object[] OnEndgetItemsAttributesByItemUIDs(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndgetItemsAttributesByItemUIDs(result);
            return new object[] {
                        retVal};
        }

        private void OngetItemsAttributesByItemUIDsCompleted(object state)
        {
            if ((this.getItemsAttributesByItemUIDsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getItemsAttributesByItemUIDsCompleted(this, new getItemsAttributesByItemUIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getItemsAttributesByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue)
        {
            this.getItemsAttributesByItemUIDsAsync(itemUIDs, clientUID, securityValue, null);
        }

        public void getItemsAttributesByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue, object userState)
        {
            if ((this.onBegingetItemsAttributesByItemUIDsDelegate == null))
            {
                this.onBegingetItemsAttributesByItemUIDsDelegate = new BeginOperationDelegate(this.OnBegingetItemsAttributesByItemUIDs);
            }
            if ((this.onEndgetItemsAttributesByItemUIDsDelegate == null))
            {
                this.onEndgetItemsAttributesByItemUIDsDelegate = new EndOperationDelegate(this.OnEndgetItemsAttributesByItemUIDs);
            }
            if ((this.ongetItemsAttributesByItemUIDsCompletedDelegate == null))
            {
                this.ongetItemsAttributesByItemUIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetItemsAttributesByItemUIDsCompleted);
            }
            this.InvokeAsync(this.onBegingetItemsAttributesByItemUIDsDelegate, new object[] {
                        itemUIDs,
                        clientUID,
                        securityValue}, this.onEndgetItemsAttributesByItemUIDsDelegate, this.ongetItemsAttributesByItemUIDsCompletedDelegate, userState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebService.MobileWebService.BegingetChipsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetChipsOnItemsByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] WebService.MobileWebService.EndgetChipsOnItemsByItemUIDs(System.IAsyncResult result)
        {
            return base.Channel.EndgetChipsOnItemsByItemUIDs(result);
        }

        private System.IAsyncResult OnBegingetChipsOnItemsByItemUIDs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int[] itemUIDs = ((int[])(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            string securityValue = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BegingetChipsOnItemsByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
        }

        private object[] OnEndgetChipsOnItemsByItemUIDs(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndgetChipsOnItemsByItemUIDs(result);
            return new object[] {
                        retVal};
        }

        private void OngetChipsOnItemsByItemUIDsCompleted(object state)
        {
            if ((this.getChipsOnItemsByItemUIDsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getChipsOnItemsByItemUIDsCompleted(this, new getChipsOnItemsByItemUIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getChipsOnItemsByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue)
        {
            this.getChipsOnItemsByItemUIDsAsync(itemUIDs, clientUID, securityValue, null);
        }

        public void getChipsOnItemsByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue, object userState)
        {
            if ((this.onBegingetChipsOnItemsByItemUIDsDelegate == null))
            {
                this.onBegingetChipsOnItemsByItemUIDsDelegate = new BeginOperationDelegate(this.OnBegingetChipsOnItemsByItemUIDs);
            }
            if ((this.onEndgetChipsOnItemsByItemUIDsDelegate == null))
            {
                this.onEndgetChipsOnItemsByItemUIDsDelegate = new EndOperationDelegate(this.OnEndgetChipsOnItemsByItemUIDs);
            }
            if ((this.ongetChipsOnItemsByItemUIDsCompletedDelegate == null))
            {
                this.ongetChipsOnItemsByItemUIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetChipsOnItemsByItemUIDsCompleted);
            }
            this.InvokeAsync(this.onBegingetChipsOnItemsByItemUIDsDelegate, new object[] {
                        itemUIDs,
                        clientUID,
                        securityValue}, this.onEndgetChipsOnItemsByItemUIDsDelegate, this.ongetChipsOnItemsByItemUIDsCompletedDelegate, userState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.IAsyncResult WebService.MobileWebService.BegingetItemsbyItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BegingetItemsbyItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        byte[] WebService.MobileWebService.EndgetItemsbyItemUIDs(System.IAsyncResult result)
        {
            return base.Channel.EndgetItemsbyItemUIDs(result);
        }

        private System.IAsyncResult OnBegingetItemsbyItemUIDs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            int[] itemUIDs = ((int[])(inValues[0]));
            int clientUID = ((int)(inValues[1]));
            string securityValue = ((string)(inValues[2]));
            return ((MobileWebService)(this)).BegingetItemsbyItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
        }

        private object[] OnEndgetItemsbyItemUIDs(System.IAsyncResult result)
        {
            byte[] retVal = ((MobileWebService)(this)).EndgetItemsbyItemUIDs(result);
            return new object[] {
                        retVal};
        }

        private void OngetItemsbyItemUIDsCompleted(object state)
        {
            if ((this.getItemsbyItemUIDsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getItemsbyItemUIDsCompleted(this, new getItemsbyItemUIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void getItemsbyItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue)
        {
            this.getItemsbyItemUIDsAsync(itemUIDs, clientUID, securityValue, null);
        }

        public void getItemsbyItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue, object userState)
        {
            if ((this.onBegingetItemsbyItemUIDsDelegate == null))
            {
                this.onBegingetItemsbyItemUIDsDelegate = new BeginOperationDelegate(this.OnBegingetItemsbyItemUIDs);
            }
            if ((this.onEndgetItemsbyItemUIDsDelegate == null))
            {
                this.onEndgetItemsbyItemUIDsDelegate = new EndOperationDelegate(this.OnEndgetItemsbyItemUIDs);
            }
            if ((this.ongetItemsbyItemUIDsCompletedDelegate == null))
            {
                this.ongetItemsbyItemUIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetItemsbyItemUIDsCompleted);
            }
            this.InvokeAsync(this.onBegingetItemsbyItemUIDsDelegate, new object[] {
                        itemUIDs,
                        clientUID,
                        securityValue}, this.onEndgetItemsbyItemUIDsDelegate, this.ongetItemsbyItemUIDsCompletedDelegate, userState);
        }
    }
}
