using System.Collections.Generic;
using FENVITEC.IP.API;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI {
	/// <summary>
	/// Arguments for a file that has finished processing.
	/// </summary>
	public class FileCompleteEventArgs
	{
		/// <summary>
		/// Carries the name of the file that has finished processing.
		/// </summary>
		public FileCompleteEventArgs( string fileName )
		{
			this.fileName = fileName;
		}
		public string FileName
		{
			get
			{
				return fileName;
			}
		}
		private string fileName						= "";
	}

	/// <summary>
	/// Arguments for a logical file that has been found, which may be cancelled.
	/// </summary>
	public class FileFoundEventArgs
	{
		/// <summary>
		/// Setting Cancel to true lets a handler signal that this logical file should be skipped.
		/// </summary>
		public FileFoundEventArgs( LogicalFileData file )
		{
			this.file = file;
		}
		public LogicalFileData File
		{
			get
			{
				return file;
			}
		}
		public bool Cancel
		{
			get
			{
				return cancel;
			}
			set
			{
				cancel = value;
			}
		}
		private LogicalFileData file;
		private bool cancel;
	}

	/// <summary>
	/// This class is used for holding file data internally.
	/// </summary>
	public class FileData
	{
		/// <summary>
		/// Sets the back-reference before adding, so every logical file in the list points to its
		/// owning FileData.
		/// </summary>
		public void Add( LogicalFileData logicalFileData )
		{
			logicalFileData.FileData = this;
			logicalFiles.Add( logicalFileData );
		}
		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}
		public List<LogicalFileData> LogicalFiles
		{
			get
			{
				return logicalFiles;
			}
		}
        private string fileName						= "";
		private List<LogicalFileData> logicalFiles	= new List<LogicalFileData>();
	}
}
