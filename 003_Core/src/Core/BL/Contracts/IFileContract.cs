using System;

namespace Core.BL.Contracts
{
    /// <summary>
    /// Defines how to interact with the mobile device's filesystem
    /// </summary>
    public interface IFileContract
    {
        /// <summary>
        /// Gets or sets the date/time representing the syncronization that
        /// prompted this file write operation
        /// </summary>
        System.DateTime SyncErrorID { get; set; }

        /// <summary>
        /// Gets the platform- and version-specific path to the 
        /// user's PribeVio working file directory
        /// </summary>
        string StorageDirectory { get; }
        
        /// <summary>
        /// Writes a text file at the supplied path
        /// </summary>
        /// <param name="path">
        /// Path, including file name, where the text file will be written.
        /// </param>
        /// <param name="text">
        /// Literal text that will be written to the text file
        /// </param>
        void WriteFileText(string path, string text);

        /// <summary>
        /// Reads a text file from the sppplied path, and returns its text.
        /// </summary>
        /// <param name="path">
        /// Path, including file name, to the text file whose literal text will be returned.
        /// </param>
        /// <returns>
        /// The literal text value of the targeted text file's contents.
        /// </returns>
        string ReadFileText(string path);

        /// <summary>
        /// Combines two or more file paths into a single path, delimited by the appropriate
        /// file delimiter for that platform.
        /// </summary>
        /// <param name="path">
        /// A string array containing the file paths to be combined.
        /// </param>
        /// <returns>
        /// Platform-specific path string containing all elements of the supplied
        /// path array, separated by platform-specific delimiters.
        /// </returns>
        string PathCombine(params string[] path);

        /// <summary>
        /// Gets he path where binary image data is stored on the local device.
        /// </summary>
        string ImageStorageDirectory { get; }
        
        /// <summary>
        /// Writes a byte array to the device's filesystem, with the supplied path
        /// and filename combined.
        /// </summary>
        /// <param name="path">
        /// Path, including file name, where the byte data will be written.
        /// </param>
        /// <param name="data">
        /// A byte array representing the data to be written to the filesystem.
        /// </param>
        void WriteImageBytes(string path, byte[] data);
        
        /// <summary>
        /// Gets the file size for the referenced path from the device's underlying ilesystem.
        /// </summary>
        /// <param name="path">
        /// A path to the file for which to report size, including the filename.
        /// </param>
        /// <returns>
        /// A number represnting the size, in bytes, of the targeted file.
        /// </returns>
        long GetFileSize(string path);

        /// <summary>
        /// Deletes the file referenced by the supplied path. 
        /// </summary>
        /// <param name="path">
        /// A path to the file to be deleted, including the filename.
        /// </param>
        void DeleteFile(string path);
    }
}
