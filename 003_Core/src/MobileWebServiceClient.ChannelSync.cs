/*
 * Exposes each remote operation of the MobileWebService contract as a Begin/End pair on the
 * client's channel, following the asynchronous programming model. Each Begin method boxes its
 * parameters into an object array in declaration order and hands it, with the operation name, to
 * ChannelBase.BeginInvoke. The matching End method passes the IAsyncResult from that Begin call to
 * EndInvoke with an empty argument array, then casts the returned object to the operation's result
 * type. Callers must pair each End with the same operation's Begin and its IAsyncResult; the
 * channel holds no state of its own between the two calls.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<MobileWebService>, MobileWebService {

    private partial class MobileWebServiceClientChannel : System.ServiceModel.ClientBase<MobileWebService>.ChannelBase<MobileWebService>, MobileWebService {
        /// <summary>
        /// Seven values go into seven slots. The int[] is stored as a single element, not spread
        /// out, so the whole customer array arrives as the second parameter. Both DateTime values
        /// are boxed as they stand, with no change to their Kind.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadOpResultsFilesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = NumRecords;
            _args[3] = StartingIndex;
            _args[4] = ModifiedSince;
            _args[5] = SyncStartTime;
            _args[6] = key;
            // The string must match the contract's operation name exactly. The callback and
            // asyncState are not part of _args; they go only to BeginInvoke, which invokes the
            // callback when the call completes.
            return base.BeginInvoke("syncDownloadOpResultsFilesData", _args, callback, asyncState);
        }

        /// <summary>
        /// No parameter is out or ref, so the array handed to EndInvoke is empty. The returned
        /// object is cast to byte[]; a null reply stays null, and a reply of another type throws
        /// InvalidCastException.
        /// </summary>
        public byte[] EndsyncDownloadOpResultsFilesData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadOpResultsFilesData", _args, result)));
        }

        /// <summary>
        /// Here refresh is declared after key and sits at index 6, so the slots follow the method's
        /// own parameter order, not grouping by type. Reordering either side would hand values to
        /// the wrong server parameter.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadPrefillsFiles(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            _args[6] = refresh;
            return base.BeginInvoke("syncDownloadPrefillsFiles", _args, callback, asyncState);
        }

        /// <summary>
        /// Same empty array and byte[] cast as the other download End methods; only the operation
        /// name changes.
        /// </summary>
        public byte[] EndsyncDownloadPrefillsFiles(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadPrefillsFiles", _args, result)));
        }

        /// <summary>
        /// Unlike the other download calls, the first slot carries a string of IDs instead of an
        /// int client UID, so only six slots are used.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadSchedulesDetailsData(string ScheduleDetailsIDs, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ScheduleDetailsIDs;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadSchedulesDetailsData", _args, callback, asyncState);
        }

        public byte[] EndsyncDownloadSchedulesDetailsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadSchedulesDetailsData", _args, result)));
        }

        /// <summary>
        /// Same six-slot layout as the drop-down and model downloads below. Only the operation name
        /// string decides which server operation runs, so it must not be copied across unchanged.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadTasksData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadTasksData", _args, callback, asyncState);
        }

        /// <summary>
        /// EndInvoke must receive the IAsyncResult returned by BeginsyncDownloadTasksData, not one
        /// from a different Begin call.
        /// </summary>
        public byte[] EndsyncDownloadTasksData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadTasksData", _args, result)));
        }

        /// <summary>
        /// ClientUID, NumRecords, StartingIndex, both dates and key fill indexes 0 to 5, exactly as
        /// in BeginsyncDownloadTasksData.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadTasksDropDownsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadTasksDropDownsData", _args, callback, asyncState);
        }

        public byte[] EndsyncDownloadTasksDropDownsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadTasksDropDownsData", _args, result)));
        }

        /// <summary>
        /// Identical slot layout to the two task downloads above; the values are passed through
        /// unchanged, with no checks on ranges or null key.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadModels(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadModels", _args, callback, asyncState);
        }

        public byte[] EndsyncDownloadModels(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadModels", _args, result)));
        }

        /// <summary>
        /// The sync uploads from here share a four-slot layout: payload bytes first, then
        /// clientUID, syncID and key, in that order.
        /// </summary>
        public System.IAsyncResult BeginsyncUploadChipsOnItemsHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = syncID;
            _args[3] = key;
            return base.BeginInvoke("syncUploadChipsOnItemsHistory", _args, callback, asyncState);
        }

        /// <summary>
        /// Upload replies come back as byte[] too, so the same cast rules apply: null passes
        /// through and any other type throws InvalidCastException.
        /// </summary>
        public byte[] EndsyncUploadChipsOnItemsHistory(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadChipsOnItemsHistory", _args, result)));
        }

        public System.IAsyncResult BeginsyncUploadChipsOnItemsUpdates(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = syncID;
            _args[3] = key;
            return base.BeginInvoke("syncUploadChipsOnItemsUpdates", _args, callback, asyncState);
        }

        public byte[] EndsyncUploadChipsOnItemsUpdates(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadChipsOnItemsUpdates", _args, result)));
        }

        /// <summary>
        /// Same four-slot upload layout. The data array is placed in slot 0 as a single object, so
        /// a null payload is sent as a null parameter rather than rejected here.
        /// </summary>
        public System.IAsyncResult BeginsyncUploadFiles(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = syncID;
            _args[3] = key;
            return base.BeginInvoke("syncUploadFiles", _args, callback, asyncState);
        }

        public byte[] EndsyncUploadFiles(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadFiles", _args, result)));
        }

        /// <summary>
        /// This operation puts clientUID before the payload and adds fileName and the SoF flag,
        /// five slots in all. Data sits at index 2, not at 0 as in the sync uploads.
        /// </summary>
        public System.IAsyncResult BeginuploadDataStream(int clientUID, string fileName, byte[] data, bool SoF, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[5];
            _args[0] = clientUID;
            _args[1] = fileName;
            _args[2] = data;
            _args[3] = SoF;
            _args[4] = key;
            return base.BeginInvoke("uploadDataStream", _args, callback, asyncState);
        }

        /// <summary>
        /// The reply is unboxed to bool, so a null reply raises NullReferenceException instead of
        /// yielding false.
        /// </summary>
        public bool EnduploadDataStream(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((bool)(base.EndInvoke("uploadDataStream", _args, result)));
        }

        /// <summary>
        /// Four slots in the shared upload order; only the operation name differs from the
        /// neighbouring uploads.
        /// </summary>
        public System.IAsyncResult BeginsyncUploadItemAttributes(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = syncID;
            _args[3] = key;
            return base.BeginInvoke("syncUploadItemAttributes", _args, callback, asyncState);
        }

        public byte[] EndsyncUploadItemAttributes(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadItemAttributes", _args, result)));
        }

        /// <summary>
        /// ChipIDs sits between the payload and clientUID, which shifts clientUID, syncID and key
        /// to indexes 2 to 4 compared with the four-slot uploads.
        /// </summary>
        public System.IAsyncResult BeginsyncUploadItemNew(byte[] data, string ChipIDs, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[5];
            _args[0] = data;
            _args[1] = ChipIDs;
            _args[2] = clientUID;
            _args[3] = syncID;
            _args[4] = key;
            return base.BeginInvoke("syncUploadItemNew", _args, callback, asyncState);
        }

        public byte[] EndsyncUploadItemNew(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadItemNew", _args, result)));
        }

        /// <summary>
        /// Standard four-slot upload. As with every Begin here, the returned IAsyncResult must be
        /// kept for the matching End call.
        /// </summary>
        public System.IAsyncResult BeginsyncUploadItemsAttributesHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = syncID;
            _args[3] = key;
            return base.BeginInvoke("syncUploadItemsAttributesHistory", _args, callback, asyncState);
        }

        public byte[] EndsyncUploadItemsAttributesHistory(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadItemsAttributesHistory", _args, result)));
        }

        /// <summary>
        /// Standard four-slot upload; the payload is passed as given, with no copying or size check
        /// in this method.
        /// </summary>
        public System.IAsyncResult BeginsyncUploadItemsFilesNew(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = syncID;
            _args[3] = key;
            return base.BeginInvoke("syncUploadItemsFilesNew", _args, callback, asyncState);
        }

        public byte[] EndsyncUploadItemsFilesNew(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadItemsFilesNew", _args, result)));
        }

        /// <summary>
        /// Standard four-slot upload, slot order data, clientUID, syncID, key.
        /// </summary>
        public System.IAsyncResult BeginsyncUploadItemsHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = syncID;
            _args[3] = key;
            return base.BeginInvoke("syncUploadItemsHistory", _args, callback, asyncState);
        }

        public byte[] EndsyncUploadItemsHistory(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadItemsHistory", _args, result)));
        }

        public System.IAsyncResult BeginsyncUploadItemUpdates(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = syncID;
            _args[3] = key;
            return base.BeginInvoke("syncUploadItemUpdates", _args, callback, asyncState);
        }

        /// <summary>
        /// Unlike the neighbouring uploads, this reply is unboxed to bool rather than cast to
        /// byte[]. A null reply therefore throws rather than returning null.
        /// </summary>
        public bool EndsyncUploadItemUpdates(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((bool)(base.EndInvoke("syncUploadItemUpdates", _args, result)));
        }

        /// <summary>
        /// Standard four-slot upload; the operation name string alone distinguishes it from the
        /// others.
        /// </summary>
        public System.IAsyncResult BeginsyncUploadLocation(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = syncID;
            _args[3] = key;
            return base.BeginInvoke("syncUploadLocation", _args, callback, asyncState);
        }

        public byte[] EndsyncUploadLocation(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadLocation", _args, result)));
        }

        /// <summary>
        /// Three separate byte arrays fill slots 0 to 2, each sent as its own parameter, followed
        /// by clientUID, syncID and key at indexes 3 to 5.
        /// </summary>
        public System.IAsyncResult BeginsyncUploadOpResults(byte[] opResult_data, byte[] opResultDetails_data, byte[] opResultFiles_data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = opResult_data;
            _args[1] = opResultDetails_data;
            _args[2] = opResultFiles_data;
            _args[3] = clientUID;
            _args[4] = syncID;
            _args[5] = key;
            return base.BeginInvoke("syncUploadOpResults", _args, callback, asyncState);
        }

        public byte[] EndsyncUploadOpResults(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadOpResults", _args, result)));
        }

        /// <summary>
        /// Standard four-slot upload, paired with EndsyncUploadOpResultsDetailsHistory below.
        /// </summary>
        public System.IAsyncResult BeginsyncUploadOpResultsDetailsHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = syncID;
            _args[3] = key;
            return base.BeginInvoke("syncUploadOpResultsDetailsHistory", _args, callback, asyncState);
        }

        public byte[] EndsyncUploadOpResultsDetailsHistory(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadOpResultsDetailsHistory", _args, result)));
        }

        /// <summary>
        /// Standard four-slot upload. Note that the name here is singular OpResultHistory, which
        /// differs from OpResultsDetailsHistory above.
        /// </summary>
        public System.IAsyncResult BeginsyncUploadOpResultHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = syncID;
            _args[3] = key;
            return base.BeginInvoke("syncUploadOpResultHistory", _args, callback, asyncState);
        }

        public byte[] EndsyncUploadOpResultHistory(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncUploadOpResultHistory", _args, result)));
        }

        /// <summary>
        /// Only three slots are used: clientUID, the refNums string and key. No payload or syncID
        /// is sent.
        /// </summary>
        public System.IAsyncResult BegindeleteRedundantUTIs(int clientUID, string refNums, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = clientUID;
            _args[1] = refNums;
            _args[2] = key;
            return base.BeginInvoke("deleteRedundantUTIs", _args, callback, asyncState);
        }

        public byte[] EnddeleteRedundantUTIs(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("deleteRedundantUTIs", _args, result)));
        }

        /// <summary>
        /// With no parameters the array is empty, but it is still passed, because BeginInvoke takes
        /// the argument array explicitly.
        /// </summary>
        public System.IAsyncResult BeginNew_Core_Functions_Testing(System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[0];
            return base.BeginInvoke("New_Core_Functions_Testing", _args, callback, asyncState);
        }

        /// <summary>
        /// This void End still calls EndInvoke, so the call is completed and any fault it raised is
        /// thrown here. The returned object is discarded.
        /// </summary>
        public void EndNew_Core_Functions_Testing(System.IAsyncResult result) {
            object[] _args = new object[0];
            base.EndInvoke("New_Core_Functions_Testing", _args, result);
        }
    }
}
