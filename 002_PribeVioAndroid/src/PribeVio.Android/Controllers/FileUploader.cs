using System;
using System.IO;

using Core.BL;
using Core.BL.Authentication;
using Core.SAL;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL
{
    /// <summary>
    /// Sends a local file to the web service in chunks (uploadDataStream), the first chunk starting the file
    /// </summary>
    public class FileUploader : IFileUploader
    {
        private const int CHUNK_SIZE = 1024000;

        private int _clientUID;
        private string _key;

        public event UpdateManager.UploadArchiveAttachmentProgressUpdated OnFileUploadProgressUpdated = delegate { };

        public FileUploader(int clientUID, Authenticator.WebServiceToken token)
        {
            _clientUID = clientUID;
            _key = IC_SharedFunctions.generateWebServiceKey(token);
        }

        public long GetFileSize(string path)
        {
            return System.IO.File.Exists(path) ? new FileInfo(path).Length : 0;
        }

        public bool UploadFile(string path, string filename)
        {
            try
            {
                byte[] data = System.IO.File.ReadAllBytes(path);
                int offset = 0;
                do
                {
                    byte[] chunk = new byte[Math.Min(CHUNK_SIZE, data.Length - offset)];
                    Array.Copy(data, offset, chunk, 0, chunk.Length);

                    MobileWebService client = MyWSConnection.webService_connection.GetClient();
                    if (!client.EnduploadDataStream(client.BeginuploadDataStream(_clientUID, filename, chunk, offset == 0, _key, null, null)))
                    {
                        return false;
                    }

                    offset += chunk.Length;
                    OnFileUploadProgressUpdated(new FileUploadedProgressUpdatedEventArgs() { FileSize = data.Length, BufferSize = chunk.Length, FileProgress = offset });
                }
                while (offset < data.Length);

                return true;
            }
            catch (Exception ex)
            {
                Log.e("FileUploader", "Error uploading " + path, ex);
                return false;
            }
        }
    }
}
