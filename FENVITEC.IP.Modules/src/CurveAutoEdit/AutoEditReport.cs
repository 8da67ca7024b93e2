/*
 * Collects a plain-text report for one auto-edit run in memory and saves it to a file when asked.
 * The constructor fixes the creation time, builds the target file name from the base path, the
 * zone label and that time, and writes a header block with well attributes and the depth interval.
 * Callers then add lines with AppendLine and finally call WriteToFile, which writes a timestamp
 * line followed by everything buffered. The zone label falls back to the zone number when no
 * matching zone is found.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;
using FENVITEC.IP.UserProgDotNetInterface;

namespace FENVITEC.IP.Modules.CurveAutoEdit
{
    public class AutoEditReport : IAutoEditReport
    {
        public string Filename { get; private set; }
        public DateTime Created { get; private set; }
        private readonly StringBuilder sb = new StringBuilder();

        public AutoEditReport(string basePath, IWell well, int zoneNumber, double topDepth, double bottomDepth)
        {
            Created = DateTime.Now;
            var zoneName = GetZoneName(well, zoneNumber);
            // The name has minute precision and WriteToFile opens it with append set to false, so
            // a second report for the same zone in the same minute replaces the first. For zone
            // "Upper" created at 14:05 the name ends in "zone Upper at yyyy-MM-dd 1405.txt", with
            // the date filled in.
            Filename = basePath + @"\CAE report - zone " + zoneName + " at " + Created.ToString("yyyy-MM-dd HHmm") + ".txt";
            AppendLine("----------------------------------------------------------------------------------");
            AppendLine("Curve Auto Edit report for " + well.WellAttribute["WellName"]);
            AppendLine("UWI     : " + well.WellAttribute["UWI"]);
            AppendLine("API     : " + well.WellAttribute["API"]);
            AppendLine("Company : " + well.WellAttribute["Company"]);
            AppendLine("Zone    : " + zoneName);
            // Units come from the default curve set's depth curve and follow the number with no
            // space, e.g. 1234.5 in feet prints as "1234.50ft" if the units text is "ft".
            AppendLine("Top     : " + topDepth.ToString("0.00") + well.DefaultCurveSet.DepthCurve.Units);
            AppendLine("Bottom  : " + bottomDepth.ToString("0.00") + well.DefaultCurveSet.DepthCurve.Units);
            AppendLine("----------------------------------------------------------------------------------");
            AppendLine("");
        }

        public void AppendLine(string line)
        {
            sb.AppendLine(line);
        }

        public bool WriteToFile(out string error)
        {
            try
            {
                // Errors from opening or writing the file are caught below and returned as the
                // message with false, so callers never see an exception from here.
                using (TextWriter st = new StreamWriter(Filename, false))
                {
                    error = string.Empty;
                    st.WriteLine("Report created " + Created.ToLongDateString() + " " + Created.ToLongTimeString());
                    // Writing the object itself writes its ToString(), which is the buffered
                    // report text.
                    st.Write(this);
                    return true;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public override string ToString()
        {
            return sb.ToString();
        }

        /// <summary>
        /// Looks for the zone set named "CurveAutoEdit" of the Results kind and returns the display
        /// name of the zone whose ZoneIndex equals zoneNumber. A missing manager, zone set or zone
        /// all fall through to the number as text, e.g. 3 gives "3".
        /// </summary>
        private string GetZoneName(IWell well, int zoneNumber)
        {
            if (well.ZoneSetManager != null)
            {
                var zs = well.ZoneSetManager.FindZoneSet("CurveAutoEdit", ZoneSet.Results);
                if (zs != null)
                {
                    var zone = zs.Zones.FirstOrDefault(z => z.ZoneIndex == zoneNumber);
                    if (zone != null)
                        return zone.DisplayName;
                }
            }

            return zoneNumber.ToString();
        }
    }
}
