/*
 * Reads the whole file into memory and sends it in slices of CHUNK_SIZE bytes, waiting on each
 * UploadDataStream call before sending the next. OnFileUploadProgressUpdated is raised after each
 * slice. A refused chunk or any exception ends the upload with false.
 */
using System;
using System.IO;
using System.Threading.Tasks;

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
        private MyFileWebManager _fileWebManager;

        public event UpdateManager.UploadArchiveAttachmentProgressUpdated OnFileUploadProgressUpdated = delegate { };

        public FileUploader(int clientUID, Authenticator.WebServiceToken token)
        {
            _clientUID = clientUID;
            _fileWebManager = new MyFileWebManager(token);
        }

        public long GetFileSize(string path)
        {
            return File.Exists(path) ? new FileInfo(path).Length : 0;
        }

        public bool UploadFile(string path, string filename)
        {
            try
            {
                byte[] data = File.ReadAllBytes(path);
                int offset = 0;
                // A do-while, so an empty file still sends one zero-length chunk flagged as start
                // of file. For 2,500,000 bytes the chunks are 1,024,000, 1,024,000 and 452,000,
                // with FileProgress 1,024,000, 2,048,000 and 2,500,000.
                do
                {
                    byte[] chunk = new byte[Math.Min(CHUNK_SIZE, data.Length - offset)];
                    Array.Copy(data, offset, chunk, 0, chunk.Length);

                    bool startOfFile = offset == 0;
                    // Only the first chunk has startOfFile true; Result blocks this thread until
                    // that chunk's upload returns.
                    if (!Task.Run(() => _fileWebManager.UploadDataStream(_clientUID, filename, chunk, startOfFile)).Result)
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
