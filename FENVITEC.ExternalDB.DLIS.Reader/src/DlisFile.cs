/*
 * Reads a DLIS file in two background phases and builds text or HTML listings from what it read.
 * The constructor first copies a file on a network path to a local temporary file when there is
 * enough disk space. Parse then runs DLISParser on its own thread, and its callbacks collect the
 * storage unit label and the logical files. When parsing ends, doComplete starts a ChannelIndexer
 * thread, and that thread's completion fills in frame index ranges. The volatile busy flag, which
 * ParseAndReturn and QuickParse poll in order to block, stays set until indexing ends, until a
 * failed or cancelled parse completes, or until a quick parse finds its first file; the parsing
 * flag gates GetIndexValues and both ReadChannel methods.
 */
#region Using Statements
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using FENVITEC.IP;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
#endregion

namespace FENVITEC.ExternalDB.DLIS.Reader
{
	/// <summary>
	/// Encapsulates everything about reading a DLIS formatted file.
	/// </summary>
	public class DlisFile : IFileParser, IDisposable
    {
        #region Private Variables

        /// <summary>
        /// The path the caller gave. Network-copy events, the log headers and the text log's file
        /// size all use this path, even when a local copy is what gets read.
        /// </summary>
        private string fileName = "";
        /// <summary>
        /// Exposed as ActualFileName. It equals fileName unless validateFile made a local temporary
        /// copy, which Dispose later deletes.
        /// </summary>
        private string actualFileName = "";
        /// <summary>
        /// Set by GenerateLog just before generateHtmlLog, whose getTemplateSections opens this
        /// path.
        /// </summary>
        private string htmlTemplate = "";
        /// <summary>
        /// Set only after a network copy finishes without being cancelled. Dispose deletes
        /// actualFileName only while this is true.
        /// </summary>
        private bool isTempFile = false;
        private DateTime startTime = DateTime.MinValue;
        private int bufferSize;
        private Control control;
        private StorageUnit storageUnit;
        private ParsingCompleteEventHandler onComplete;
        private StorageUnitLabelFoundEventHandler onStorageUnitLabelFound;
        private LogicalFileFoundEventHandler onLogicalFileFound;
        private ProgressEventHandler onProgress;
        private NetworkCopyInitiated onNetworkCopyInitiated;
        private NetworkCopyProgress onNetworkCopyProgress;
        private NetworkCopyCompleted onNetworkCopyCompleted;
        private FileFoundEvent onInterfaceFileFound;
        private ParsingCompleteEvent onInterfaceParsingComplete;
        private DLISParser parser;
        /// <summary>
        /// Volatile because the parser and indexer threads clear it while ParseAndReturn and
        /// QuickParse poll it on the calling thread. setupParser sets it; doIndexingComplete, the
        /// failed-or-cancelled branch of doComplete and a quick parse's first file clear it.
        /// </summary>
        private volatile bool busy;
        /// <summary>
        /// True from setupParser until the parser finishes or Cancel runs. While it is set,
        /// GetIndexValues returns null, the ReadChannel methods do nothing, and both log generators
        /// fall back to internalFileList.
        /// </summary>
        private bool parsing;
        /// <summary>
        /// Set by Cancel and reset by setupParser. It stops doComplete from starting indexing and
        /// makes the logs list internalFileList.
        /// </summary>
        private bool cancelled;
        /// <summary>
        /// The parse duration from doComplete. doIndexingComplete adds the indexing duration to it
        /// before reporting the total to onComplete.
        /// </summary>
        private int duration;
        private string rftDepthMnemonic = "";
        private string rftDepthUnits = "";
        /// <summary>
        /// Filled by callers through IFileParser.RFTDepthValues. When an RFT depth mnemonic is set,
        /// the short text log reads one value per logical file, in list order.
        /// </summary>
        private List<double> rftDepthValues = new List<double>();
        /// <summary>
        /// Keyed by error message, so failures with the same message share one entry. setupParser
        /// clears it for each new parse.
        /// </summary>
        private Dictionary<string, Exception> errors = new Dictionary<string, Exception>();
        /// <summary>
        /// The logical files reported during the current parse. The parser thread adds to it while
        /// a log may be copying it on another thread, so every access takes a lock on the list.
        /// </summary>
        private List<LogicalFile> internalFileList = new List<LogicalFile>();
        private bool disposed = false;
        /// <summary>
        /// The label captured as soon as the parser reports it, before any storage unit exists. The
        /// full text log and the HTML log read their header values from it.
        /// </summary>
        private StorageUnitLabel internalStorageUnitLabel;
        /// <summary>
        /// When true, doLogicalFileFound stops the parser after the first logical file and releases
        /// QuickParse.
        /// </summary>
        private bool quickParse;
        #endregion

        #region Event Handlers
        //Invoked from the DLISParser
        private void doStorageUnitLabelFound(object sender, StorageUnitLabelFoundEventArgs e)
        {
            // The label is stored before the outside handler runs, so it is already in place for
            // log headers while the storage unit is still being built.
            this.internalStorageUnitLabel = e.StorageUnitLabel;
            if (onStorageUnitLabelFound != null)
            {
                onStorageUnitLabelFound(this, e);
            }
        }

        //Invoked from DLISParser
        private void doLogicalFileFound(object sender, LogicalFileFoundEventArgs e)
        {
            // The same lock guards the copies made by the log generators and the clearing done in
            // setupParser.
            lock (internalFileList)
            {
                this.internalFileList.Add(e.LogicalFile);
            }

            if (onLogicalFileFound != null)
            {
                onLogicalFileFound(this, e);
            }

            // The interface callback takes the cancel flag by reference. Copying it back into
            // e.Cancel is how an IFileParser caller stops the parser from its file-found callback.
            if (onInterfaceFileFound != null)
            {
                bool cancel = e.Cancel;
                onInterfaceFileFound(this, e.LogicalFile, ref cancel);
                e.Cancel = cancel;
            }

            // In quick mode the parse is cancelled after the first file whatever the handlers
            // chose. busy is cleared here, so QuickParse returns without waiting for completion or
            // indexing.
            if (this.quickParse)
            {
                e.Cancel = true;
                this.busy = false;
            }
        }

        //Invokedd from DLISParser
        private void doProgress(object sender, ProgressEventArgs e)
        {
            if (onProgress != null)
            {
                onProgress(this, e);
            }
        }

        //invoked from the DLISParser
        private void doComplete(object sender, ParsingCompleteEventArgs e)
        {
            // The parser is disposed as soon as it reports completion, and setting the field to
            // null keeps Dispose from disposing it a second time.
            if (parser != null)
            {
                parser.Dispose();
                parser = null;
            }

            // The storage unit from the event is stored even after Cancel has set the field to
            // null. The cancelled flag below still keeps such a unit from being indexed.
            storageUnit = e.StorageUnit;
            duration = e.Duration;

            if (e.Exception != null)
            {
                // setupParser cleared errors before this parse began, so this first entry cannot
                // collide with a key from an earlier run.
                errors.Add(e.ErrorMessage, e.Exception);
            }

            // Indexing runs only when the parse was not cancelled and produced a storage unit. The
            // index is wired to doIndexingComplete, and the interface completion callback is
            // handed to it, before its thread starts.
            if (!cancelled && storageUnit != null)
            {
                //Indexing
                storageUnit.Index = new ChannelIndexer(this, control);
                storageUnit.Index.OnComplete = new IndexingCompleteEventHandler(doIndexingComplete);
                storageUnit.Index.OnInterfaceComplete = onInterfaceParsingComplete;
                
                // startTime is reset here to mark the start of the indexing phase, separate from
                // the parse start set in initiateParsing.
                startTime = DateTime.Now;
                Thread indexThread = new Thread(storageUnit.Index.Index);
                indexThread.Priority = ThreadPriority.AboveNormal;
                // GetIndexValues and ReadChannel return nothing while parsing is true, so the flag
                // is cleared before indexing starts: a small file is indexed, and busy cleared,
                // before this thread would run again, and doIndexingComplete reads index values too.
                parsing = false;
                indexThread.Start();
            }
            else
            {
                parsing = false;
                // No indexing follows a failed or cancelled parse, so ParseAndReturn and
                // QuickParse are released here.
                busy = false;
                if (onInterfaceParsingComplete != null)
                {
                    onInterfaceParsingComplete(sender, this);
                }
            }
        }

        //invoked from ChannelIndexer phase
        private void doIndexingComplete(object sender, IndexingCompleteEventArgs e)
        {
            // When indexing succeeds, every frame whose IndexMin or IndexMax is still zero gets
            // both values from the index values of its first channel. When indexing fails, only
            // the error is recorded.
            if (e.Exception == null)
            {
                //Determine ValueMin and ValueMax for frames
                foreach (LogicalFile logicalFile in internalFileList)
                {
                    if (logicalFile.Frames != null)
                    {
                        foreach (Frame frame in logicalFile.Frames)
                        {
                            // A zero at either end is treated as unset, so both ends are
                            // recomputed. A frame whose real range starts or stops at exactly 0.0
                            // is recomputed as well and gets the same range from its own values.
                            if (frame.IndexMin == 0.0 || frame.IndexMax == 0.0)
                            {
                                if (frame.Channels.Count > 0)
                                {
                                    RepresentationCode repCode = RepresentationCode.NotSet;
                                    // GetIndexValues returns null while parsing is set. doComplete
                                    // cleared that flag before starting this indexing thread, so
                                    // values can be read here.
                                    IList<object> indexValues = GetIndexValues(frame.Channels[0], ref repCode);

                                    if (indexValues != null)
                                    {
                                        // The minimum starts at MaxValue and the maximum at
                                        // MinValue, so the first value replaces both. For example,
                                        // values 1500.0, 1200.5 and 1800.25 give IndexMin 1200.5
                                        // and IndexMax 1800.25. An empty list leaves the frame
                                        // with those two extremes.
                                        double indexMin = double.MaxValue, indexMax = double.MinValue;
                                        double theValue;
                                        foreach (object test in indexValues)
                                        {
                                            if (repCode == RepresentationCode.DTIME && test is DateTime)
                                            {
                                                theValue = ((DateTime)test).ToOADate();
                                            }
                                            else
                                            {
                                                theValue = Convert.ToDouble(test);
                                            }

                                            if (theValue < indexMin)
                                            {
                                                indexMin = theValue;
                                            }

                                            if (theValue > indexMax)
                                            {
                                                indexMax = theValue;
                                            }
                                        }

                                        frame.IndexMin = indexMin;
                                        frame.IndexMax = indexMax;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The same message may already have been recorded during the parse phase, and
                // Dictionary.Add throws on a duplicate key.
                if (!errors.ContainsKey(e.ErrorMessage))
                {
                    errors.Add(e.ErrorMessage, e.Exception);
                }
            }

            // busy is cleared before onComplete runs, so ParseAndReturn can return while the
            // handler is still running. The event carries the combined duration and the indexing
            // error, if there is one.
            duration += e.Duration;
            busy = false;

            //Finished.
            if (onComplete != null)
            {
                onComplete(this, new ParsingCompleteEventArgs(storageUnit, duration, 0, e.Exception, e.ErrorMessage));
            }
        }
        #endregion

        #region Log Generation
        /// <summary>
        /// Returns text cut or right-padded with spaces to exactly width characters, so the text
        /// log's columns line up. For example, "DEPT" at width 6 becomes "DEPT  ", and
        /// "RESISTIVITY" at width 4 becomes "RESI".
        /// </summary>
        private string padFit(string text, int width)
        {
            if (text.Length > width)
            {
                return text.Substring(0, width);
            }
            else
            {
                string result = text;
                while (result.Length < width)
                {
                    result += " ";
                }
                return result;
            }
        }

        /// <summary>
        /// Builds the plain-text listing. The short form gives, for each logical file, its sequence
        /// number, an optional RFT depth line, its curve names in rows and its depth range. The
        /// full form adds a storage unit header and, for each file, its origin, parameters,
        /// channels and frame summary. Both forms end with any recorded error messages.
        /// </summary>
        private string generateTextLog(string fileName, bool shortLog)
        {
            string result = "";
            List<LogicalFile> logicalFilesToProcess = new List<LogicalFile>();
            // After a finished, uncancelled parse, the storage unit's files are listed. Otherwise
            // the method lists a copy of internalFileList taken under its lock, which lets a log
            // be written during a parse, after a quick parse or after a cancel.
            if (!parsing && !cancelled && storageUnit != null)
            {
                foreach (LogicalFile logicalFile in storageUnit.LogicalFiles)
                {
                    logicalFilesToProcess.Add(logicalFile);
                }
            }
            else
            {
                lock (internalFileList)
                {
                    foreach (LogicalFile logicalFile in internalFileList)
                    {
                        logicalFilesToProcess.Add(logicalFile);
                    }
                }
            }
            if (shortLog)
            {
                // rftIndex counts the logical files, so the nth file's depth line reads
                // rftDepthValues[n].
                int rftIndex = 0;
                foreach (LogicalFile logicalFile in logicalFilesToProcess)
                {
                    if (result != "")
                    {
                        result += "\r\n";
                    }
                    result += String.Format("< File sequence number {0} >\r\n\r\n", logicalFile.SequenceNumber);

                    if (this.rftDepthMnemonic != "")
                    {
                        result += String.Format("{0}                  {1} {2}\r\n\r\n", this.rftDepthMnemonic, this.rftDepthValues[rftIndex], this.rftDepthUnits);
                    }


                    result += "< Curves >\r\n";

                    string textLine = "";
                    int curveIndexer = 0;

                    // The index name takes the first 15-character slot of the first curve row,
                    // ahead of the curve names.
                    textLine = "  " + padFit(((ILogicalFile)logicalFile).IndexName, 15);

                    foreach (FENVITEC.ExternalDB.DLIS.Reader.Channel curve in logicalFile.Channels)
                    {
                        if (textLine == "")
                        {
                            textLine += "  " + padFit(curve.Name, 15);
                        }
                        else
                        {
                            textLine += padFit(curve.Name, 15);
                        }
                        curveIndexer++;

                        // A row is flushed once curveIndexer passes 5. The first row therefore
                        // holds the index name plus six curve names, and each later row holds six
                        // names. For example, an index and 8 curves give one row with the index
                        // and curves 1 to 6, then a row with curves 7 and 8.
                        if (curveIndexer > 5)
                        {
                            result += textLine + "\r\n";
                            textLine = "";
                            curveIndexer = 0;
                        }
                    }

                    if (textLine != "")
                    {
                        result += textLine + "\r\n";
                    }

                    // MinDepth, MaxDepth and IndexUnit come from the logical file itself, not from
                    // the frame ranges computed after indexing.
                    result += String.Format("From {0} to {1} {2}\r\n\r\nEnd Of File Mark\r\n", logicalFile.MinDepth, logicalFile.MaxDepth, logicalFile.IndexUnit);
                    rftIndex++;
                }
            }
            else
            {
                // The full header mixes the requested log path, the input file's name and size,
                // and the values of the label captured by doStorageUnitLabelFound.
                result = "< DLIS information >\r\n";
                result += String.Format("Created           : {0}\r\n", DateTime.Now.ToString("dd MMMM yyyy HH:mm"));
                result += String.Format("This Log file     : {0}\r\n", (fileName ?? "").Trim());
                result += "\r\n";
                result += String.Format("Input file        : {0}\r\n", Path.GetFileName(this.fileName));
                // The size is that of the original path, in KB with two decimals. For example,
                // 1536 bytes prints as "1.50 KB".
                result += String.Format("File size         : {0:F2} KB\r\n", new FileInfo(this.fileName).Length / 1024.0);
                result += String.Format("Max record length : {0}\r\n", internalStorageUnitLabel.MaxRecordLength);
                // The minor version is printed as two digits, so major 1 and minor 0 print as
                // "V1.00".
                result += String.Format("DLIS Format ver   : V{0}.{1:D2}\r\n", internalStorageUnitLabel.MajorVersion, internalStorageUnitLabel.MinorVersion);
                result += String.Format("Storage Unit Seq. : {0}\r\n", internalStorageUnitLabel.SequenceNumber);
                result += String.Format("Storage set ID    : {0}\r\n", internalStorageUnitLabel.StorageSetIdentifier);

                // originIndex counts logical files, so the number in each Origin line is the
                // file's position in the listing, not the origin's position in that file's Origins
                // list.
                int originIndex = 0;
                foreach (LogicalFile logicalFile in logicalFilesToProcess)
                {
                    result += "\r\n\r\n";
                    result += String.Format("< File Header  File: {0}  Sequence: {1} >\r\n", logicalFile.ID, logicalFile.SequenceNumber);
                    result += "\r\n";
                    // The null-conditional reads leave every origin field empty when a file has no
                    // defining origin, because String.Format prints a null argument as an empty
                    // string.
                    result += String.Format("Origin       : ({0}) {1}\r\n", originIndex, logicalFile.DefiningOrigin?.Name);
                    result += "\r\n";
                    result += String.Format("File ID      : {0}\r\n", logicalFile.DefiningOrigin?.FileID);
                    result += String.Format("File Type    : {0}\r\n", logicalFile.DefiningOrigin?.FileType);
                    result += String.Format("File Set     : {0}\r\n", logicalFile.DefiningOrigin?.FileSetName);
                    result += String.Format("File Num     : {0}\r\n", logicalFile.DefiningOrigin?.FileSetNumber.ToString());
                    result += String.Format("Date         : {0}\r\n", logicalFile.DefiningOrigin?.CreationTime.ToString());
                    result += "\r\n";
                    result += String.Format("Producer Name: {0}\r\n", logicalFile.DefiningOrigin?.ProducerName);
                    result += String.Format("Product/Ver  : {0} {1}\r\n", logicalFile.DefiningOrigin?.Product, logicalFile.DefiningOrigin?.Version);
                    result += String.Format("Company Name : {0}\r\n", logicalFile.DefiningOrigin?.Company);
                    result += String.Format("Well Name    : {0}\r\n", logicalFile.DefiningOrigin?.WellName);
                    result += String.Format("Field Name   : {0}\r\n", logicalFile.DefiningOrigin?.FieldName);


                    result += "\r\n\r\n";
                    result += String.Format("< Parameter data    File: {0}  Sequence: {1} >\r\n\r\n", logicalFile.ID, logicalFile.SequenceNumber);
                    result += "NAME          LONG NAME                          VALUE\r\n";
                    result += "----          ---------                          -----\r\n";
                    foreach (Parameter parameter in logicalFile.Parameters)
                    {
                        result += String.Format("{0} {1} {2} \r\n", padFit(parameter.Name, 13), padFit(parameter.LongName, 34), parameter.ValuesAsString);
                    }


                    result += "\r\n\r\n";
                    result += String.Format("< Curve (Channel) data    File: {0}  Sequence: {1} >\r\n", logicalFile.ID, logicalFile.SequenceNumber);
                    foreach (Frame frame in logicalFile.Frames)
                    {
                        if (frame.Channels.Count > 0)
                        {
                            result += "\r\n";
                            // Only frames with channels get a block. Spacing is cut to 5
                            // characters and followed by the frame's channel count.
                            result += String.Format("Spacing: {0}   Number of Curves: {1}\r\n", padFit(frame.Spacing.ToString(), 5), frame.Channels.Count);
                            result += "NAME          LONG NAME                UNITS    Rep   PROPERTIES\r\n";
                            result += "----          ---------                -----    Code  ----------\r\n";

                            // A frame numbered by frame has no index channel, so no index line is written.
                            if (frame.IndexChannel != null)
                                result += String.Format("{0} {1} {2} {3} {4}\r\n", padFit(frame.IndexChannel.Name, 13), padFit(frame.IndexChannel.LongName, 24), padFit(frame.IndexChannel.Units, 8), padFit(frame.IndexChannel.RepresentationCode.ToString(), 5), padFit(frame.IndexChannel.PropertiesAsString, 8));

                            foreach (Channel channel in frame.Channels)
                            {
                                result += String.Format("{0} {1} {2} {3} {4}\r\n", padFit(channel.Name, 13), padFit(channel.LongName, 24), padFit(channel.Units, 8), padFit(channel.RepresentationCode.ToString(), 5), padFit(channel.PropertiesAsString, 8));
                            }
                        }
                    }

                    result += "\r\n";
                    result += String.Format("< Frame Summary              File: {0}  Sequence: {1} >\r\n", logicalFile.ID, logicalFile.SequenceNumber);
                    result += "\r\n";
                    result += "INDEX Type           Start        Stop         Spacing        Channels  Index Chan  Frame Name\r\n";
                    result += "\r\n";
                    foreach (Frame frame in logicalFile.Frames)
                    {
                        if (frame.Channels.Count > 0)
                        {
                            string indexType = frame.IndexType;

                            string spacing = "";
                            string indexChan = "";
                            string units = "";
                            int count = frame.Channels.Count;

                            // A non-empty IndexType marks an indexed frame, and its spacing gets
                            // the index channel's trimmed units: spacing 0.5 with units "m" gives
                            // "0.5 (m)". An empty IndexType is shown as (FRAME NUMBER), with no
                            // spacing, index channel or units.
                            if (indexType != "")
                            {
                                spacing = frame.Spacing.ToString();
                                if (frame.IndexChannel != null)
                                {
                                    indexChan = frame.IndexChannelAsString;
                                    units = frame.IndexChannel.Units;
                                }
                                if (units != "")
                                {
                                    spacing += " (" + units.Trim() + ")";
                                }
                            }
                            else
                            {
                                indexType = "(FRAME NUMBER)";
                            }

                            // These are the IndexMin and IndexMax values that doIndexingComplete
                            // may have filled in, each followed by the units, which stay empty for
                            // frame-numbered frames.
                            string sIndexMin = frame.IndexMin + " " + units;
                            string sIndexMax = frame.IndexMax + " " + units;

                            result += String.Format("{0} {1} {2} {3} {4} {5} {6}\r\n", padFit(indexType, 20), padFit(sIndexMin, 12), padFit(sIndexMax, 12), padFit(spacing, 14), padFit(count.ToString(), 9), padFit(indexChan, 11), frame.Name.Trim());
                        }
                    }
                    originIndex++;
                }
            }

            // Only the error messages, which are the dictionary keys, are listed. The exceptions
            // themselves are not written.
            if (errors.Count > 0)
            {
                result += "\r\nERRORS\r\n";
                result += "==========\r\n";
                foreach (string key in errors.Keys)
                {
                    result += key + "\r\n";
                }
            }

            result += "\r\n";
            return result;
        }

        /// <summary>
        /// Splits the HTML template into named blocks. A block runs from a "&lt;!-- BEGIN name
        /// --&gt;" line to its END line, and its inner lines are joined with CRLF, without the
        /// marker lines. Lines outside any block are ignored.
        /// </summary>
        private Dictionary<string, string> getTemplateSections()
        {
            Dictionary<string, string> sections = new Dictionary<string, string>();

            using (StreamReader template = new StreamReader(htmlTemplate))
            {
                string line = "";
                string text = "";
                string section = "";
                string endOfSection = "";

                while ((line = template.ReadLine()) != null)
                {
                    // BEGIN markers match in any letter case. For "<!-- BEGIN HEAD -->",
                    // Substring(11) gives "HEAD -->", and dropping the last four characters and
                    // trimming leaves "HEAD".
                    if (line.ToUpper().StartsWith("<!-- BEGIN "))
                    {
                        // A BEGIN inside an open block starts a nested block. That nested block is
                        // kept out of the enclosing block's text and stored under its own name.
                        if (section != "")
                        {
                            string subLine = line;

                            string subs = "";
                            string subName = "";
                            string subEnd = "";

                            // The inner loop reads from the same reader. Its break after the
                            // nested END hands control back to the outer loop, which goes on
                            // collecting the enclosing block.
                            while (subLine != null)
                            {
                                if (subLine.ToUpper().StartsWith("<!-- BEGIN "))
                                {
                                    subName = subLine.Substring(11).Trim();
                                    // The nested name is cut from its marker the same way as a
                                    // top-level name.
                                    subName = subName.Substring(0, subName.Length - 4).Trim();
                                    subEnd = "<!-- END " + subName + " -->";
                                }
                                else if (subLine.ToUpper() == subEnd)
                                {
                                    if (subName != "")
                                    {
                                        // Dictionary.Add throws an ArgumentException if the
                                        // template uses a block name twice. The same holds for
                                        // top-level blocks.
                                        sections.Add(subName, subs);
                                    }

                                    subName = "";
                                    subs = "";
                                    break;
                                }
                                else
                                {
                                    if (subName != "")
                                    {
                                        if (subs == "")
                                        {
                                            subs += subLine;
                                        }
                                        else
                                        {
                                            subs += "\r\n" + subLine;
                                        }
                                    }
                                }
                                subLine = template.ReadLine();
                            }
                        }
                        else
                        {
                            section = line.Substring(11).Trim();
                            section = section.Substring(0, section.Length - 4).Trim();

                            endOfSection = "<!-- END " + section + " -->";
                        }
                    }
                    else if (section != "" && line.ToUpper() == endOfSection)
                    {
                        if (section != "")
                        {
                            sections.Add(section, text);
                        }

                        section = "";
                        text = "";
                    }
                    else if (section != "")
                    {
                        // Lines are joined with CRLF and no CRLF is added after the last one, so
                        // the caller controls the spacing between blocks.
                        if (text == "")
                        {
                            text += line;
                        }
                        else
                        {
                            text += "\r\n" + line;
                        }
                    }
                }
            }
            return sections;
        }

        /// <summary>
        /// Static method to convert the specified value in the specified unit to the equivalent and rounded value in the required unit.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="fromUnits"></param>
        /// <param name="toUnits"></param>
        /// <param name="roundForScreen"></param>
        /// <returns></returns>
        private static double convert(double value, string fromUnits, string toUnits, bool roundForScreen) 
        {
            // Both unit strings are resolved through the length category, with the profile
            // distance unit passed as the fallback argument. The value is then read back after the
            // Scalar's unit has been changed to the target unit.
            double result = value;
            Unit from = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(fromUnits, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Profile_Distance));
            Unit to = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(toUnits, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Profile_Distance));
            Scalar tempMeasurement = new Scalar(from, value);
            tempMeasurement.Unit = to;
            result = tempMeasurement.Value;

            // round to two decimals
            if (roundForScreen)
            {
                // The value is rounded to two decimals by scaling. For example, 3280.8399 becomes
                // 328083.99, then 328084 after Math.Round, which rounds exact halves to even, and
                // finally 3280.84.
                result = Math.Round(result * 100) / 100;
            }

            return result;
        }

        private static string encodeHtml(string text)
        {
            // Escapes characters such as <, >, & and quotes, so file values cannot break the
            // generated markup.
            return System.Net.WebUtility.HtmlEncode(text);
        }

        /// <summary>
        /// Returns true only when the unit resolved through the length category's lookup belongs to
        /// the time category. The HTML frame summary uses it to choose between seconds and feet
        /// plus meters.
        /// </summary>
        private static bool isTime(string units)
        {
            Unit unit = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length).GetUnitFromString(units, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Profile_Distance));
            if (unit.Category.Type == UnitCatalogue.UnitCategories.Time)
                return true;
            return false;
        }

        /// <summary>
        /// Fills the template blocks with values from the storage unit label and the logical files,
        /// in a fixed order: HEAD, TITLE, DLISINFO, then the blocks for each file, then ERRORS and
        /// FOOTER. Each block is added only when the template defines it.
        /// </summary>
        private string generateHtmlLog()
        {
            string result = "";
            List<LogicalFile> logicalFilesToProcess = new List<LogicalFile>();

            // The files are chosen the same way as in the text log: the storage unit's files after
            // a finished, uncancelled parse, otherwise a locked copy of internalFileList.
            if (!parsing && !cancelled && this.storageUnit != null)
            {
                foreach (LogicalFile logicalFile in storageUnit.LogicalFiles)
                {
                    logicalFilesToProcess.Add(logicalFile);
                }
            }
            else
            {
                lock (internalFileList)
                {
                    foreach (LogicalFile logicalFile in internalFileList)
                    {
                        logicalFilesToProcess.Add(logicalFile);
                    }
                }
            }

            // A template without blocks produces an empty string, and GenerateLog then writes no
            // file.
            Dictionary<string, string> sections = getTemplateSections();

            if (sections.Count > 0)
            {
                result = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\r\n<html>\r\n";
                if (sections.ContainsKey("HEAD"))
                {
                    result += sections["HEAD"];
                }

                result += "\r\n<body>\r\n";
                //Title Section
                if (sections.ContainsKey("TITLE"))
                {
                    string title = sections["TITLE"];

                    // String.Replace replaces every occurrence, so a placeholder may appear
                    // several times in a block.
                    title = title.Replace("[FileTitle]", IpResources.SoftwareCompanyName + " Verification Listing");
                    title = title.Replace("[ListingCreated]", DateTime.Now.ToString("dd MMMM yyyy HH:mm"));
                    title = title.Replace("[ListingVersion]", "1.0.0.0");

                    result += title;
                }

                //DLIS Info
                if (sections.ContainsKey("DLISINFO"))
                {
                    string info = sections["DLISINFO"];

                    info = info.Replace("[InputSource]", encodeHtml(Path.GetFileName(fileName)));
                    info = info.Replace("[FileFormat]", "DLIS");
                    info = info.Replace("[StorageSetID]", encodeHtml(internalStorageUnitLabel.StorageSetIdentifier));
                    info = info.Replace("[MaxRecordLength]", internalStorageUnitLabel.MaxRecordLength.ToString());
                    info = info.Replace("[StorageUnitSequence]", internalStorageUnitLabel.SequenceNumber.ToString());

                    result += info;
                }

                foreach (LogicalFile logicalFile in logicalFilesToProcess)
                {
                    string origin = "";
                    if (logicalFile.DefiningOrigin != null)
                    {
                        // The origin number shown is the defining origin's position in the file's
                        // Origins list. It is left empty when there is no defining origin, as are the
                        // origin's fields below.
                        int originNr = logicalFile.Origins.IndexOf(logicalFile.DefiningOrigin);
                        origin = originNr.ToString();
                    }

                    //File Header (Origin)
                    if (sections.ContainsKey("FILE HEADER"))
                    {
                        string fileHeader = sections["FILE HEADER"];

                        // Every per-file block replaces [FileID], [FileSequence] and [origin] so
                        // that its heading can identify the logical file.
                        fileHeader = fileHeader.Replace("[FileID]", encodeHtml(logicalFile.ID));
                        fileHeader = fileHeader.Replace("[FileSequence]", encodeHtml(logicalFile.SequenceNumber));
                        fileHeader = fileHeader.Replace("[origin]", origin);
                        fileHeader = fileHeader.Replace("[FileID]", encodeHtml(logicalFile.DefiningOrigin?.FileID));
                        fileHeader = fileHeader.Replace("[FileType]", encodeHtml(logicalFile.DefiningOrigin?.FileType));
                        fileHeader = fileHeader.Replace("[ProducerName]", encodeHtml(logicalFile.DefiningOrigin?.ProducerName));
                        fileHeader = fileHeader.Replace("[ProductVersion]", encodeHtml(logicalFile.DefiningOrigin?.Product + " " + logicalFile.DefiningOrigin?.Version));
                        fileHeader = fileHeader.Replace("[FileSet]", encodeHtml(logicalFile.DefiningOrigin?.FileSetNumber.ToString()));
                        fileHeader = fileHeader.Replace("[FileNumber]", encodeHtml(logicalFile.DefiningOrigin?.FileNumber.ToString()));
                        fileHeader = fileHeader.Replace("[FileDate]", encodeHtml(logicalFile.DefiningOrigin?.CreationTime.ToString()));
                        fileHeader = fileHeader.Replace("[CompanyName]", encodeHtml(logicalFile.DefiningOrigin?.Company));
                        fileHeader = fileHeader.Replace("[WellName]", encodeHtml(logicalFile.DefiningOrigin?.WellName));
                        fileHeader = fileHeader.Replace("[FieldName]", encodeHtml(logicalFile.DefiningOrigin?.FieldName));

                        result += fileHeader;
                    }

                    //WELL SITE DATA
                    if (sections.ContainsKey("WELL SITE DATA"))
                    {
                        string wellSiteData = sections["WELL SITE DATA"];

                        wellSiteData = wellSiteData.Replace("[FileID]", encodeHtml(logicalFile.ID));
                        wellSiteData = wellSiteData.Replace("[FileSequence]", encodeHtml(logicalFile.SequenceNumber));
                        wellSiteData = wellSiteData.Replace("[origin]", origin);
                        // Each well site placeholder pair reads one parameter by mnemonic: the
                        // LONG-NAME attribute goes into the description and the VALUES attribute
                        // into the value.
                        wellSiteData = wellSiteData.Replace("[CNDescription]", encodeHtml(logicalFile.ParameterAsString("CN", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[CNValue]", encodeHtml(logicalFile.ParameterAsString("CN", "VALUES")));
                        wellSiteData = wellSiteData.Replace("[FNDescription]", encodeHtml(logicalFile.ParameterAsString("FN", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[FNValue]", encodeHtml(logicalFile.ParameterAsString("FN", "VALUES")));
                        wellSiteData = wellSiteData.Replace("[LONGDescription]", encodeHtml(logicalFile.ParameterAsString("LONG", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[LONGValue]", encodeHtml(logicalFile.ParameterAsString("LONG", "VALUES")));
                        wellSiteData = wellSiteData.Replace("[LATIDescription]", encodeHtml(logicalFile.ParameterAsString("LATI", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[LATIValue]", encodeHtml(logicalFile.ParameterAsString("LATI", "VALUES")));
                        wellSiteData = wellSiteData.Replace("[PDATDescription]", encodeHtml(logicalFile.ParameterAsString("PDAT", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[PDATValue]", encodeHtml(logicalFile.ParameterAsString("PDAT", "VALUES")));
                        wellSiteData = wellSiteData.Replace("[DATEDescription]", encodeHtml(logicalFile.ParameterAsString("DATE", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[DATEValue]", encodeHtml(logicalFile.ParameterAsString("DATE", "VALUES")));
                        wellSiteData = wellSiteData.Replace("[RUNDescription]", encodeHtml(logicalFile.ParameterAsString("RUN", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[RUNValue]", encodeHtml(logicalFile.ParameterAsString("RUN", "VALUES")));
                        wellSiteData = wellSiteData.Replace("[BLIDescription]", encodeHtml(logicalFile.ParameterAsString("BLI", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[BLIValue]", encodeHtml(logicalFile.ParameterAsString("BLI", "VALUES")));
                        wellSiteData = wellSiteData.Replace("[TLIDescription]", encodeHtml(logicalFile.ParameterAsString("TLI", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[TLIValue]", encodeHtml(logicalFile.ParameterAsString("TLI", "VALUES")));
                        wellSiteData = wellSiteData.Replace("[MSTDescription]", encodeHtml(logicalFile.ParameterAsString("MST", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[MSTValue]", encodeHtml(logicalFile.ParameterAsString("MST", "VALUES")));
                        wellSiteData = wellSiteData.Replace("[MFSTDescription]", encodeHtml(logicalFile.ParameterAsString("MFST", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[MFSTValue]", encodeHtml(logicalFile.ParameterAsString("MFST", "VALUES")));
                        wellSiteData = wellSiteData.Replace("[MCSTDescription]", encodeHtml(logicalFile.ParameterAsString("MCST", "LONG-NAME")));
                        wellSiteData = wellSiteData.Replace("[MCSTValue]", encodeHtml(logicalFile.ParameterAsString("MCST", "VALUES")));

                        result += wellSiteData;
                    }

                    //Parameters
                    if (sections.ContainsKey("PARAMETER ROW") && sections.ContainsKey("PARAMETERS") && logicalFile.Parameters.Count > 0)
                    {
                        string parameters = sections["PARAMETERS"];

                        parameters = parameters.Replace("[FileID]", encodeHtml(logicalFile.ID));
                        parameters = parameters.Replace("[FileSequence]", encodeHtml(logicalFile.SequenceNumber));
                        parameters = parameters.Replace("[origin]", origin);

                        string paramRows = "";
                        string paramRow = "";

                        //Add all the param rows
                        foreach (Parameter parameter in logicalFile.Parameters)
                        {
                            paramRow = sections["PARAMETER ROW"];

                            paramRow = paramRow.Replace("[PARAM_MNEMONIC]", encodeHtml(parameter.Name));
                            paramRow = paramRow.Replace("[PARAM_LONGNAME]", encodeHtml(parameter.LongName));
                            paramRow = paramRow.Replace("[PARAM_VALUE]", encodeHtml(parameter.ValuesAsString));

                            if (paramRows == "")
                            {
                                paramRows += paramRow;
                            }
                            else
                            {
                                paramRows += "\r\n" + paramRow;
                            }
                        }

                        //replace the Param rows
                        result += parameters.Replace("<!-- PARAMETER ROW -->", paramRows + "\r\n");
                    }

                    //Channel headers and footers
                    if (sections.ContainsKey("CHANNEL HEADER") && sections.ContainsKey("CHANNELS") && sections.ContainsKey("CHANNEL") && sections.ContainsKey("CHANNEL FOOTER"))
                    {
                        string channelHeader = sections["CHANNEL HEADER"];

                        channelHeader = channelHeader.Replace("[FileID]", encodeHtml(logicalFile.ID));
                        channelHeader = channelHeader.Replace("[FileSequence]", encodeHtml(logicalFile.SequenceNumber));
                        channelHeader = channelHeader.Replace("[origin]", origin);

                        result += channelHeader;

                        string spacing;
                        foreach (Frame frame in logicalFile.Frames)
                        {
                            // Unlike the text log, this listing has no separate line for the
                            // frame's index channel.
                            spacing = frame.Spacing.ToString();

                            if (frame.Channels.Count > 0)
                            {
                                string channels = sections["CHANNELS"];

                                channels = channels.Replace("[Spacing]", encodeHtml(spacing));
                                channels = channels.Replace("[ChannelCount]", frame.Channels.Count.ToString());

                                string curves = "";
                                string curve = "";

                                foreach (Channel channel in frame.Channels)
                                {
                                    curve = sections["CHANNEL"];

                                    curve = curve.Replace("[CHANNEL_MNEMONIC]", encodeHtml(channel.Name));
                                    curve = curve.Replace("[CHANNEL_LONGNAME]", encodeHtml(channel.LongName));
                                    curve = curve.Replace("[CHANNEL_UNIT]", encodeHtml(channel.Units));
                                    curve = curve.Replace("[CHANNEL_PROPERTIES]", encodeHtml(channel.PropertiesAsString));

                                    if (curves == "")
                                    {
                                        curves += curve;
                                    }
                                    else
                                    {
                                        curves += "\r\n" + curve;
                                    }
                                }

                                //replace the curve rows
                                channels = channels.Replace("<!-- CHANNEL -->", curves);

                                //add the section to the result
                                result += channels;
                            }
                        }

                        result += (sections["CHANNEL FOOTER"]);
                    }

                    //Frame Summary
                    if (sections.ContainsKey("FRAMES") && sections.ContainsKey("FRAME"))
                    {
                        string frames = sections["FRAMES"];

                        frames = frames.Replace("[FileID]", encodeHtml(logicalFile.ID));
                        frames = frames.Replace("[FileSequence]", encodeHtml(logicalFile.SequenceNumber));
                        frames = frames.Replace("[origin]", origin);

                        string frs = "";
                        string fr = "";

                        foreach (Frame frame in logicalFile.Frames)
                        {
                            string indexType = frame.IndexType;
                            string spacing = frame.Spacing.ToString();
                            string indexChan = "";
                            string units = "";


                            if (frame.Channels.Count > 0)
                            {
                                fr = sections["FRAME"];

                                // For an indexed frame, the units are appended to the spacing only
                                // when both are non-empty. A frame-numbered frame shows (FRAME
                                // NUMBER) and leaves the index channel empty.
                                if (indexType != "")
                                {
                                    spacing = frame.Spacing.ToString();
                                    indexChan = frame.IndexChannelAsString;
                                    units = frame.IndexChannel.Units;

                                    if (units != "" && spacing != "")
                                    {
                                        spacing += " (" + units.Trim() + ")";
                                    }
                                }
                                else
                                {
                                    indexType = "(FRAME NUMBER)";
                                }


                                double indexMin = frame.IndexMin;
                                double indexMax = frame.IndexMax;

                                string sIndexMin = "";
                                string sIndexMax = "";

                                // Non-time indexes are shown in both feet and meters, each rounded
                                // to two decimals and joined by a line break. For example, a start
                                // of 1000 m shows "3280.84 ft<br />1000 m". Time indexes are shown
                                // in seconds.
                                if (!isTime(units))
                                {
                                    double dftMin = convert(indexMin, units, "feet", true);
                                    double dftMax = convert(indexMax, units, "feet", true);
                                    sIndexMin = dftMin + " ft<br />" + convert(indexMin, units, "meters", true) + " m";
                                    sIndexMax = dftMax + " ft<br />" + convert(indexMax, units, "meters", true) + " m";
                                }
                                else
                                {
                                    double dsMin = convert(indexMin, units, "seconds", true);
                                    double dsMax = convert(indexMax, units, "seconds", true);

                                    sIndexMin = dsMin + " s";
                                    sIndexMax = dsMax + " s";
                                }

                                // The start and stop strings are inserted without encoding because
                                // they contain the <br /> line break tag.
                                fr = sections["FRAME"];

                                fr = fr.Replace("[FRAME_INDEXTYPE]", encodeHtml(indexType));
                                fr = fr.Replace("[FRAME_START]", sIndexMin);
                                fr = fr.Replace("[FRAME_STOP]", sIndexMax);
                                fr = fr.Replace("[FRAME_SPACING]", encodeHtml(spacing));
                                fr = fr.Replace("[FRAME_CHANNELS]", frame.Channels.Count.ToString());
                                fr = fr.Replace("[FRAME_INDEXCHANNEL]", encodeHtml(indexChan));
                                fr = fr.Replace("[FRAME_NAME]", encodeHtml(frame.Name));

                                //add the channels
                                if (frs == "")
                                {
                                    frs += fr;
                                }
                                else
                                {
                                    frs += "\r\n" + fr;
                                }
                            }
                        }

                        // The FRAME rows of every frame with channels go in place of the "<!--
                        // FRAME -->" marker in FRAMES.
                        result += frames.Replace("<!-- FRAME -->", frs);
                    }
                }

                //Errors
                if (sections.ContainsKey("ERROR") && sections.ContainsKey("ERRORS") && errors.Count > 0)
                {
                    string errorSection = sections["ERRORS"];
                    string errs = "";
                    string err = "";

                    foreach (string key in errors.Keys)
                    {
                        err = sections["ERROR"];

                        err = err.Replace("[ERRORTEXT]", encodeHtml(key));

                        if (errs == "")
                        {
                            errs += err;
                        }
                        else
                        {
                            errs += "\r\n" + err;
                        }
                    }

                    result += errorSection.Replace("<!-- ERROR -->", errs + "\r\n");
                }

                //footer
                if (sections.ContainsKey("FOOTER"))
                {
                    string footer = sections["FOOTER"];

                    footer = footer.Replace("[FileTitle]", IpResources.SoftwareCompanyName + " Verification Listing");
                    footer = footer.Replace("[ListingCompleted]", DateTime.Now.ToString("dd MMMM yyyy HH:mm"));

                    result += footer;
                }

                result += "\r\n\t</body>\r\n</html>";
            }

            return result;
        }
        #endregion

        #region File Copy & Parsing Initiation

        //copies the file first
        private bool copyFile(string sourceFile, string destFile, bool overwriteIfExists)
        {
            // The file is copied in 256 KB chunks. A progress event can fire after each chunk.
            byte[] buffer = new byte[256 * 1024]; // 256 KB
            // This local flag is separate from the field of the same name, so cancelling the copy
            // does not mark a parse as cancelled. It only ends the loop and makes the method
            // return false.
            bool cancelled = false;


            using (FileStream source = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
            {
                long size = source.Length;
                // FileMode.CreateNew throws when the destination already exists, so the existing
                // file is deleted first when overwriting is allowed. validateFile passes true
                // because Path.GetTempFileName has already created that destination.
                if (overwriteIfExists && File.Exists(destFile))
                    File.Delete(destFile);

                using (FileStream destination = new FileStream(destFile, FileMode.CreateNew, FileAccess.Write))
                {
                    long total = 0;
                    int count = 0;
                    while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        total += count;
                        // Progress is the percentage copied so far: 512 KB written of a 1024 KB
                        // file gives 50. A zero-length source never enters the loop, so it fires
                        // no progress event.
                        double progress = ((double)total / (double)size) * 100.0;
                        destination.Write(buffer, 0, count);

                        if (onNetworkCopyProgress != null)
                        {
                            NetworkCopyProgressArgs args = new NetworkCopyProgressArgs(this.fileName, progress, false);
                            onNetworkCopyProgress(this, args);
                            // A handler that sets Cancel stops the copy after the chunk already
                            // written. The partial destination is left for the caller, and
                            // validateFile deletes it.
                            cancelled = args.Cancel;
                        }

                        if (cancelled)
                        {
                            break;
                        }
                    }
                }
            }

            return !cancelled;
        }

        private void validateFile()
        {
            //Check if the file is on a network drvie - If so, buffer it to temp
            if (FENVITEC.ExternalDB.DLIS.Reader.DLISUtils.IsNetworkPath(fileName))
            {
                long fileSize = new FileInfo(fileName).Length;
                // This temporary file is created only to learn which drive temporary files go to.
                // The finally block deletes it even when DriveInfo throws.
                string tempFile = Path.GetTempFileName();

                //Determine disk space
                long freeSpace = 0;
                try
                {
                    freeSpace = new DriveInfo(tempFile).AvailableFreeSpace;
                }
                finally
                {
                    File.Delete(tempFile);
                }

                // The copy goes ahead only when free space exceeds the file size plus 2,097,152
                // bytes (2 MB). For example, a 100 MB file needs more than 102 MB free, or else
                // the network path is read directly.
                if (freeSpace > fileSize + 2097152) //max 2 MB extra
                {
                    actualFileName = Path.GetTempFileName();

                    try
                    {
                        try
                        {
                            if (onNetworkCopyInitiated != null)
                            {
                                onNetworkCopyInitiated(this, new NetworkCopyInitiatedArgs(fileName));
                            }

                            if (!copyFile(fileName, actualFileName, true))
                            {
                                // A cancelled copy deletes the partial file and falls back to
                                // reading the network path, and isTempFile stays false.
                                File.Delete(actualFileName);
                                actualFileName = fileName;
                            }
                            else
                            {
                                this.isTempFile = true;
                            }
                        }
                        finally
                        {
                            // The completed notification fires whether the copy succeeds, is
                            // cancelled or throws.
                            if (onNetworkCopyCompleted != null)
                            {
                                onNetworkCopyCompleted(this, new NetworkCopyCompletedArgs(fileName));
                            }
                        }
                    }
                    catch
                    {
                        // Any exception from the copy or its notifications discards the temporary
                        // file and falls back to the original path, so Dispose will not delete
                        // anything.
                        File.Delete(actualFileName);
                        actualFileName = fileName;
                        this.isTempFile = false;
                    }
                }
            }
        }
        #endregion

        #region IFileParser Implementations
        /// <summary>
        /// Stores the interface callbacks and starts a normal parse without blocking. The callbacks
        /// stay stored and are used by later parses as well.
        /// </summary>
        void IFileParser.Parse(FileFoundEvent onFileFound, ParsingCompleteEvent onParsingComplete)
        {
            this.onInterfaceFileFound = onFileFound;
            this.onInterfaceParsingComplete = onParsingComplete;

            Parse();
        }

        /// <summary>
        /// Use this version if the call to Parse must block until the file has been parsed.
        /// </summary>
        public void ParseAndReturn()
        {
            // Polls busy every 10 ms. It returns after indexing completes, after a failed or
            // cancelled parse completes, or, once a quick-mode parse has set the flag, after the
            // first file.
            Parse();

            while (this.busy)
            {
                Thread.Sleep(10);
            }
        }

        void IFileParser.CancelParsing()
        {
            Cancel();
        }

        string IFileParser.SummaryReport(string destination)
        {
            // The destination is both the log path shown in the header and the file written. A
            // null or blank destination returns the text without writing anything.
            string log = generateTextLog(destination, false);

            if (destination != null && destination.Trim() != "")
            {
                File.WriteAllText(destination, log);
            }

            return log;
        }

        string IFileParser.SummaryReport(string destination, bool shortLog)
        {
            // The same as the one-argument form, but shortLog selects the short curve listing
            // instead of the full report.
            string log = generateTextLog(destination, shortLog);

            if (destination != null && destination.Trim() != "")
            {
                File.WriteAllText(destination, log);
            }

            return log;
        }

        string IFileParser.FileName
        {
            get { return FileName; }
        }

        string IFileParser.RFTDepthMnemonic
        {
            get { return this.rftDepthMnemonic; }
            // The value is trimmed before it is stored, and a null value throws a
            // NullReferenceException. A non-empty mnemonic adds the depth line to the short log.
            set { rftDepthMnemonic = value.Trim(); }
        }

        string IFileParser.RFTDepthUnits
        {
            get { return this.rftDepthUnits; }
            set { rftDepthUnits = value.Trim(); }
        }

        IList<double> IFileParser.RFTDepthValues
        {
            // Returns the field's own list, so values a caller adds here are exactly what the
            // short log reads.
            get { return this.rftDepthValues; }
        }

        IList<ILogicalFile> IFileParser.LogicalFiles
        {
            get
            {
                // Copies the storage unit's files into a new list of ILogicalFile and returns a
                // read-only wrapper, so callers cannot change the list.
                List<ILogicalFile> result = new List<ILogicalFile>();
                // Reads the public LogicalFiles, which is null until a parse has produced a
                // storage unit; the list is then empty.
                foreach (LogicalFile file in this.LogicalFiles ?? new List<LogicalFile>())
                {
                    result.Add(file);
                }
                return result.AsReadOnly();
            }
        }

        IDictionary<string, Exception> IFileParser.Errors
        {
            // The same dictionary instance as the public Errors property, which setupParser clears
            // at the start of the next parse.
            get { return this.errors; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// validateFile runs inside the constructor, so a network copy and its events happen before
        /// the constructor returns and before control is stored.
        /// </summary>
        public DlisFile(string fileName, int bufferSize, Control control, NetworkCopyInitiated copyNotification, NetworkCopyProgress copyProgress, NetworkCopyCompleted copyComplete)
        {
            this.fileName = fileName;
            this.actualFileName = fileName;
            this.onNetworkCopyInitiated = copyNotification;
            this.onNetworkCopyProgress = copyProgress;
            this.onNetworkCopyCompleted = copyComplete;

            validateFile();

            this.control = control;
        }

        public void Dispose()
        {
            // Disposes a parser that is still running and deletes the temporary copy. The disposed
            // flag makes later calls, including the one from the finalizer, do nothing.
            if (!disposed)
            {
                //Ensure the Dispose gets called on the parser.
                if (parser != null)
                {
                    parser.Dispose();
                    parser = null;
                }

                //Get rid of the temp file.
                if (this.isTempFile)
                {
                    File.Delete(this.actualFileName);
                }
                this.disposed = true;
            }
        }

        ~DlisFile()
        {
            // The finalizer calls Dispose, so an instance that was never disposed still deletes
            // its temporary copy when it is finalized.
            this.Dispose();
        }

        private void setupParser()
        {
            // The flags are set before the parser thread exists, so busy is already true when
            // ParseAndReturn or QuickParse starts polling. The previous label and storage unit are
            // cleared so that a new log cannot mix in old results.
            this.parsing = true;
            this.busy = true;
            this.cancelled = false;
            this.storageUnit = null;
            this.internalStorageUnitLabel = null;

            //Make sure the internal list does not contain any 'old' files.
            lock (internalFileList)
            {
                this.internalFileList.Clear();
                // Errors are cleared under the same lock as the file list. Both are reset together
                // for each new parse.
                this.errors.Clear();
            }

            // A new parser is built for each parse, and its handlers are wired before its thread
            // starts, so no event from the parser is missed.
            parser = new DLISParser(this, control);
            parser.OnComplete = new ParsingCompleteEventHandler(doComplete);
            parser.OnStorageUnitLabelFound = new StorageUnitLabelFoundEventHandler(doStorageUnitLabelFound);
            parser.OnLogicalFileFound = new LogicalFileFoundEventHandler(doLogicalFileFound);
        }

        private void initiateParsing()
        {
            // startTime marks the start of the parse phase. doComplete resets it when indexing
            // begins.
            startTime = DateTime.Now;
            Thread thread = new Thread(parser.Parse);
            thread.Priority = ThreadPriority.AboveNormal;
            thread.Start();

            // Returns only after the parser thread has started. A parse that fails at once, such
            // as one of a file without a label, may already have ended here.
            while ((thread.ThreadState & ThreadState.Unstarted) != 0) { Thread.Sleep(1); }
        }

        /// <summary>
        /// Tells the parser to find <b>ALL</b> the logical files and indexes them.
        /// </summary>
        public void Parse()
        {
            // Returns without waiting. Completion is reported through OnComplete, or through the
            // interface callback.
            this.quickParse = false;
            setupParser();
            // Progress is wired only if a handler is set before Parse is called. QuickParse never
            // wires it.
            if (onProgress != null)
            {
                parser.OnProgress = new ProgressEventHandler(doProgress);
            }
            initiateParsing();
        }

        /// <summary>
        /// Tells the parser to exit as soon as it find the very first logical file - It doesn't wait for the indexing.
        /// </summary>
        public void QuickParse()
        {
            // Blocks until the first logical file is found. If none is found, it waits until
            // doComplete sees a failed or cancelled parse, or until indexing ends.
            this.quickParse = true;

            setupParser();
            initiateParsing();

            // Polls busy every millisecond. doLogicalFileFound clears it on the first file in
            // quick mode.
            while (busy)
            {
                //Block and wait for the first file.
                System.Threading.Thread.Sleep(1);
            }
        }


        /// <summary>
        /// Cancels any running parsing operation.
        /// </summary>
        public void Cancel()
        {
            // Cancel does not clear busy. doComplete clears it when the stopped parser reports
            // completion, and it skips indexing because cancelled is set.
            if (parser != null)
            {
                parser.RequestStop();
            }
            this.parsing = false;
            this.cancelled = true;
            this.storageUnit = null;
        }

        /// <summary>
        /// Use this method to get a detailed report of all the logical files in the Storage Unit.
        /// </summary>
        /// <param name="theFile">The file to which the report will be saved</param>
        /// <param name="theTemplate">The html template that will be used to format the log if the html parameter is set to true.</param>
        /// <param name="html">Specifies if the log should be html formatted</param>
        /// <returns>A text representation of the parsing result</returns>
        public string GenerateLog(string theFile, string theTemplate, bool html)
        {
            // An HTML log needs an existing template file, otherwise this throws. A text log
            // passes the input path as the log name shown in its header.
            string result = "";

            if (html)
            {
                if (File.Exists(theTemplate))
                {
                    this.htmlTemplate = theTemplate;
                    result = generateHtmlLog();
                }
                else
                {
                    throw new Exception("Template file does not exist");
                }
            }
            else
            {
                result = generateTextLog(this.fileName, false);
            }

            // The log is written to theFile only when it is non-empty and a path was given. In
            // every case the text is returned.
            if (result != "" && theFile != null && theFile != "")
            {
                File.WriteAllText(theFile, result);
            }

            return result;
        }

        public IList<object> GetIndexValues(Channel channel, ref RepresentationCode repCode)
        {
            // Returns null while parsing, before any parse, or when the storage unit has no index.
            // doComplete attaches the index before the indexing thread starts.
            if (!parsing && storageUnit != null && storageUnit.Index != null)
            {
                return storageUnit.Index.GetIndexValues(channel, ref repCode);
            }
            return null;
        }

        public void ReadChannel(Channel channel, BeginReadDelegate begin, RowReadDelegate rowRead, EndReadDelegate end, IReadProgressData progressData)
        {
            // When these conditions fail, nothing is read and none of the delegates are invoked.
            if (!parsing && storageUnit != null && storageUnit.Index != null)
            {
                storageUnit.Index.ReadChannelRows(channel, begin, rowRead, end, progressData);
            }
        }

        public void ReadChannels(List<Channel> channels, BeginReadDelegate begin, RowReadDelegate rowRead, EndReadDelegate end, DoProgressEvent onProgress, List<IReadProgressData> progressData)
        {
            if (!parsing && storageUnit != null && storageUnit.Index != null)
            {
                // The same gate as ReadChannel. All the channels are handed to the index in a
                // single call.
                storageUnit.Index.ReadChannelRows(channels, begin, rowRead, end, onProgress, progressData);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Invoked on the indexing thread only after indexing ends. Failed or cancelled parses
        /// never reach it and report only through the interface completion callback.
        /// </summary>
        public ParsingCompleteEventHandler OnComplete
        {
            get { return onComplete; }
            set { onComplete = value; }
        }

        /// <summary>
        /// Invoked on the parser thread after the label has been stored internally.
        /// </summary>
        public StorageUnitLabelFoundEventHandler OnStorageUnitLabelFound
        {
            get { return onStorageUnitLabelFound; }
            set { onStorageUnitLabelFound = value; }
        }

        /// <summary>
        /// Invoked on the parser thread after the file is added to internalFileList and before the
        /// interface callback.
        /// </summary>
        public LogicalFileFoundEventHandler OnLogicalFileFound
        {
            get { return onLogicalFileFound; }
            set { onLogicalFileFound = value; }
        }

        /// <summary>
        /// This must be set before Parse, which is the only place it is wired to the parser.
        /// </summary>
        public ProgressEventHandler OnProgress
        {
            get { return onProgress; }
            set { onProgress = value; }
        }

        public bool Parsing
        {
            get { return this.parsing; }
        }

        public bool Cancelled
        {
            get { return this.cancelled; }
        }

        public string FileName
        {
            get { return this.fileName; }
        }

        public string ActualFileName
        {
            get { return this.actualFileName; }
        }

        public int BufferSize
        {
            get { return this.bufferSize; }
        }

        public int Duration
        {
            get { return this.duration; }
        }

        public Dictionary<string, Exception> Errors
        {
            get { return this.errors; }
        }

        public StorageUnit StorageUnit
        {
            // Null until doComplete stores the parser's result, and null again right after Cancel.
            get { return this.storageUnit; }
        }

        public StorageUnitLabel StorageUnitLabel
        {
            get
            {
                if (storageUnit != null)
                {
                    // This label comes from the finished storage unit, so it stays null until the
                    // parse completes, unlike the label the logs read, which is captured earlier.
                    return storageUnit.StorageUnitLabel;
                }
                return null;
            }
        }

        public IList<LogicalFile> LogicalFiles
        {
            get
            {
                if (storageUnit != null)
                {
                    // A read-only wrapper around the storage unit's own list. It is null until a
                    // storage unit exists.
                    return storageUnit.LogicalFiles.AsReadOnly();
                }
                return null;
            }
        }

        public IList<LogicalFile> QuickLogicalFiles
        {
            get
            {
                // Returned only after a quick parse has released busy. The wrapper views
                // internalFileList itself, so the next setupParser clears what it shows.
                if (!busy && quickParse)
                {
                    return this.internalFileList.AsReadOnly();
                }
                return null;
            }
        }

        #endregion
    }
}
