// Stand-in for the company server's file store (DATA/files, paths as FilesystemFolder + FilesystemFileName):
// chunked uploads and downloads, thumbnails, signatures, file records, device recovery uploads and error logs.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Core.BL;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;

namespace MobileWebServiceStandIn
{
    public partial class Operations
    {
        // a path under a folder of the data directory; no way out of it
        string DataPath(string folder, string path)
        {
            string root = Path.GetFullPath(Path.Combine(_data, folder));
            string full = Path.GetFullPath(Path.Combine(root, (path ?? string.Empty).Replace('\\', '/').TrimStart('/')));
            if (!full.StartsWith(root + Path.DirectorySeparatorChar))
            {
                throw new UnauthorizedAccessException(path);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            return full;
        }

        static byte[] Chunk(byte[] bytes, int startingIndex, int maxBufferSize)
        {
            int start = Math.Min(Math.Max(startingIndex, 0), bytes.Length);
            return bytes.Skip(start).Take(Math.Max(maxBufferSize, 0)).ToArray();
        }

        #region File store

        /// <summary>A chunk of an uploaded file; the first chunk (SoF) starts the file anew</summary>
        public bool uploadDataStream(int clientUID, string fileName, byte[] data, bool SoF, string key)
        {
            string path = DataPath("files", Client(key, clientUID) + "/" + Path.GetFileName(fileName));
            using (var file = new FileStream(path, SoF ? FileMode.Create : FileMode.Append))
            {
                file.Write(data ?? new byte[0], 0, (data ?? new byte[0]).Length);
            }
            return true;
        }

        public long getFileSize(string filePath)
        {
            return new FileInfo(DataPath("files", filePath)).Length;
        }

        public byte[] syncDownloadFileStream(string filePath, int startingIndex, int maxBufferSize)
        {
            return Chunk(System.IO.File.ReadAllBytes(DataPath("files", filePath)), startingIndex, maxBufferSize);
        }

        /// <summary>A chunk of the image scaled down (JPEG) to fit the given height and width</summary>
        public byte[] getThumbnailFileStream(string filePath, int startingIndex, int maxBufferSize, int maxHeight, int maxWidth)
        {
            using (Image image = Image.Load(DataPath("files", filePath)))
            using (var output = new MemoryStream())
            {
                image.Mutate(x => x.Resize(new ResizeOptions { Mode = ResizeMode.Max, Size = new Size(maxWidth > 0 ? maxWidth : image.Width, maxHeight > 0 ? maxHeight : image.Height) }));
                image.SaveAsJpeg(output);
                return Chunk(output.ToArray(), startingIndex, maxBufferSize);
            }
        }

        public byte[] getSignatureImage(string filepath)
        {
            return System.IO.File.ReadAllBytes(DataPath("files", filepath));
        }

        /// <summary>Stores a file record once its bytes were uploaded (uploadDataStream with the FileGUID as name) and answers the stored record</summary>
        public byte[] syncUploadFiles(byte[] data, int clientUID, string syncID, string key)
        {
            int client = Client(key, clientUID);
            XElement file;
            try
            {
                file = Parse(data);
            }
            catch (Exception)
            {
                return Text("UnableToParseXml");
            }
            string guid = (string)file.Element("FileGUID");
            string folder = client + "/";
            string uploaded = string.IsNullOrEmpty(guid) ? null : Directory.GetFiles(Path.GetDirectoryName(DataPath("files", folder + guid)), guid + "*").FirstOrDefault();
            if (uploaded == null)
            {
                return Text("Fail");
            }
            XElement existing = _store.Find(Store.Files, guid);
            int sentId = Store.Int(file, "FileID") ?? 0;
            if (existing != null && sentId > 0 && sentId != Store.Int(existing, "FileID"))
            {
                return Text("FileIdMismatch");
            }
            file.SetElementValue("FileID", existing != null ? Store.Int(existing, "FileID") : _store.Rows(Store.Files).Select(f => Store.Int(f, "FileID") ?? 0).DefaultIfEmpty(0).Max() + 1);
            file.SetElementValue("FilesystemFolder", folder);
            file.SetElementValue("FilesystemFileName", Path.GetFileName(uploaded));
            return Document(new[] { _store.Save(Store.Files, file) });
        }

        #endregion

        #region Recovery and error logs

        public bool saveUploadDataForRecovery(int clientUID, string deviceID, string recoveryID, string tableName, byte[] compressedContents, string key)
        {
            string path = DataPath("recovery", string.Join("/", Client(key, clientUID), Path.GetFileName(deviceID), Path.GetFileName(recoveryID), Path.GetFileName(tableName) + ".xml"));
            System.IO.File.WriteAllText(path, compressedContents.DecompressMyStringData());
            return true;
        }

        /// <summary>A block of a device's compressed database; the empty block that ends it is taken as well</summary>
        public bool uploadCompressedArchiveData(byte[] data, int clientUID, string deviceID, string recoveryID, string key)
        {
            string path = DataPath("recovery", string.Join("/", Client(key, clientUID), Path.GetFileName(deviceID), Path.GetFileName(recoveryID), "database.archive"));
            using (var file = new FileStream(path, FileMode.Append))
            {
                file.Write(data ?? new byte[0], 0, (data ?? new byte[0]).Length);
            }
            return true;
        }

        public void logErrorFile(int clientUID, byte[] payload, string key)
        {
            System.IO.File.AppendAllText(DataPath("errorlogs", Client(key, clientUID) + ".log"), payload.DecompressMyStringData() + Environment.NewLine);
        }

        #endregion
    }
}
