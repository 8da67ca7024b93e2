using System;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
	#region StorageUnitLabelFoundEventArgs

	/// <summary>
	/// Event arguments for StorageUnitLabelFoundHandler delegate
	/// </summary>
	public class StorageUnitLabelFoundEventArgs
	{
		#region Variables
		/// <summary>
		/// Holds the label as passed in; this class does not copy it.
		/// </summary>
		private StorageUnitLabel storageUnitLabel;
		private bool			 cancel;
		private string			 fileName = "";
		#endregion

		#region Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="storageUnitLabel"></param>
		public StorageUnitLabelFoundEventArgs(string fileName, StorageUnitLabel storageUnitLabel)
		{
			this.storageUnitLabel = storageUnitLabel;
			this.fileName = fileName;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets a copy of the Storage Unit Label that was just read
		/// </summary>
		public StorageUnitLabel StorageUnitLabel
		{
			get
			{
				return this.storageUnitLabel;
			}
		}

		/// <summary>
		/// Gets the file on disk being parsed
		/// </summary>
		public string FileName
		{
			get
			{
				return this.fileName;
			}
		}

		/// <summary>
		/// Gets or sets the cancel state of the parse, settting this property to true will stop the parsing of the
		/// DLIS file
		/// </summary>
		public bool Cancel
		{
			get
			{
				return this.cancel;
			}
			// Handlers set this to true to request that parsing stop; the value is read back after
			// the event is raised.
			set
			{
				this.cancel = value;
			}
		}
		#endregion
	}
	#endregion

	#region LogicalFileFoundEventArgs

	/// <summary>
	/// Event arguments for a LogicalFileFoundHandler delegate
	/// </summary>
	public class LogicalFileFoundEventArgs
	{
		#region Variables
		private LogicalFile	logicalFile;
		private StorageUnitLabel storageUnitLabel;
		private bool		cancel;
		#endregion

		#region Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="storageUnitLabel"></param>
		/// <param name="logicalFile"></param>
		public LogicalFileFoundEventArgs(StorageUnitLabel storageUnitLabel, LogicalFile logicalFile)
		{
			this.storageUnitLabel = storageUnitLabel;
			this.logicalFile = logicalFile;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets a pointer the the logical file that was just read
		/// </summary>
		public LogicalFile LogicalFile
		{
			get
			{
				return this.logicalFile;
			}
		}

		/// <summary>
		/// Gets a pointer the the storage unit label that was just read
		/// </summary>
		public StorageUnitLabel StorageUnitLabel
		{
			get
			{
				return this.storageUnitLabel;
			}
		}

		/// <summary>
		/// Gets or sets the cancel state of the parse, settting this property to true will stop the parsing of the
		/// DLIS file
		/// </summary>
		public bool Cancel
		{
			get
			{
				return this.cancel;
			}
			// Setting this to true asks the parser to stop after this logical file has been
			// reported.
			set
			{
				this.cancel = value;
			}
		}
		#endregion
	}
	#endregion

	#region ParsingCompleteEventArgs

	/// <summary>
	/// Event arguments for a ParsingComplete delegate
	/// </summary>
	public class ParsingCompleteEventArgs
	{
		#region Variables
		private int duration;
		private long maxExplicitSize;
		private StorageUnit storageUnit;
		/// <summary>
		/// Exception and error message are whatever the parser passed in; either can be null or
		/// empty when parsing succeeded.
		/// </summary>
		private Exception exception;
		private bool cancel;
		private string errorMessage = "";

		#endregion

		#region Constructors

		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="storageUnit">Storage Unit that was just parsed</param>
		/// <param name="duration">Time taken to parse the file in milliseconds</param>
		/// <param name="maxExplicitSize">Size of the LARGEST explicit attribute
		/// 	read during this parse</param>
		/// <param name="exception"></param>
		/// <param name="errorMessage"></param>
		public ParsingCompleteEventArgs(StorageUnit storageUnit, int duration, long maxExplicitSize,
			Exception exception, string errorMessage)
		{
			this.storageUnit = storageUnit;
			this.duration = duration;
			this.maxExplicitSize = maxExplicitSize;
			this.exception = exception;
			this.errorMessage = errorMessage;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Time taken to parse the file in milliseconds
		/// </summary>
		public int Duration
		{
			get
			{
				return this.duration;
			}
		}

		/// <summary>
		/// Size of the LARGEST explicit attribute
		/// read during this parse
		/// </summary>
		public long MaxExplicitSize
		{
			get
			{
				return this.maxExplicitSize;
			}
		}

		/// <summary>
		/// Gets the Storage Unit that was just parsed
		/// </summary>
		public StorageUnit StorageUnit
		{
			get
			{
				return this.storageUnit;
			}
		}

		/// <summary>
		/// Gets the last exception that was thrown during parsing
		/// </summary>
		public Exception Exception
		{
			get
			{
				return this.exception;
			}
		}

		/// <summary>
		/// Gets the last error message that was raised during parsing
		/// </summary>
		public string ErrorMessage
		{
			get
			{
				return this.errorMessage;
			}
		}

		/// <summary>
		/// Gets or sets the cancel state of the parse, settting this property to true will stop the parsing of the
		/// DLIS file
		/// </summary>
		public bool Cancel
		{
			get
			{
				return this.cancel;
			}
			// Set by a handler; the parse has already finished when this event is raised.
			set
			{
				this.cancel = value;
			}
		}

		#endregion
	}
	#endregion

	#region ProgressEventArgs
	/// <summary>
	/// Event Args for Progress
	/// </summary>
	public class ProgressEventArgs
	{
		private int max;
		private int current;
		private bool cancel;

		/// <summary>
		/// Public constructor
		/// </summary>
		/// <param name="current"></param>
		/// <param name="max"></param>
		public ProgressEventArgs(int current, int max)
		{
			// Current and max are stored as given, with no check that current lies between zero
			// and max, so a handler computing a percentage must guard against a max of zero.
			this.current = current;
			this.max = max;
		}

		/// <summary>
		/// Gets the current value of this progress event
		/// </summary>
		public int Current
		{
			get { return this.current; }
		}

		/// <summary>
		/// Gets the Max value of this progress event
		/// </summary>
		public int Max
		{
			get { return this.max; }
		}

		/// <summary>
		/// Gets or sets the Cancel property
		/// </summary>
		public bool Cancel
		{
			get
			{
				return this.cancel;
			}
			// A handler sets this to true to ask the parser to stop during progress reporting.
			set
			{
				this.cancel = value;
			}
		}

	}

	#endregion
}
