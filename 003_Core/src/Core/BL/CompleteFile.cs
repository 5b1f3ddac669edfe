/*
 * Holds a File together with the item UID and operation-result GUID it belongs to; the constructor
 * creates a new File so the property starts non-null.
 */
namespace Core.BL
{
	public class CompleteFile
	{
		private File _file;

		public File File
		{
			get { return _file; }
			set { _file = value; }
		}

		private int _itemUID;

		public int ItemUID
		{
			get { return _itemUID; }
			set { _itemUID = value; }
		}

		private string _opResultGUID;

		public string OpResultGUID
		{
			get { return _opResultGUID; }
			set { _opResultGUID = value; }
		}

		public CompleteFile()
		{
			File = new File();
		}
	}
}
