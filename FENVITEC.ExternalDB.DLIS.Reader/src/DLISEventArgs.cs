/*
 * Event-argument classes for reading a logical file and for copying a file over the network. The
 * three read classes carry the logical file and curve at the start of a read, at each row and at
 * the end; the row event also carries the row number, index value, values and progress data. The
 * three copy classes carry the file name, and the progress event also carries a progress figure
 * and a cancel flag. Each class sets its fields once in its constructor and exposes them through
 * getters only, except the copy-progress Cancel flag.
 */
using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    public class BeginReadEventArgs : IBeginReadEvent
    {
        private ILogicalFile file;

        public ILogicalFile File
        {
            get { return file; }
        }
        private ILogicalCurve channel;

        public ILogicalCurve Channel
        {
            get { return channel; }
        }

        /// <summary>
        /// Stores both references as given, with no null checks, so a null file or channel reaches
        /// handlers unchanged.
        /// </summary>
        public BeginReadEventArgs(ILogicalFile file, ILogicalCurve channel)
        {
            this.file = file;
            this.channel = channel;
        }
    }

    public class RowDataReadEventArgs : IRowReadEvent
    {
        private ILogicalFile file;

        public ILogicalFile File
        {
            get { return file; }
        }

        private ILogicalCurve channel;

        public ILogicalCurve Channel
        {
            get { return channel; }
        }

        private IReadProgressData progressData;

        public IReadProgressData ProgressData
        {
            get { return progressData; }
        }

        private long rowNumber;

        public long RowNumber
        {
            get { return rowNumber; }
        }

        private object indexValue;

        public object IndexValue
        {
            get { return indexValue; }
        }

        private ValueList values;

        public ValueList Values
        {
            get { return values; }
        }

        /// <summary>
        /// Stores each argument as given without validation. A null values list or progress object
        /// passes straight through, so handlers must allow for it.
        /// </summary>
        public RowDataReadEventArgs(ILogicalFile file, ILogicalCurve channel, long rowNumber, object indexValue, ValueList values, IReadProgressData progressData)
        {
            this.file = file;
            this.channel = channel;
            this.rowNumber = rowNumber;
            this.indexValue = indexValue;
            this.values = values;
            this.progressData = progressData;
        }
    }

    public class EndReadEventArgs : IEndReadEvent
    {
        private ILogicalFile file;

        public ILogicalFile File
        {
            get { return file; }
        }
        private ILogicalCurve channel;

        public ILogicalCurve Channel
        {
            get { return channel; }
        }

        public EndReadEventArgs(ILogicalFile file, ILogicalCurve channel)
        {
            this.file = file;
            this.channel = channel;
        }
    }

    public class NetworkCopyInitiatedArgs : INetworkCopyInitiatedArgs
    {
        /// <summary>
        /// The "" initialiser never survives construction, because the only constructor always
        /// assigns the argument. Passing null therefore leaves FileName null.
        /// </summary>
        private string fileName = "";

        public NetworkCopyInitiatedArgs(string fileName)
        {
            this.fileName = fileName;
        }
        #region INetworkCopyInitiatedArgs Members

        public string FileName
        {
            get { return fileName; }
        }

        #endregion
    }

    public class NetworkCopyProgressArgs : INetworkCopyProgressArgs
    {
        private double progress;
        /// <summary>
        /// Holds the cancel flag, whose starting value comes from the constructor. It can change
        /// later through the Cancel setter.
        /// </summary>
        private bool cancel;
        private string fileName = "";

        public NetworkCopyProgressArgs(string fileName, double progress, bool cancel)
        {
            this.fileName = fileName;
            this.progress = progress;
            this.cancel = cancel;
        }

        public string FileName
        {
            get { return fileName; }
        }

        public double Progress
        {
            get { return progress; }
        }

        /// <summary>
        /// Cancel is the only settable member in these classes, so a handler holding this instance
        /// can change it after construction.
        /// </summary>
        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }
    }

    public class NetworkCopyCompletedArgs : INetworkCopyCompletedArgs
    {
        private string fileName = "";

        public NetworkCopyCompletedArgs(string fileName)
        {
            this.fileName = fileName;
        }

        public string FileName
        {
            get { return fileName; }
        }


    }
}
