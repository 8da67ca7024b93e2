/*
 * Decides whether software or help updates exist by comparing the installed kernel DLL version and
 * help file date in an install folder against latest values assigned from outside. The public
 * constructor reads the current values from disk, and the internal one takes them directly. The
 * latest values start unset, so both state properties report Unknown until a caller assigns them.
 * UserMessage and UpdatesAvailable are derived from those two states, and UserMessage also uses
 * the Items count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using FENVITEC.IP.Resources;

namespace FENVITEC.IP.GetIPUpdate
{
    /// <summary>
    /// Unknown means no latest value has been assigned to compare against.
    /// </summary>
    enum VersionState
    {
        Unknown = 0,
        UpToDate = 1,
        OutOfDate = 2
    }

    class UpdateState
    {
        const string KernellDllName = "FENVITEC.IP.Kernel.dll";
        const string HelpFileName = @"Interact.chm";

        string ipPath = "";

        public string IPPath
        {
            get { return ipPath; }
        }



        System.Version currentSoftwareVersion;
        System.Version latestSoftwareVersion;

        /// <summary>
        /// Help dates are UTC Windows file times, and zero means unset: either no help file was
        /// found or no latest date was supplied.
        /// </summary>
        long currentHelpDate;
        long latestHelpDate;

        string updateHistoryURL;

        List<IPUpdatePatchObject> items = new List<IPUpdatePatchObject>();

        public List<IPUpdatePatchObject> Items
        {
          get { return items; }
          set { items = value; }
        }


        public string SoftwareID
        {
            get { return "IP" + CurrentSoftwareVersion.Major.ToString() + CurrentSoftwareVersion.Minor.ToString(); }
        }

        public string HelpID
        {
            get { return "HELP" + CurrentSoftwareVersion.Major.ToString() + CurrentSoftwareVersion.Minor.ToString(); }
        }

        public System.Version CurrentSoftwareVersion
        {
            get { return currentSoftwareVersion; }
        }

        public System.Version LatestSoftwareVersion
        {
            get { return latestSoftwareVersion; }
            set { latestSoftwareVersion = value; }
        }


        public long CurrentHelpDate
        {
            get { return currentHelpDate; }
        }

        public long LatestHelpDate
        {
            get { return latestHelpDate; }
            set { latestHelpDate = value; }
        }

        public string UpdateHistoryURL
        {
            get { return updateHistoryURL; }
            set { updateHistoryURL = value; }
        }

        public string UserMessage
        {
            get
            {
                // Both states are Unknown only when neither a latest version nor a latest help
                // date has been assigned.
                if (SoftwareVersionState == VersionState.Unknown && HelpVersionState == VersionState.Unknown)
                    return "... No updates found";

                if (SoftwareVersionState == VersionState.OutOfDate || HelpVersionState == VersionState.OutOfDate)
                {
                    // Zero or one item gives the singular text, and two or more give the plural.
                    if (Items.Count > 1)
                        return "... Updates found";
                    else
                        return "... Update found";
                }
                else
                    return "... Version up to date";
            }
        }

        public bool UpdatesAvailable
        {
            get
            {
                return (SoftwareVersionState == VersionState.OutOfDate || HelpVersionState == VersionState.OutOfDate);
            }
        }

        public VersionState SoftwareVersionState
        {
            get
            {
                if (LatestSoftwareVersion == null)
                    return VersionState.Unknown;

                if (LatestSoftwareVersion > currentSoftwareVersion)
                    return VersionState.OutOfDate;
                else
                    return VersionState.UpToDate;
            }
        }

        public VersionState HelpVersionState
        {
            get
            {
                if (LatestHelpDate == 0)
                    return VersionState.Unknown;

                // If the help file was missing, the current date stays 0, so any nonzero latest
                // date reports OutOfDate.
                if (LatestHelpDate > currentHelpDate)
                    return VersionState.OutOfDate;
                else
                    return VersionState.UpToDate;
            }
        }


        public UpdateState(string ipPath)
        {
            this.ipPath = ipPath;

            // GetVersionInfo throws if the DLL is absent, and the Version constructor throws if
            // FileVersion is null or can't be parsed.
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(Path.Combine(ipPath, KernellDllName));
            currentSoftwareVersion = new Version(fvi.FileVersion);

            System.Diagnostics.Trace.TraceInformation(String.Format("Current " + IpResources.ApplicationShortName + " version: {0}", CurrentSoftwareVersion));

            FileInfo help = new FileInfo(Path.Combine(ipPath, UpdateState.HelpFileName));
            // A missing help file leaves currentHelpDate at 0 instead of failing.
            if (help.Exists)
                currentHelpDate = help.LastWriteTimeUtc.ToFileTimeUtc();

            System.Diagnostics.Trace.TraceInformation(String.Format("Current help date: {0}", CurrentHelpDate));
        }

        internal UpdateState(string ipPath, System.Version softwareVersion, DateTime helpDate)
        {
            this.ipPath = ipPath;

            currentSoftwareVersion = softwareVersion;

            // The date is converted to the same UTC file-time units as the disk-based constructor,
            // so HelpVersionState compares like values.
            currentHelpDate = helpDate.ToFileTimeUtc();
        }
    }
}
