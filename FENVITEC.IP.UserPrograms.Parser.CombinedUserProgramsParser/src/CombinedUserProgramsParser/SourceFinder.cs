using System;
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.CombinedUserProgramsParser
{
    public class SourceFinder
    {
        /// <summary>
        /// Find a source file counterpart, in Loglan or circuit.
        /// Ex: path = myLogFile.cos, counterpartExtension = .cir. Returns myLogFile.cir.
        /// </summary>
        /// <param name="path">Path of the existing source file</param>
        /// <param name="counterpartExtension">counterpart extension, ex: .cir or .cos</param>       
        public static string FindCounterpart(string path, string counterpartExtension)
        {
            if (path == "")
            { return ""; }

            FileInfo sourceInfo = new FileInfo(path);
            string sourceName = sourceInfo.Name;
            string sourcePath = sourceInfo.DirectoryName;

            string sourceNamePart = "";
            // The name is cut at the first period, so "a.b.cos" with ".cir" gives "a.cir".
            int periodIndex = sourceName.IndexOf('.');
            if (periodIndex != -1)
            { sourceNamePart = sourceName.Substring(0, sourceName.IndexOf('.')); }
            else
            { sourceNamePart = sourceName; }

            string foundName = string.Format(@"{0}\{1}{2}", sourcePath, sourceNamePart, counterpartExtension);
            return foundName;
        }
    }
}
