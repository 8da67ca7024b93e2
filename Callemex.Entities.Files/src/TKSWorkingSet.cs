/*
 * Stores named subset queries in the compound file workingsets.dat under an author directory, in
 * one index stream plus one script stream per subset. The index is UTF-8 text: its first line is
 * NextID=n and each following line is id=name. A subset's script sits in the stream stream{id} and
 * ends with two ';'-separated fields, the last being the visibility mask. Reading parses the
 * index, then loads each script through a callback that opens the stream, and takes the subset
 * type and the visibility mask from the script's tail. Writing checks the name, reuses the id of a
 * matching name or takes NextID, then writes the script, with all stream access serialized on one
 * lock per instance.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Callemex.Entities.Files.Properties;
using Callemex.IO;

namespace Callemex.Entities.Files
{
    class TKSWorkingSet
    {
        private const string _workingSetIndexStream = "WORKING_SET_INDEX_STREAM";
        private const string _workingSetFileNameOnly = "workingsets.dat";
        private string _workingSetFileFullName;

        /// <summary>
        /// Monitor locks are reentrant, so methods that already hold this lock can call others that
        /// take it again on the same thread.
        /// </summary>
        internal object _lock = new object();
        /// <summary>
        /// Opens the named stream inside the working set file through the given CompoundFileAccess;
        /// GetScriptFromQueryId disposes the stream it returns.
        /// </summary>
        internal delegate Stream QueryStreamDelegate(string workingSetFileName, string queryStream, CompoundFileAccess compoundFile);

        public TKSWorkingSet(string authorDirectory)
        {
            _workingSetFileFullName = Path.Combine( authorDirectory,_workingSetFileNameOnly);
        }

        public static string WorkingSetIndexStreamName { get { return _workingSetIndexStream; } }

        public string WorkingSetFileFullName
        {
            get { return _workingSetFileFullName; }
        }

        /// <summary>
        /// Reads the whole index stream as UTF-8, drops the NextID line and builds one SubsetQuery
        /// per id=name line, loading each script through the callback.
        /// </summary>
        internal Collection<SubsetQuery> GetSubsetsFromStorageStream(Stream subsetStream, QueryStreamDelegate callback)
        {
            var subsets = new Collection<SubsetQuery>();
            var streamReader = new BinaryReader(subsetStream );
            var buffer = streamReader.ReadBytes((int)(streamReader.BaseStream.Length));
            // Trimming newlines and spaces at both ends keeps a trailing newline from producing an
            // extra empty line.
            var unparsedSubsets = new UTF8Encoding().GetString(buffer).Trim(new char[] { '\n', ' ' });
            //This removes the NextID=xxx from the file.
            var headerList = unparsedSubsets.Substring( unparsedSubsets.IndexOf("\n", StringComparison.Ordinal) + 1).Split( new char[] { '\n' });
            for (var i = 0; i < headerList.Length; i++)
            {
                // A line without an id or a name gives null and is skipped; every valid line opens
                // its own script stream through the callback.
                var subsetQuery = ConstructSubsetFromSubsetString( callback, headerList[i] );
                if( subsetQuery  != null )
                    subsets.Add(subsetQuery);
            }
            return subsets;
        }

        /// <summary>
        /// The id text must be an integer, otherwise Convert.ToInt32 throws FormatException.
        /// </summary>
        private SubsetQuery ConstructSubsetFromSubsetString(QueryStreamDelegate callback, string subsetString)
        {
            var result = ExtractIdAndName( subsetString);
            if (result.Item1 == null || result.Item2 == null)
                return null;
            var subsetQueryId = result.Item1;
            var subsetQueryName = result.Item2;
            var id = Convert.ToInt32(subsetQueryId, CultureInfo.InvariantCulture);

            var subsetQueryScript = GetScriptFromQueryId(id, callback);

            return new SubsetQuery()
            {
                Name = subsetQueryName,
                Id = id,
                QueryType = GetSubsetType(subsetQueryScript),
                VisibilityMask = GetVisibilityMask(subsetQueryScript)
            };

        }

        /// <summary>
        /// Splits on every '=' and takes the first token as the id. The other tokens go through
        /// Except, a set difference against the first token, and are joined with '='. For example
        /// "12=North wells" gives ("12", "North wells"). A line with no '=', or with a blank name,
        /// gives a null name.
        /// </summary>
        internal static Tuple <string, string> ExtractIdAndName(string subsetIdAndName)
        {
            string subsetName = null;
            string subsetQuery= null;

            if (!string.IsNullOrWhiteSpace(subsetIdAndName))
            {
                var firstEqualSignTokens = subsetIdAndName.Split(new char[]{'='});
                var firstToken = firstEqualSignTokens.First ();
                if (!string.IsNullOrWhiteSpace(firstToken))
                {
                    subsetQuery = firstToken;
                }
                if (firstEqualSignTokens.Length > 1)
                {
                    subsetName = firstEqualSignTokens.Except(new string [] {firstToken}).Aggregate((a,b)=> a + "=" + b );
                }
            }
            subsetName = (!string.IsNullOrWhiteSpace(subsetName)) ? subsetName : null;
            return new Tuple<string,string>( subsetQuery, subsetName  );
        }

        /// <summary>
        /// Opens stream{id} under the lock, reads it whole as UTF-8 and disposes it before the
        /// CompoundFileAccess is released.
        /// </summary>
        internal string GetScriptFromQueryId(int queryId, QueryStreamDelegate callback)
        {
            var streamName = GetStreamNameBySubsetID(queryId);
            using (var compoundFileAccess = new CompoundFileAccess())
            {
                lock (_lock)
                {
                    using (var queryStream = callback(WorkingSetFileFullName, streamName, compoundFileAccess))
                    {
                        return GetUnparsedWorkingsetScript(queryStream);
                    }
                }
            }
        }

        /// <summary>
        /// Defaults to Dynamic. Example: in "[T_Well 4 7 ];1;107" the character after the
        /// second-to-last ';' is '1', not '0', and the script starts with "[T_Well", so the result
        /// is Static. The same script with ";0;" stays Dynamic.
        /// </summary>
        internal static SubsetQueryType GetSubsetType(string wellQueryScript)
        {
            var subsetQueryType = SubsetQueryType.Dynamic;
            var lastSemicolonIndex = wellQueryScript.LastIndexOf(';');
            //No semicolon index. Faulty script.
            if (lastSemicolonIndex == -1)
                return subsetQueryType;

            var visibilityMaskandLastQueryByte = wellQueryScript.Substring(0, lastSemicolonIndex);
            var secondToLastSemicolonIndex = visibilityMaskandLastQueryByte.LastIndexOf(';');

            if (secondToLastSemicolonIndex == -1 || (visibilityMaskandLastQueryByte[secondToLastSemicolonIndex + 1]) == '0')
            {
                return subsetQueryType;
            }
            var isStaticWellOrHorizonQuery = wellQueryScript.StartsWith("[T_Well", StringComparison.OrdinalIgnoreCase) ||
                                             wellQueryScript.StartsWith("T_Well", StringComparison.OrdinalIgnoreCase);

            var isStaticSurveyQuery = wellQueryScript.StartsWith("[T_Survey", StringComparison.OrdinalIgnoreCase) ||
                                      wellQueryScript.StartsWith("T_Survey", StringComparison.OrdinalIgnoreCase);

            // Scripts that start with "Error" are also treated as Static.
            if(isStaticWellOrHorizonQuery || isStaticSurveyQuery         || wellQueryScript.StartsWith("Error", StringComparison.OrdinalIgnoreCase))
                return SubsetQueryType.Static;

            return subsetQueryType;
        }

        /// <summary>
        /// Returns the integer after the last ';', or 107 when the script has no ';'.
        /// </summary>
        internal static int GetVisibilityMask(string wellQueryScript)
        {
            var visibilityMask = 107; //The first version of the subset file didnt have the visibilityMask.
            var lastSemicolonIndex = wellQueryScript.LastIndexOf(';');
            if( lastSemicolonIndex == -1 )
                return visibilityMask;
            var lastByteQueryEqualsVisibilityMask = wellQueryScript.Substring(lastSemicolonIndex + 1);
            // Stray backslash, NUL and CR characters after the mask are split off. For example
            // "...;1;107\r\n" gives "107", and Convert.ToInt32 accepts surrounding white space.
            var splittedByUnixAndWindowsEndOfLines = lastByteQueryEqualsVisibilityMask.Split(new char[] { '\\', '\0', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            return Convert.ToInt32(splittedByUnixAndWindowsEndOfLines[0], CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// For example, id 3 gives "stream3".
        /// </summary>
        public static string GetStreamNameBySubsetID(int subsetID)
        {
            return string.Format( CultureInfo.CurrentCulture, "stream{0}", subsetID );
        }
        /// <summary>
        /// The matching SQL statement stream name, for example "sqlstatement3".
        /// </summary>
        public static string GetSqlStatementStreamBySubsetID(int subsetID)
        {
            return string.Format(CultureInfo.CurrentCulture, "sqlstatement{0}", subsetID);
        }

        /// <summary>
        /// Reads up to Length bytes from the stream's current position and decodes them as UTF-8;
        /// an empty stream gives string.Empty.
        /// </summary>
        internal static string GetUnparsedWorkingsetScript(Stream streamReader)
        {
            var reader = new BinaryReader(streamReader);
            if (reader.BaseStream.Length > 0)
            {
                var lengthOfStream = (int)(reader.BaseStream.Length);
                var buffer = reader.ReadBytes(lengthOfStream);
                var workingsetScript = new UTF8Encoding().GetString(buffer);
                return workingsetScript;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the text between the first '[' and the first ']'. For example "[T_Well 4 7
        /// ];1;107" gives "T_Well 4 7 ".
        /// </summary>
        public static string GetWorkingsetScript(Stream streamReader)
        {
            var workingsetScript = GetUnparsedWorkingsetScript(streamReader);

            workingsetScript = workingsetScript.Substring(workingsetScript.IndexOf("[", StringComparison.Ordinal) + 1,
                         workingsetScript.IndexOf("]", StringComparison.Ordinal) - workingsetScript.IndexOf("[", StringComparison.Ordinal) - 1);
            return workingsetScript;
        }

        /// <summary>
        /// Decodes the whole stream as UTF-8; an empty stream gives an empty string.
        /// </summary>
        public static string GetSimpleSqlstatement(Stream streamReader)
        {
            var reader = new BinaryReader(streamReader);
            var lengthOfStream = (int)(reader.BaseStream.Length);
            var buffer = reader.ReadBytes(lengthOfStream);
            return new UTF8Encoding().GetString(buffer);
        }

        /// <summary>
        /// The query must start with queryHeader (ordinal comparison), or FileFormatException is
        /// thrown.
        /// </summary>
        internal static Collection<int> GetIDListFromSubsetScript(string query, string queryHeader)
        {
            if (!query.StartsWith(queryHeader, StringComparison.Ordinal))
            {
                throw new FileFormatException(Resources.IncorrectWellSubsetFileFormat);
            }

            var wellIDList = new Collection<int>();
            int wellID;
            // Count() on a string counts its characters, so this drops the header and trims the
            // rest.
            query = query.Substring((queryHeader).Count()).Trim();
            var idList = query.Split(new char[] { ' ' });
            for (var i = 0; i < idList.Count(); i++)
            {
                // Keeps only positive integers. With header "[T_Well", the query "[T_Well 4 -1 x
                // 7" gives [4, 7], dropping the -1 placeholder and any non-numeric token.
                if ((int.TryParse(idList[i], out wellID)) && (wellID > 0))
                {
                    wellIDList.Add(int.Parse(idList[i], CultureInfo.InvariantCulture));
                }
            }
            return wellIDList;
        }

        /// <summary>
        /// Builds a static well script. For example, ids [4, 7, 4] with mask 107 give "[T_Well 4 7
        /// ];1;107", because Distinct keeps the first occurrence. A null or empty list gives
        /// "[T_Well -1 ];1;107".
        /// </summary>
        internal static string ComposeStaticWellScript(Collection<int> wellIds, int subsetVisibilityMask)
        {
            var subsetIDs = new StringBuilder();
            subsetIDs.Append("[T_Well ");
            if ((null == wellIds) || (0 == wellIds.Count))
            {
                subsetIDs.Append("-1 ");
            }
            else
            {
                foreach (var wellId in wellIds.Distinct())
                {
                    subsetIDs.Append(wellId);
                    subsetIDs.Append(" ");
                }
            }
            // The fixed field "1" after ']' is what GetSubsetType reads, so composed scripts are
            // reported as Static.
            var wellPlotMask = "1";
            subsetIDs.Append( "];" + wellPlotMask + ";" + subsetVisibilityMask.ToString(CultureInfo.InvariantCulture));
            return subsetIDs.ToString();
        }

        /// <summary>
        /// Returns the existing id when the name is already in the index (matched
        /// case-insensitively), or a new id; in both cases the script replaces the contents of
        /// stream{id}.
        /// </summary>
        internal int WriteSubset(string subsetName, string script)
        {
            ValidateSubsetName(subsetName);
            subsetName = subsetName.Trim();
            Int32 wellSubsetId;
            // The index update and the script write happen under one lock, so another call on this
            // instance cannot get between them.
            lock (_lock)
            {
                wellSubsetId = WriteIndexHeader(subsetName);
                var streamName = GetStreamNameBySubsetID(wellSubsetId);
                WriteScript(streamName, script);
            }
            return wellSubsetId;
        }

        /// <summary>
        /// Rejects names that are blank after trimming or that contain \ / * ? | &lt; &gt; = or a
        /// double quote; '=' would clash with the id=name separator of the index.
        /// </summary>
        internal static void ValidateSubsetName(string subsetName)
        {
            if ((subsetName.IsNull()) || string.IsNullOrEmpty(subsetName.Trim()) ||
                !(Regex.IsMatch(subsetName, "^[^\\\\/*?|<>=\"]+$")))
            {
                throw new ArgumentException(Resources.IllegalCharacterForSubsetName);
            }
        }

        /// <summary>
        /// Truncating the stream to the new length before writing leaves none of an older, longer
        /// script behind.
        /// </summary>
        private void WriteScript(string streamName, string script)
        {
            using (CompoundFileAccess compoundAccess = new CompoundFileAccess())
            {
                lock (_lock)
                {
                    using (var writer = new BinaryWriter(compoundAccess.GetCompoundFileStream(WorkingSetFileFullName, streamName, false)))
                    {
                        var scriptBuffer = new UTF8Encoding().GetBytes(script);
                        writer.BaseStream.SetLength(scriptBuffer.Length);
                        writer.Write(scriptBuffer);
                    }
                }
            }
        }

        /// <summary>
        /// Works on the index stream. An empty index becomes "NextID=2\n1=name\n" and returns 1.
        /// Otherwise an existing name returns its id without writing, and a new name takes NextID.
        /// </summary>
        private int WriteIndexHeader(string subsetName)
        {
            using (var compoundFileAccess = new CompoundFileAccess())
            {
                lock (_lock)
                {
                    using (var indexStreamWriter = compoundFileAccess.GetCompoundFileStream(WorkingSetFileFullName, WorkingSetIndexStreamName, false))
                    {

                        var id = 1;
                        var indexHeader = GetUnparsedWorkingsetScript(indexStreamWriter);
                        if (!string.IsNullOrEmpty(indexHeader))
                        {
                            id = FindSubsetIdFromName(subsetName, indexHeader);
                            if (id >= 0) //A non-negative ID means subset found. In this case no further write operation is needed.
                                return id;
                            // SetNextID overwrites the -1 from the failed search with the
                            // allocated id and appends the new line.
                            SetNextID(subsetName, ref id, ref indexHeader);
                        }
                        else
                        {
                            indexHeader = "NextID=2\n1=" + subsetName + "\n";
                        }
                        // The static overload rewrites the stream from the start, because reading
                        // the header left the position at the end.
                        WriteScript(indexStreamWriter, indexHeader);
                        return id;
                    }
                }
            }
        }

        /// <summary>
        /// Seeks to the start, truncates to the new byte count, then writes, so the stream holds
        /// exactly the new text.
        /// </summary>
        private static void WriteScript(Stream streamWriter, string indexHeader)
        {
            var headerBuffer = new UTF8Encoding().GetBytes(indexHeader);
            streamWriter.Seek(0, SeekOrigin.Begin);
            streamWriter.SetLength(headerBuffer.Length);
            streamWriter.Write(headerBuffer, 0, headerBuffer.Length);
        }

        /// <summary>
        /// For example, header "NextID=5\n1=A\n" with name "B" gives id 5 and the header
        /// "NextID=6\n1=A\n5=B\n". If the first line has no "NextID=", the whole header is replaced
        /// by "NextID=2\n" and then "1=B\n" is appended.
        /// </summary>
        internal static void SetNextID(string subsetName, ref int subsetId, ref string header)
        {
            subsetId = 1;
            var nextToken = false;

            var headerIndexOfNewline = header.IndexOf("\n", StringComparison.Ordinal);
            if (headerIndexOfNewline > 0)
            {
                var firstLine = header.Substring(0, headerIndexOfNewline);
                if (firstLine.IndexOf("NextID=", StringComparison.Ordinal) >= 0)
                {
                    // Skips the 7 characters of "NextID=" and parses the rest of the first line.
                    subsetId = int.Parse(firstLine.Substring(7, headerIndexOfNewline - 7), CultureInfo.InvariantCulture);
                    var nextID = string.Format(CultureInfo.InvariantCulture, "NextID={0}", subsetId + 1);
                    header = header.Replace(firstLine, nextID);
                    nextToken = true;
                }
            }

            if (!nextToken)
            {
                header = string.Format(CultureInfo.InvariantCulture, "NextID={0}\n", subsetId + 1);
            }
            header = header + string.Format(CultureInfo.InvariantCulture, "{0}={1}\n", subsetId, subsetName);
        }

        /// <summary>
        /// Searches case-insensitively for "=name\n" and parses the text between the preceding '\n'
        /// and the '='. For example, "South" in "NextID=3\n1=North\n2=South\n" gives 2. If the name
        /// is not found, the result is -1.
        /// </summary>
        internal static int FindSubsetIdFromName(string subseName, string script)
        {
            var subsetID = -1;
            var nameStr = string.Format(CultureInfo.InvariantCulture, "={0}\n", subseName);
            var nameIndex = script.IndexOf(nameStr, StringComparison.OrdinalIgnoreCase);
            if (nameIndex < 0)
                return subsetID;
            var subsetIdLineTerminatorIndex = script.LastIndexOf("\n", nameIndex, StringComparison.OrdinalIgnoreCase);
            subsetID = int.Parse(script.Substring(subsetIdLineTerminatorIndex + 1, nameIndex - (subsetIdLineTerminatorIndex + 1)), CultureInfo.InvariantCulture);
            return subsetID;
        }

        /// <summary>
        /// Renames one index line in place; an empty index leaves the file unchanged.
        /// </summary>
        internal void UpdateSubsetName(int subsetId, string subsetName)
        {
            ValidateSubsetName(subsetName);
            subsetName = subsetName.Trim();
            using (var compundFileAccess = new CompoundFileAccess())
            {
                lock (_lock)
                {
                    using (var indexStreamWriter = compundFileAccess.GetCompoundFileStream(WorkingSetFileFullName, WorkingSetIndexStreamName, false))
                    {
                        // Trimming removes the final '\n', and UpdateSubsetnameById adds a '\n'
                        // after every line again.
                        var currentHeader = GetUnparsedWorkingsetScript(indexStreamWriter).Trim(new char[] { '\n', ' ' });
                        if (string.IsNullOrEmpty(currentHeader))
                            return;

                        var newHeader = UpdateSubsetnameById(subsetId, subsetName, currentHeader);

                        WriteScript(indexStreamWriter, newHeader);
                    }
                }
            }
        }

        /// <summary>
        /// For example, id 2 with the name "East" turns "NextID=3\n1=North\n2=South" into
        /// "NextID=3\n1=North\n2=East\n". The match must be at the start of the line, so "12=" is
        /// not taken for id 2, and empty lines are dropped.
        /// </summary>
        internal static string UpdateSubsetnameById(int subsetId, string subsetName, string currentHeader)
        {
            var returnValue = "";

            //Split header by lines
            var headerlines = currentHeader.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            for (var i = 0; i < headerlines.Count(); i++)
            {
                if (headerlines[i].IndexOf(subsetId.ToString(CultureInfo.InvariantCulture) + "=", StringComparison.Ordinal) == 0)
                {
                    headerlines[i] = string.Format(CultureInfo.InvariantCulture, "{0}={1}", subsetId, subsetName);
                }
                returnValue = returnValue + headerlines[i] + "\n";
            }
            return returnValue;
        }

        /// <summary>
        /// Replaces everything after the last ';' of stream{id}, so "[T_Well 4 ];1;107" with mask
        /// 43 becomes "[T_Well 4 ];1;43"; a script with no ';' is left unchanged.
        /// </summary>
        internal void UpdateSubsetVisibilityMask(int subsetId, int visibilityMask)
        {
            var subsetKey = GetStreamNameBySubsetID(subsetId);
            using (var compoundFileAccess = new CompoundFileAccess())
            {
                lock (_lock)
                {
                    using (var streamWriter = compoundFileAccess.GetCompoundFileStream(WorkingSetFileFullName, subsetKey, false))
                    {
                        var subsetQueryScript = GetUnparsedWorkingsetScript(streamWriter);
                        var lastSemicolon = subsetQueryScript.LastIndexOf(';');
                        if ( lastSemicolon == -1)
                            return;
                        var subsetQueryScriptWithUpdateVisibilityMask =
                             subsetQueryScript.Substring(0, lastSemicolon + 1) + visibilityMask.ToString(CultureInfo.InvariantCulture);

                        WriteScript(streamWriter, subsetQueryScriptWithUpdateVisibilityMask);
                    }
                }
            }
        }
    }
}
