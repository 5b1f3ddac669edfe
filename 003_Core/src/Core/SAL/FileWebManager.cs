/*
 * Downloads a file from the web service in chunks of DOWNLOAD_SIZE bytes, either the full file or
 * a thumbnail when MaxHeight or MaxWidth is set. Each result is reported through
 * OnImageDownloadComplete with either the assembled bytes or a categorised ImageDownloadException.
 * Progress lives in instance fields (_source, _index, _data, _eventArgs, _downloadImageAction)
 * shared by one client, so an instance handles one download at a time. The constructor wires both
 * completion events to callHandler, which appends each chunk and requests the next while chunks
 * come back full. Separate methods upload a data stream and fetch a signature image, each through
 * a fresh client wrapped by AsyncWrapper.
 */
using Core.BL.Authentication;
using Core.DL;
using Core.SL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Core.SAL
{
    public class FileWebManager : WebServiceManager
    {
            /// <summary>
            /// Bytes requested per call; a chunk of exactly this length is taken to mean more data
            /// may follow at the next offset.
            /// </summary>
            private int DOWNLOAD_SIZE = 1024000;

        /// <summary>
        /// Carries only the failure category in Error; no message or inner exception is set when it
        /// is created below.
        /// </summary>
        public class ImageDownloadException : Exception
        {
            public ImageDownloadError Error { get; set; }
        }
        public enum ImageDownloadError
        {
            ImageNotFound,
            ImageNotComplete,
            LostConnection,
            Unknown
        }
        public class ImageDownloadCompleteEventArgs : EventArgs
        {
            public byte[] ImageData { get; set; }
            public ImageDownloadException DownloadException { get; set; }
        }

        //Height of maximum size image; when it or MaxWidth is set a thumbnail is downloaded instead of the full image
        public int MaxHeight { get; set; }

        //Width of maximum size image; when it or MaxHeight is set a thumbnail is downloaded instead of the full image
        public int MaxWidth { get; set; }

        //Function that can be used to determine if there is still an internet connection, this will be used to differentiat a connection error
        //from the image not existing on the target file path
        public Func<bool> IsConnected { get; set; }

        /// <summary>
        /// Starting with an empty delegate means Invoke is safe even when nobody has subscribed.
        /// </summary>
        public event EventHandler<ImageDownloadCompleteEventArgs> OnImageDownloadComplete = delegate { };

        private byte[] _data;
        private ImageDownloadCompleteEventArgs _eventArgs;
        private MobileWebServiceClient _client;

        private string _source;
        private int _index;
        private Action _downloadImageAction;

        public FileWebManager(WebServiceConnection webServiceConnection, Database database, Core.BL.Authentication.Authenticator.WebServiceToken webserviceToken)
            : base(webServiceConnection, database, webserviceToken)
        {
            // The completion handlers are attached once here and reused by every DownloadImage
            // call on this shared client, which is why download progress is kept in fields.
            _client = WebService.GetClient();
            _client.syncDownloadFileStreamCompleted += new EventHandler<syncDownloadFileStreamCompletedEventArgs>(Client_syncDownloadFileStreamCompleted);
            _client.getThumbnailFileStreamCompleted += new EventHandler<getThumbnailFileStreamCompletedEventArgs>(_client_getThumbnailFileStreamCompleted);
        }

        #region Download image code

        private void downloadData()
        {
            // _index is the byte offset into the source file; it advances by DOWNLOAD_SIZE after
            // each full chunk.
            _client.syncDownloadFileStreamAsync(_source, _index, DOWNLOAD_SIZE);
        }

        private void downloadThumbnailData()
        {
            // Thumbnails are paged the same way as full files, with the size limits passed on
            // every chunk request.
            _client.getThumbnailFileStreamAsync(_source, _index, DOWNLOAD_SIZE, MaxHeight, MaxWidth);
        }

        /// <summary>
        /// Only sends the first chunk request; the rest of the download is driven by the completion
        /// handlers, and callers learn the outcome only through OnImageDownloadComplete.
        /// </summary>
        public async void DownloadImage(string Url)
        {
            _data = new byte[0];
            _index = 0;

            // A positive value in either dimension selects the thumbnail request; both at zero or
            // below fetch the full file.
            if (MaxWidth > 0 || MaxHeight > 0)
            {
                _downloadImageAction = downloadThumbnailData;
            }
            else
            {
                _downloadImageAction = downloadData;
            }

            _eventArgs = new ImageDownloadCompleteEventArgs();
            _eventArgs.DownloadException = null;

            if (string.IsNullOrEmpty(Url)) { throw new ArgumentNullException("Url"); }
            // A known server prefix is stripped so the service receives the path relative to its
            // upload folder.
            if (Url.Contains("http://www.fileserver.example/clientuploads/"))
            {
                Url = Url.Remove(0, "http://www.fileserver.example/clientuploads/".Length);
            }
            _source = Url;

            try
            {
                _downloadImageAction.Invoke();
            }
            catch (Exception e)
            {
                _eventArgs.ImageData = null;
                _eventArgs.DownloadException = new ImageDownloadException()
                {
                    Error = ImageDownloadError.Unknown
                };

                OnImageDownloadComplete.Invoke(this, _eventArgs);
            }
        }

        //Full image code
        class DownloadFullImageEventArgs : DownloadImageEventArgs
        {
            public DownloadFullImageEventArgs(syncDownloadFileStreamCompletedEventArgs e)
                : base(e)
            {
                // Error is checked first because reading Result on AsyncCompletedEventArgs throws
                // when the operation failed; on failure Result stays null from the base
                // constructor.
                if (Error == null && e.Result != null) { Result = e.Result; }
            }
        }

        private void Client_syncDownloadFileStreamCompleted(object sender, syncDownloadFileStreamCompletedEventArgs e)
        {
            callHandler(new DownloadFullImageEventArgs(e));
        }

        //Thumbnail code
        class DownloadThumbEventArgs : DownloadImageEventArgs
        {
            public DownloadThumbEventArgs(getThumbnailFileStreamCompletedEventArgs e)
                : base(e)
            {
                if (Error == null && e.Result != null) { Result = e.Result; }
            }
        }

        void _client_getThumbnailFileStreamCompleted(object sender, getThumbnailFileStreamCompletedEventArgs e)
        {
            callHandler(new DownloadThumbEventArgs(e));
        }
        
        //Generic code
        interface IDownloadImageEventArgs
        {
            Exception Error { get; set; }
            byte[] Result { get; set; }
        }

        abstract class DownloadImageEventArgs : IDownloadImageEventArgs
        {
            private Exception _error;
            private byte[] _result;

            public Exception Error { get { return _error; } set { _error = value; } }
            public byte[] Result { get { return _result; } set { _result = value; } }

            /// <summary>
            /// The base only captures the error; subclasses fill Result from their own typed event
            /// args.
            /// </summary>
            public DownloadImageEventArgs(System.ComponentModel.AsyncCompletedEventArgs e)
            {
                Error = null;
                Result = null;

                if (e != null)
                {
                    Error = e.Error;
                }
            }
        }

        /// <summary>
        /// Example for a 2,500,000 byte file: chunks of 1,024,000 and 1,024,000 trigger requests at
        /// offsets 1,024,000 and 2,048,000, then a 452,000 byte chunk ends the download with all
        /// 2,500,000 bytes; a file that is an exact multiple of DOWNLOAD_SIZE needs one extra
        /// request that returns nothing.
        /// </summary>
        private void callHandler(IDownloadImageEventArgs e)
        {
            int totalResult = 0;

            if (e.Error == null && e.Result != null)
            {
                totalResult = e.Result.Length;

                // The existing bytes are copied aside, the buffer is reallocated one chunk larger,
                // and the old bytes plus the new chunk are copied back in order.
                byte[] newData = new byte[_data.Length];
                Array.Copy(_data, newData, _data.Length);

                _data = new byte[_data.Length + totalResult];
                Array.Copy(newData, _data, newData.Length); ;
                Array.Copy(e.Result, 0, _data, newData.Length, totalResult);
            }

            // An error or a null result leaves totalResult at 0, so it always takes the completion
            // branch.
            if (totalResult == DOWNLOAD_SIZE)
            {
                _index = _index + DOWNLOAD_SIZE;

                try
                {
                    _downloadImageAction.Invoke();
                }
                catch (Exception ex)
                {
                    // A failure to send a follow-up request is reported as LostConnection only
                    // when IsConnected is supplied and returns false; otherwise it is Unknown.
                    if (IsConnected != null)
                    {
                        if (!IsConnected.Invoke())
                        {
                            _eventArgs.DownloadException = new ImageDownloadException()
                            {
                                Error = ImageDownloadError.LostConnection
                            };
                        }
                        else
                        {
                            _eventArgs.DownloadException = new ImageDownloadException()
                            {
                                Error = ImageDownloadError.Unknown
                            };
                        }
                    }
                    else
                    {
                        _eventArgs.DownloadException = new ImageDownloadException()
                        {
                            Error = ImageDownloadError.Unknown
                        };
                    }

                    OnImageDownloadComplete.Invoke(this, _eventArgs);
                }
            }
            else
            {
                    // A short or empty chunk ends the download normally with the accumulated
                    // buffer as ImageData.
                    _eventArgs.ImageData = _data;
                    _eventArgs.DownloadException = null;
                    if (e.Error != null)
                    {
                        _eventArgs.ImageData = null;
                        _eventArgs.DownloadException = new ImageDownloadException()
                        {
                            Error = IsConnected == null ? ImageDownloadError.Unknown
                                : (!IsConnected.Invoke() ? ImageDownloadError.LostConnection : ImageDownloadError.ImageNotFound)
                        };
                    }

                OnImageDownloadComplete.Invoke(this, _eventArgs);
            }
        }

        #endregion

        /// <summary>
        /// Each upload uses its own client, so it does not disturb the shared download client; SoF
        /// is passed to the service unchanged.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> UploadDataStream(int clientUID,string fileName, byte[] data, bool SoF)
        {
            var result = false;
            MobileWebServiceClient _client = WebService.GetClient();
            AsyncWrapper<uploadDataStreamCompletedEventArgs, bool> asyncTask = new AsyncWrapper<uploadDataStreamCompletedEventArgs, bool>(true);
            _client.uploadDataStreamCompleted += asyncTask.Event;
            _client.uploadDataStreamCompleted += new EventHandler<uploadDataStreamCompletedEventArgs>(client_uploadDataStreamCompleted);
            _client.uploadDataStreamAsync(clientUID,fileName, data, SoF, Key);

            try
            {
                result = await asyncTask.Task;
            }
            catch (Exception) { }

            if (asyncTask.Exception != null)
            {
                throw asyncTask.Exception;
            }

            return result;
        }

        void client_uploadDataStreamCompleted(object sender, uploadDataStreamCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Returns the bytes as the service delivers them, with no decompression, and rethrows any
        /// failure recorded by the wrapper.
        /// </summary>
        public async System.Threading.Tasks.Task<byte[]> GetSignatureImage(string filepath)
        {
            MobileWebServiceClient _client = WebService.GetClient();
            AsyncWrapper<getSignatureImageCompletedEventArgs, byte[]> asyncTask = new AsyncWrapper<getSignatureImageCompletedEventArgs, byte[]>(true);
            _client.getSignatureImageCompleted += asyncTask.Event;
            _client.getSignatureImageAsync(filepath);

            byte[] signatureStream = await asyncTask.Task;

            if (asyncTask.Exception != null)
            {
                throw asyncTask.Exception;
            }

            return signatureStream;
        }


    }
}
