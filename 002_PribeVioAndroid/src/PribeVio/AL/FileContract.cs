/*
 * Implements the shared file contract on top of System.IO, taking both storage folders from
 * IC_Common_Android. Most operations catch exceptions and then log them, ignore them or return a
 * default value, so callers often get a fallback result instead of an error.
 */
using System.IO;
using Core.BL.Contracts;
using System;

namespace PribeVio.AL
{
	public class FileContract : IFileContract
	{
		private const string TAG = "FileContract";
		#region IFileContract implementation

		public string StorageDirectory
		{
			get
			{
				return IC_Common_Android.PRIBEVIO_DATA_FOLDER;
			}
		}

		public void WriteFileText (string path, string text)
		{
			try
			{
				File.WriteAllText (path, text);
			}
			catch (FileLoadException)
			{
				
			}
		}

		public string ReadFileText (string path)
		{
			// Stays empty if the read throws, so a missing or unreadable file reads as an empty
			// one.
			string retVal = string.Empty;

			try
			{
				retVal = File.ReadAllText (path);
			}
			catch (Exception)
			{

			}
			return retVal;
		}

		public string PathCombine(params string [] path)
		{
			return Path.Combine (path);
		}

		public void WriteImageBytes (string path, byte[] data)
		{
			try
			{
				// FileMode.Create truncates any existing file, so the new bytes replace earlier
				// content.
				using (var SourceStream = new FileStream(path, FileMode.Create)) {
					SourceStream.Write(data, 0, data.Length);
				}
			}
			catch (Exception e)
			{
				Log.e (TAG, "Hit exception in WriteImageBytes()", e);
			}
		}

		public long GetFileSize(string path)
		{
			// Stays 0 both for a missing file and when the size lookup throws.
			long retVal = 0;

			try
			{
				if(File.Exists(path))
				{
					retVal = new FileInfo (path).Length;
				}
			}
			catch (Exception e)
			{
				Log.e (TAG, "Hit exception in GetFileSize()", e);
			}

			return retVal;
		}

		public void DeleteFile (string path)
		{	
			// A missing path does nothing, and failures from Delete are ignored.
			if(File.Exists(path))
			{
				try
				{
					File.Delete (path);
				}
				catch (Exception)
				{
				}
			}


		}

		private DateTime _syncErrorID;
		public System.DateTime SyncErrorID {
			get {
				return _syncErrorID;
			}
			set {
				_syncErrorID = value;
			}
		}

		public string ImageStorageDirectory
		{
			get
			{
				return IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES;
			}
		}

		#endregion
	}
}
