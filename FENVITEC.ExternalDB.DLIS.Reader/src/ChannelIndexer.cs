using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    /// <summary>
    /// A utility class for indexing channels in a logical file.
    /// </summary>
    public class ChannelIndexer
    {
        // private properties
        //*******************
        DateTime start = DateTime.Now;
        Control ownerControl = null;
        int duration = 0;
        IndexingCompleteEventHandler onComplete;
        DlisFile dlisFile;
        FENVITEC.IP.ExternalDB.DLIS.Reader.ParsingCompleteEvent onInterfaceComplete = null;
        Dictionary<string, FrameIndexItem> frameIndexes = new Dictionary<string, FrameIndexItem>();
        Exception exception = null;
        string errorMessage = "";

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="dlisFile"></param>
        /// <param name="control">The control will be most likely a Form</param>
        public ChannelIndexer(DlisFile dlisFile, Control control)
        {
            this.dlisFile = dlisFile;
            ownerControl = control;
        }

        /// <summary>
        /// Resets the start time and the duration.
        /// </summary>
        private void reset()
        {
            start = System.DateTime.Now;
            duration = 0;
        }

        /// <summary>
        /// Fires the OnCompleted event.
        /// </summary>
        private void complete()
        {
            if (OnComplete != null)
            {
                try
                {
                    if(ownerControl != null)
                    { 
                    // When an owner control is given, the callbacks run on its UI thread through
                    // Invoke, which blocks until they return. Exceptions from either callback are
                    // swallowed so that one failing handler does not stop the other.
                    ownerControl.Invoke(OnComplete, new object[] { this, new IndexingCompleteEventArgs(this, duration, exception, errorMessage) });
                    }
                    else
                    {
                        OnComplete(this, new IndexingCompleteEventArgs(this, duration, exception, errorMessage));   
                    }
                }
                catch (Exception)
                {
                }
            }

            // The interface callback always runs after OnComplete, and it runs even if indexing
            // failed.
            if (onInterfaceComplete != null)
            {
                try
                {
                    if(ownerControl != null)
                    { 
                        ownerControl.Invoke(onInterfaceComplete, new object[] { this, dlisFile });
                    }
                    else
                    {
                       onInterfaceComplete(this, dlisFile);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Finds a frame's origin and collects the IndexValues and
        /// the IFLR records that contain them.
        /// Then determines what the index reprcode is (if there is one.)
        /// </summary>
        /// <param name="file"></param>
        private void buildFrameIndex(LogicalFile file, Frame frame)
        {
            IndirectLogicalRecord record = file.FindObjectData(frame.ComponentObject.ObjectName);

            // This index is computed but not used afterwards.
            int indexOfRecord = file.IndirectRecords.IndexOf(record);

            // A frame is indexed only if its origin record is found. Frames with no channels are
            // skipped here as well as by the caller.
            if (record != null && frame.Channels.Count > 0)
            {
                RepresentationCode indexRepCode = RepresentationCode.UVARI;
                // An empty index type means the frame has no index channel, and UVARI is kept as
                // the default code.
                if (frame.IndexType != "")
                {
                    Channel channel = frame.IndexChannel;
                    indexRepCode = channel.RepresentationCode;
                }

                FrameIndexItem frameIndex = new FrameIndexItem(file, frame, indexRepCode);

                // Frame identifiers are used as keys. A second frame with the same identifier,
                // even in another logical file, makes Add throw. That ends indexing, and the error
                // is reported through the completion callbacks.
                frameIndexes.Add(frame.Identifier, frameIndex);
            }
        }

        /// <summary>
        /// Tracks down the frames in the file and builds the index table
        /// for each one.
        /// </summary>
        /// <param name="file"></param>
        void indexFile(LogicalFile file)
        {
            foreach (Frame frame in file.Frames)
            {
                if (frame.Channels.Count > 0)
                {
                    buildFrameIndex(file, frame);
                }
            }
        }

        /// <summary>
        /// Reads the values for a channel from the file.
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="channelsToLoad"></param>
        /// <param name="reader"></param>
        /// <param name="record"></param>
        /// <returns></returns>
        private Dictionary<Channel, ValueList> ReadValues(
            Frame frame, List<Channel> channelsToLoad, DlisStreamReader reader, IndirectLogicalRecord record)
        {
            Stream recordContents = ReadRecordContentsFromFile(reader, record);
            return ReadValuesFromStream(frame.IndexChannel, frame.Channels, channelsToLoad, recordContents);
        }

        /// <summary>
        /// Reads the values for a channel from a stream.  
        /// </summary>
        /// <param name="indexChannel">Could be null</param>
        /// <param name="nonIndexChannelsInFrame"></param>
        /// <param name="channelsToLoad"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal static Dictionary<Channel, ValueList> ReadValuesFromStream(
            Channel indexChannel,
            IEnumerable<Channel> nonIndexChannelsInFrame,
            List<Channel> channelsToLoad,
            Stream stream)
        {
            Dictionary<Channel, ValueList> values = new Dictionary<Channel, ValueList>();
            long n = 0;

            // Pass over the first index channel if any.
            if (indexChannel != null)
            {
                int indexValueCount = 1;
                foreach (int dim in indexChannel.Dimensions)
                {
                    indexValueCount *= dim;
                }
                uint indexByteSize = DLISUtils.SizeFromRepCode(indexChannel.RepresentationCode);
                // Bytes to skip at the start of the record for the index channel: element count
                // times fixed size. A 2x3 index of 4-byte values gives 6 * 4 = 24 bytes. A
                // variable-size index code would give a size of zero here, so nothing would be
                // skipped.
                long indexChannelByteSize = indexValueCount * indexByteSize;
                n = indexChannelByteSize;
            }

            using (DlisStreamReader ms = new DlisStreamReader(stream))
            {
                ms.Position = n;

                // Loop through the normal channels
                foreach (Channel normalChannel in nonIndexChannelsInFrame)
                {
                    // Element count is the product of the dimensions. A channel with no dimensions
                    // counts as a single value.
                    int countToLoad = 1;
                    foreach (int dim in normalChannel.Dimensions)
                    {
                        countToLoad *= dim;
                    }

                    // Channels are walked in frame order because each one's offset depends on the
                    // sizes of all those before it. Skipping any channel, wanted or not, would
                    // shift every later one.
                    if (!channelsToLoad.Contains(normalChannel))
                    {
                        uint normalSize = DLISUtils.SizeFromRepCode(normalChannel.RepresentationCode);
                        if (normalSize != 0)
                        {
                            // A fixed-size channel that is not wanted is stepped over by moving
                            // the position, without decoding. A 5-element channel of 4-byte values
                            // advances 20 bytes.
                            ms.Position += normalSize * countToLoad;
                        }
                        else
                        {
                            // Variable-size codes report a size of zero, so their length is only
                            // known by decoding. The values are read and thrown away just to move
                            // past them.
                            ms.ReadValues((uint)countToLoad, normalChannel.RepresentationCode);
                        }
                    }
                    else
                    {
                        // Only requested channels get an entry in the result. Looking up a channel
                        // that was not requested throws KeyNotFoundException.
                        values[normalChannel] = ms.ReadValues((uint)countToLoad, normalChannel.RepresentationCode);
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Reads the valuse for all the records that make up the logical record from
        /// the file that they were originame from.
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private MemoryStream ReadRecordContentsFromFile(DlisStreamReader reader, IndirectLogicalRecord record)
        {
            MemoryStream stream = new MemoryStream();
            if (record.Segments.Count > 0)
            {
                // The data offset applies only to the first segment read; it is cleared after each
                // pass so later segments are copied from just after their header.
                long skip = record.DataStartPos;
                for (int i = record.FirstSegment; i < record.Segments.Count; i++)
                {
                    LogicalUnitSegmentHeader seg = (LogicalUnitSegmentHeader)record.Segments[i];
                    // Each segment's payload starts after its header, at seg.Start + seg.Length,
                    // and ends before its trailer. With a 4-byte header, 2-byte trailer and a
                    // 100-byte segment, 94 bytes are copied, less any skip.
                    long start = seg.Start + seg.Length + skip;
                    long length = seg.SegmentLength - (seg.Length + seg.TrailerLength) - skip;
                    // A skip that reaches past the segment's payload gives a length of zero or
                    // less, and the segment is left out.
                    if (length > 0)
                    {
                        reader.Position = start;
                        byte[] data = reader.ReadBytes((uint)length);
                        stream.Write(data, 0, data.Length);
                    }
                    skip = 0;
                }
            }

            // The stream is returned with its position at the end, because Write has advanced it.
            return stream;
        }

        /// <summary>
        /// Reads the channel in its natural form.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="begin"></param>
        /// <param name="rowRead"></param>
        /// <param name="end"></param>
        /// <param name="progressData"></param>
        void readChannelRows(Channel channel, BeginReadDelegate begin, RowReadDelegate rowRead, EndReadDelegate end, IReadProgressData progressData)
        {
            if (dlisFile != null)
            {
                DlisStreamReader reader = new DlisStreamReader(dlisFile.ActualFileName, dlisFile.BufferSize);
                try
                {
                    FrameIndexItem frameIndex = GetFrameIndex(channel.Frame);
                    if (frameIndex != null && frameIndex.Records.Count > 0)
                    {
                        Frame frame = frameIndex.Frame;
                        LogicalFile file = frameIndex.File;

                        if (begin != null)
                        {
                            begin(this, new BeginReadEventArgs(file, channel));
                        }

                        for (int index = 0; index < frameIndex.Records.Count; index++)
                        {
                            // Index values are taken by the same position as the records, so the
                            // frame's IndexValues must hold at least one entry per indexed record.
                            object indexValue = frame.IndexValues[index];
                            IndirectLogicalRecord record = frameIndex.Records[index];

                            Dictionary<Channel, ValueList> values =
                                ReadValues(frame, new List<Channel>() { channel }, reader, record);

                            // The channel must belong to the frame being read. Otherwise no entry
                            // is made for it and this lookup throws.
                            ValueList list = values[channel];
                            int flag = -1;

                            if (rowRead != null && list != null)
                            {
                                rowRead(this,
                                    new RowDataReadEventArgs(file, channel, record.RecordNum, indexValue,
                                    list, progressData), ref flag);
                            }
                        }

                        if (end != null)
                        {
                            end(this, new EndReadEventArgs(file, channel));
                        }
                    }
                }
                finally
                {
                    // The file reader is owned by this call and is released even when a callback
                    // throws.
                    reader.Dispose();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// Reads the channels in their natural form.  The channels must be from the same index (share frames)
        /// </summary>
        /// <param name="channels"></param>
        /// <param name="begin"></param>
        /// <param name="rowRead"></param>
        /// <param name="end"></param>
        /// <param name="onProgress"></param>
        /// <param name="progressData"></param>
        internal void readChannelRows(List<Channel> channels, BeginReadDelegate begin, 
            RowReadDelegate rowRead, EndReadDelegate end, 
            FENVITEC.IP.ExternalDB.DLIS.Reader.DoProgressEvent onProgress, 
            List<IReadProgressData> progressData)
        {
            if (dlisFile != null)
            {
                // This reader is opened before the channel count is checked. With an empty channel
                // list it is never disposed.
                DlisStreamReader reader = new DlisStreamReader(dlisFile.ActualFileName, dlisFile.BufferSize);

                if (channels.Count > 0)
                {
                    double lastPercentOffset = 0;
                    
                    try
                    {
                        // The frame of the first channel is used for all of them, so every channel
                        // must be in that frame.
                        FrameIndexItem frameIndex = GetFrameIndex(channels[0].Frame);
                        if (frameIndex != null && frameIndex.Records.Count > 0)
                        {
                            Frame frame = frameIndex.Frame;
                            LogicalFile file = frameIndex.File;

                            if (begin != null)
                            {
                                foreach (Channel channel in channels)
                                {
                                    begin(this, new BeginReadEventArgs(file, channel));
                                }
                            }

                            for (int index = 0; index < frameIndex.Records.Count; )
                            {
                                object indexValue = frame.IndexValues[index];
                                IndirectLogicalRecord record = frameIndex.Records[index];

                                Dictionary<Channel, ValueList> values =
                                    ReadValues(frame, channels, reader, record);

                                        // The flag is passed by reference to every row callback
                                        // for this record, but its value is not read afterwards.
                                        int flag = -1;
                                        if (rowRead != null && values != null)
                                        {
                                            foreach (Channel channel in channels)
                                            {
                                                ValueList list = values[channel];

                                                if (list != null)
                                                {
                                                    rowRead(this,
                                                        new RowDataReadEventArgs(file, channel, record.RecordNum, indexValue,
                                                        list, progressData[channels.IndexOf(channel)]), ref flag);
                                                }
                                            }
                                        }

                                        // Break early?  See what the delegate says.
                                        index++;
                                        // Percent of records done, rounded. Record 10 of 40 gives
                                        // 25.
                                        int percentOffset = (int)System.Math.Round(((double)index / (double)frameIndex.Records.Count) * 100.0);
                                        // Progress is reported about every 5 percent: the
                                        // threshold rises by 5 after each report, not to the
                                        // current percent.
                                        if (percentOffset >= lastPercentOffset)
                                        {
                                            // The progress step passed is 5 times the first
                                            // channel's curve fraction times the channel count. A
                                            // false return from the callback stops the read before
                                            // any further records, and the end callbacks still
                                            // run.
                                            if (onProgress != null && !onProgress(this, 
                                                ( 5.0 * (progressData[0].CurveFraction * channels.Count ) ) ) )
                                            {
                                                break;
                                            }
                                            lastPercentOffset = lastPercentOffset + 5.0;
                                        }
                            }

                            if (end != null)
                            {
                                foreach (Channel channel in channels)
                                {
                                    end(this, new EndReadEventArgs(file, channel));
                                }
                            }
                        }
                    }
                    finally
                    {
                        reader.Dispose();
                        reader = null;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the data for a channel and provides it as a list of ValueLists, one
        /// ValueList for each LogicalRecord that contains data for the channel. NOTE: 
        /// There is no null checking nor error handling so this code must be changed to
        /// handle error conditions if used in production quality code.
        /// </summary>
        /// <param name="channel">The object representing the channel for which the 
        ///  data is to be provided.</param>
        /// <returns>List of ValueList instances, one item in the list for each Logical Record 
        ///  containing data for the channel.</returns>
        private List<ValueList> readChannelData(Channel channel)
        {
            List<ValueList> result = null;
            if (dlisFile != null)
            {
                // A new file reader is opened for each call, so calls do not share a file
                // position.
                DlisStreamReader reader = new DlisStreamReader(dlisFile.ActualFileName, dlisFile.BufferSize);
                try
                {
                    FrameIndexItem frameIndex = GetFrameIndex(channel.Frame);
                    if (frameIndex != null && frameIndex.Records.Count > 0)
                    {
                        // Collect all the different instances of the ValueList for the channel.
                        result = new List<ValueList>();
                        for (int i = 0; i < frameIndex.Records.Count; i++)
                        {
                            IndirectLogicalRecord record = frameIndex.Records[i];
                            Frame frame = frameIndex.Frame;

                            Dictionary<Channel, ValueList> values = ReadValues(frame, new List<Channel>() { channel }, reader, record);
                            ValueList list = values[channel];
                            result.Add(list);
                        }
                    }
                }
                finally
                {
                    reader.Dispose();
                    reader = null;
                }
            }

            // A null result means there was no file, no frame index or no records. An empty list
            // is never returned.
            if (result != null)
            {
                return result;
            }
            return null;
        }

        // public properties
        //******************

        /// <summary>
        /// Gets or sets the event that is raised when the indexing is complete.
        /// </summary>
        public IndexingCompleteEventHandler OnComplete
        {
            get { return onComplete; }
            set { onComplete = value; }
        }

        /// <summary>
        /// Gets or sets the event that is raised with the file when the indexing is complete.
        /// It is invoked through the owner control when one was given.
        /// </summary>
        public FENVITEC.IP.ExternalDB.DLIS.Reader.ParsingCompleteEvent OnInterfaceComplete
        {
            get { return onInterfaceComplete; }
            set { onInterfaceComplete = value; }
        }
        
        //public method
        //**************

        /// <summary>
        /// Traverses the logical files of the dlis file instance and builds a table of FrameIndexItem
        /// instances for use in retrieval of a channel's data.  The depths and spacing of each
        /// item are then fixed up.  The completion events are raised when the processing
        /// has finished.
        /// </summary>
        public void Index()
        {
            reset();
            errorMessage = "";
            exception = null;

            try
            {
                if ( dlisFile != null )
                {
                   // The table is rebuilt from scratch on each call, so indexing again gives no
                   // duplicate entries.
                   frameIndexes.Clear();

                    foreach (LogicalFile file in dlisFile.StorageUnit.LogicalFiles)
                    {
                            indexFile(file);
                    }

                }

                // Depths and spacing are fixed up only after every logical file is indexed.
                foreach (FrameIndexItem item in frameIndexes.Values)
                {
                    item.FixupDepthsAndSpacing();
                }

            }
            catch (Exception ex)
            {
                exception = ex;
                errorMessage = ex.Message;
            }

            // The duration is measured in milliseconds from reset(), so it includes the fixup
            // step.
            duration = (int)(System.DateTime.Now - start).TotalMilliseconds;
            complete();
        }

        /// <summary>
        /// Returns the RepresentationCode for the index of the frame.
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        public RepresentationCode GetIndexRepCode(Frame frame)
        {
            if (frameIndexes.ContainsKey(frame.Identifier))
            {
                return frameIndexes[frame.Identifier].IndexRepCode;
            }
            // Frames that were not indexed report FSINGL, not the UVARI default used while
            // indexing.
            return RepresentationCode.FSINGL;
        }

        /// <summary>
        /// Returns the FrameIndexItem for the frame.
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        public FrameIndexItem GetFrameIndex(Frame frame)
        {
            if (frameIndexes.ContainsKey(frame.Identifier))
            {
                return frameIndexes[frame.Identifier];
            }
            return null;
        }

        /// <summary>
        /// Returns a list of index values for the frame 
        /// that owns the channel and the RepresentationCode for them as a ref parm.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="repCode"></param>
        /// <returns></returns>
        public IList<object> GetIndexValues(Channel channel, ref RepresentationCode repCode)
        {
            IList<object> values = null;
            if (frameIndexes.ContainsKey(channel.Frame.Identifier))
            {
                FrameIndexItem item = frameIndexes[channel.Frame.Identifier];
                values = item.Frame.IndexValues;
                // The code returned here comes from the frame itself, while GetIndexRepCode
                // returns the one stored when the frame was indexed.
                repCode = item.Frame.IndexRepresentationCode;
            }
            return values;
        }

        /// <summary>
        /// Returns the IndexValues for the channel.
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public IList<object> GetIndexValues(Channel channel)
        {
            IList<object> values = null;
            if (frameIndexes.ContainsKey(channel.Frame.Identifier))
            {
                FrameIndexItem item = frameIndexes[channel.Frame.Identifier];
                values = item.Frame.IndexValues;
            }
            return values;
        }

        /// <summary>
        /// Returns the repcode of the index for the frame that owns the channel.
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public RepresentationCode GetIndexRepCode(Channel channel)
        {
            RepresentationCode repCode = RepresentationCode.FSINGL;
            if (frameIndexes.ContainsKey(channel.Frame.Identifier))
            {
                FrameIndexItem item = frameIndexes[channel.Frame.Identifier];
                repCode = item.IndexRepCode;
            }
            return repCode;
        }

        /// <summary>
        /// Returns the channel's data as a list of ValueList instances where
        /// each instance holds the data from the channel in a particular LogicalRecord
        /// of the frame.
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public IList<ValueList> GetChannelValues(Channel channel)
        {
            // readChannelData returns null when the frame has no index or no records, so an
            // empty list is returned in those cases.
            return (readChannelData(channel) ?? new List<ValueList>()).AsReadOnly();
        }

        /// <summary>
        /// Reads the rows for the channel.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="begin"></param>
        /// <param name="rowRead"></param>
        /// <param name="end"></param>
        public void ReadChannelRows(Channel channel, BeginReadDelegate begin, RowReadDelegate rowRead, EndReadDelegate end, 
            IReadProgressData progressData)
        {
            readChannelRows(channel, begin, rowRead, end, progressData);
        }

        /// <summary>
        /// Reads the rows for the channels.  The channels must all belong to the
        /// same index/frame (all columns from same index)
        /// </summary>
        public void ReadChannelRows(List<Channel> channels, BeginReadDelegate begin, RowReadDelegate rowRead, EndReadDelegate end,
            FENVITEC.IP.ExternalDB.DLIS.Reader.DoProgressEvent onProgress, 
            List<IReadProgressData> progressData)
        {
            readChannelRows(channels, begin, rowRead, end, onProgress, progressData);
        }
    }

    /// <summary>
    /// The storage unit is marked serializable, so every field, including the indexer, must be
    /// serializable too. The indexer holds a Control and delegates.
    /// </summary>
    [Serializable]
    public class StorageUnit
    {
        StorageUnitLabel storageUnitLabel;
        DlisFile dlisFile;
        List<LogicalFile> logicalFiles = new List<LogicalFile>();
        ChannelIndexer index;

        public StorageUnit(DlisFile dlisFile, StorageUnitLabel label)
        {
            this.storageUnitLabel = label;
            this.dlisFile = dlisFile;
        }

        public StorageUnitLabel StorageUnitLabel
        {
            get { return storageUnitLabel; }
        }

        public List<LogicalFile> LogicalFiles
        {
            get { return logicalFiles; }
        }

        public DlisFile DlisFile
        {
            get { return dlisFile; }
        }

        public ChannelIndexer Index
        {
            get { return index; }
            set { index = value; }
        }
    }
}
