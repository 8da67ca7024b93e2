using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    /// <summary>
    /// Reads a DLIS storage unit (RP66 V1, and the V2 headers) on a background thread: the storage
    /// unit label, then visible records and their logical record segments, joined into explicitly
    /// formatted records (sets, templates and objects) and indirectly formatted records (frame
    /// data, whose positions the channel indexer reads later). A FILE-HEADER set starts a new
    /// logical file; each logical file is reported when it is complete. Events are raised through
    /// the owner control's thread when one is given.
    /// </summary>
    public class DLISParser : IDisposable
    {
        private DlisFile dlisFile;
        private Control control;
        private DlisStreamReader reader;
        private volatile bool stopRequested;
        private ParsingCompleteEventHandler onComplete;
        private StorageUnitLabelFoundEventHandler onStorageUnitLabelFound;
        private LogicalFileFoundEventHandler onLogicalFileFound;
        private ProgressEventHandler onProgress;
        private StorageUnitLabel label;
        private StorageUnit storageUnit;
        private LogicalFile currentFile;
        private byte version;
        private long maxExplicitSize;
        private int lastPercent = -1;
        private Exception exception;
        private string errorMessage = "";

        public DLISParser(DlisFile dlisFile, Control control)
        {
            this.dlisFile = dlisFile;
            this.control = control;
        }

        /// <summary>Calls the handler on the owner control's thread when there is one.</summary>
        private void raise(Delegate handler, object e)
        {
            if (handler == null)
                return;
            if (control != null)
                control.Invoke(handler, new object[] { this, e });
            else
                handler.DynamicInvoke(this, e);
        }

        /// <summary>Adds the finished logical file to the storage unit and reports it; false when a handler cancels.</summary>
        private bool finishLogicalFile()
        {
            if (currentFile == null)
                return true;
            LogicalFile file = currentFile;
            currentFile = null;
            // The frames are listed now, so the file's index and well type can be read.
            _ = file.Frames;
            storageUnit.LogicalFiles.Add(file);
            LogicalFileFoundEventArgs e = new LogicalFileFoundEventArgs(label, file);
            raise(onLogicalFileFound, e);
            return !e.Cancel;
        }

        private bool reportProgress()
        {
            if (onProgress == null || reader.Length == 0)
                return true;
            int percent = (int)(reader.Position * 100 / reader.Length);
            if (percent == lastPercent)
                return true;
            lastPercent = percent;
            ProgressEventArgs e = new ProgressEventArgs(percent, 100);
            raise(onProgress, e);
            return !e.Cancel;
        }

        /// <summary>
        /// Checks the visible record header at the current position; when it is not one, scans on
        /// to the next. False at the end of the data.
        /// </summary>
        private bool atVisibleRecord()
        {
            int size = version == 2 ? 4 : 2;
            long pos = reader.Position;
            byte[] head = reader.ReadBytes((uint)size + 2);
            reader.Position = pos;
            if (head.Length == size + 2 && head[size] == 0xFF && head[size + 1] == version)
                return true;
            return reader.MoveToNextVisibleRecord(version, label.MaxRecordLength);
        }

        /// <summary>Reads every visible record; false when stopped or cancelled.</summary>
        private bool readVisibleRecords()
        {
            List<LogicalUnitSegmentHeader> segments = null;
            MemoryStream body = null;

            while (reader.Position < reader.Length && atVisibleRecord())
            {
                if (stopRequested || !reportProgress())
                    return false;

                long vrStart = reader.Position;
                VisibleRecordHeader vr = version == 2 ? new VisibleRecordHeaderV2() : new VisibleRecordHeader();
                vr.Read(reader, false);
                long vrEnd = vrStart + vr.RecordLength;
                if (vr.RecordLength < 4 || vrEnd > reader.Length)
                    vrEnd = reader.Length;

                while (reader.Position + 4 <= vrEnd)
                {
                    LogicalUnitSegmentHeader segment = version == 2 ? new LogicalUnitSegmentHeaderV2() : new LogicalUnitSegmentHeader();
                    segment.Read(reader, false);
                    long segmentEnd = segment.Start + segment.SegmentLength;
                    if (segment.SegmentLength < segment.Length || segmentEnd > vrEnd)
                        break;

                    if (segment.FirstSegment)
                    {
                        segments = new List<LogicalUnitSegmentHeader>();
                        body = new MemoryStream();
                    }
                    if (segments != null)
                    {
                        segments.Add(segment);
                        long payload = segment.SegmentLength - segment.Length - segment.TrailerLength;
                        if (payload > 0 && !segment.Encrypted)
                        {
                            reader.Position = segment.Start + segment.Length;
                            byte[] data = reader.ReadBytes((uint)payload);
                            body.Write(data, 0, data.Length);
                        }
                        if (segment.LastSegment)
                        {
                            if (!segments[0].Encrypted && !readLogicalRecord(segments, body))
                                return false;
                            segments = null;
                            body = null;
                        }
                    }
                    reader.Position = segmentEnd;
                }
                reader.Position = vrEnd;
            }
            return true;
        }

        /// <summary>Hands a complete logical record to its reader; false when a handler cancels.</summary>
        private bool readLogicalRecord(List<LogicalUnitSegmentHeader> segments, MemoryStream body)
        {
            try
            {
                if (segments[0].ExplicitlyFormatted)
                    return readExplicitRecord(body);
                readIndirectRecord(segments, body);
            }
            catch (Exception ex)
            {
                // A damaged record is left out; the parse goes on with the next.
                exception = ex;
                errorMessage = ex.Message;
            }
            return true;
        }

        /// <summary>Reads the component at the current position after peeking at its role.</summary>
        private static byte peekRole(DlisStreamReader data)
        {
            byte role = data.ReadByte();
            data.Position--;
            return role;
        }

        private bool readExplicitRecord(MemoryStream body)
        {
            if (body.Length > maxExplicitSize)
                maxExplicitSize = body.Length;

            using (DlisStreamReader data = new DlisStreamReader(body))
            {
                ComponentSet set = version == 2 ? new ComponentSetV2() : new ComponentSet();
                set.Read(data, true);

                bool proceed = true;
                if (set.Type == ExplicitLogicalRecordSegmentType.FileHeader || currentFile == null)
                {
                    proceed = finishLogicalFile();
                    currentFile = new LogicalFile(storageUnit);
                }

                ExplicitLogicalRecord record = new ExplicitLogicalRecord();
                record.Template = set;
                record.LogicalFile = currentFile;
                currentFile.ExplicitRecords.Add(record);

                // The objects of an unknown set type are not read.
                if (set.Type == ExplicitLogicalRecordSegmentType.NotSet)
                    return proceed;

                // The template: attribute components up to the first object. Invariant ones hold
                // for every object and are not repeated in the objects.
                List<bool> invariant = new List<bool>();
                while (data.Position < data.Length && ((ComponentType)(peekRole(data) & 0xE0)) != ComponentType.Object)
                {
                    ComponentType role = (ComponentType)(peekRole(data) & 0xE0);
                    ComponentAttribute attribute = role == ComponentType.AbsentAttribute ? (ComponentAttribute)new ComponentAttributeAbsent() : new ComponentAttributeSet();
                    attribute.Read(data, true);
                    set.Attributes.Add(attribute);
                    invariant.Add(role == ComponentType.InvariantAttribute);
                }

                while (data.Position < data.Length && ((ComponentType)(peekRole(data) & 0xE0)) == ComponentType.Object)
                {
                    ComponentObject obj = new ComponentObject();
                    obj.Read(data, false);
                    obj.Template = set;
                    obj.LogicalFile = currentFile;
                    readObjectAttributes(data, set, invariant, obj);
                    record.Objects.Add(obj);
                }
                return proceed;
            }
        }

        /// <summary>
        /// Reads the object's attributes, one for each template attribute that is not invariant,
        /// until the next object or the end of the record; the rest keep the template's defaults.
        /// </summary>
        private static void readObjectAttributes(DlisStreamReader data, ComponentSet set, List<bool> invariant, ComponentObject obj)
        {
            for (int i = 0; i < set.Attributes.Count; i++)
            {
                ComponentAttribute templateAttribute = set.Attributes[i];
                bool inStream = !invariant[i] && data.Position < data.Length && ((ComponentType)(peekRole(data) & 0xE0)) != ComponentType.Object;
                if (!inStream)
                {
                    if (!(templateAttribute is ComponentAttributeAbsent))
                        obj.Values.Add(new ValueData(templateAttribute, templateAttribute.Values));
                    continue;
                }

                if ((peekRole(data) & 0xE0) == 0)
                {
                    // An absent attribute has no value at all.
                    new ComponentAttributeAbsent().Read(data, false);
                    continue;
                }

                ComponentAttributeObject attribute = new ComponentAttributeObject();
                attribute.Read(data, false);
                ComponentAttribute described = attribute.RepresentationCode != RepresentationCode.NotSet ? attribute : templateAttribute;
                if (described == attribute)
                {
                    attribute.Label = templateAttribute.Label;
                    if (attribute.Units == "")
                        attribute.Units = templateAttribute.Units;
                }
                ValueList values = templateAttribute.Values;
                if (attribute.ReadValue)
                {
                    uint? count = attribute.Count ?? templateAttribute.Count;
                    values = count == 0 ? new ValueList() : data.ReadValues(count, described.RepresentationCode);
                }
                obj.Values.Add(new ValueData(described, values));
            }
        }

        private void readIndirectRecord(List<LogicalUnitSegmentHeader> segments, MemoryStream body)
        {
            if (currentFile == null)
                return;

            IndirectLogicalRecord record = new IndirectLogicalRecord();
            record.Segments = segments;
            record.FirstSegment = 0;
            using (DlisStreamReader data = new DlisStreamReader(body))
            {
                record.ObjectName = data.ReadOBNAME();
                IndirectLogicalRecordSegmentType type = segments[0].Type;
                if (type == IndirectLogicalRecordSegmentType.FrameData)
                {
                    record.RecordNum = data.ReadUVARI();
                    record.DataStartPos = data.Position;

                    Frame frame = currentFile.FindFrame(record.ObjectName);
                    if (frame != null)
                    {
                        // The index of the row: the first value of the index channel, or the
                        // frame number when the frame has no index channel.
                        Channel index = frame.IndexType != "" ? frame.IndexChannel : null;
                        if (index != null)
                            frame.IndexValues.Add(data.ReadValue(index.RepresentationCode));
                        else
                            frame.IndexValues.Add(record.RecordNum);
                    }
                }
                else
                {
                    record.DataStartPos = data.Position;
                }
            }
            currentFile.AddIndirect(record);
        }

        /// <summary>The thread's entry: parses the whole file and raises OnComplete.</summary>
        public void Parse()
        {
            DateTime start = DateTime.Now;
            bool completed = false;
            try
            {
                reader = new DlisStreamReader(dlisFile.ActualFileName, dlisFile.BufferSize);
                version = reader.MoveToStorageUnitLabel();
                if (version == 0)
                    throw new InvalidDataException("No storage unit label: " + dlisFile.FileName + " is not a DLIS file");

                label = version == 2 ? new StorageUnitLabelV2() : new StorageUnitLabel();
                label.Read(reader, false);
                StorageUnitLabelFoundEventArgs labelFound = new StorageUnitLabelFoundEventArgs(dlisFile.FileName, label);
                raise(onStorageUnitLabelFound, labelFound);
                if (labelFound.Cancel)
                    return;

                storageUnit = new StorageUnit(dlisFile, label);
                if (readVisibleRecords())
                    finishLogicalFile();
                completed = true;
            }
            catch (Exception ex)
            {
                exception = ex;
                errorMessage = ex.Message;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                    reader = null;
                }
                if (!completed && storageUnit != null && currentFile != null)
                    storageUnit.LogicalFiles.Add(currentFile);
                raise(onComplete, new ParsingCompleteEventArgs(storageUnit, (int)(DateTime.Now - start).TotalMilliseconds, maxExplicitSize, exception, errorMessage));
            }
        }

        /// <summary>Asks the parsing thread to stop at the next visible record.</summary>
        public void RequestStop()
        {
            stopRequested = true;
        }

        public void Dispose()
        {
            stopRequested = true;
        }

        public ParsingCompleteEventHandler OnComplete
        {
            get { return onComplete; }
            set { onComplete = value; }
        }

        public StorageUnitLabelFoundEventHandler OnStorageUnitLabelFound
        {
            get { return onStorageUnitLabelFound; }
            set { onStorageUnitLabelFound = value; }
        }

        public LogicalFileFoundEventHandler OnLogicalFileFound
        {
            get { return onLogicalFileFound; }
            set { onLogicalFileFound = value; }
        }

        public ProgressEventHandler OnProgress
        {
            get { return onProgress; }
            set { onProgress = value; }
        }
    }
}
