/*
 * Minor-version arithmetic that keeps the minor number between 0 and 9, plus helpers that pad
 * two-part versions to four parts so they compare correctly with four-part ones.
 */
using System;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
	public static class VersionExtensions
	{
		public static Version IncrementMinorVersion(this Version version)
		{
			int major = version.Major;
			int minor = version.Minor + 1;
			// 3.9 becomes 4.0.
			if (minor > 9)
			{
				major++;
				minor = 0;
			}

			if (version.HasBuildAndRevision())
			{
				return new Version(major, minor, version.Build, version.Revision);
			}
			else
			{
				return new Version(major, minor);
			}
		}

		public static Version DecrementMinorVersion(this Version version)
		{
			int major = version.Major;
			int minor = version.Minor - 1;
			// 4.0 becomes 3.9, and 0.0 stays 0.0.
			if (minor < 0)
			{
				major--;
				if (major < 0)
				{
					// Do not allow patch to be less than zero.
					major = 0;
					minor = 0;
				}
				else
				{
					minor = 9;
				}
			}

			if (version.HasBuildAndRevision())
			{
				return new Version(major, minor, version.Build, version.Revision);
			}
			else
			{
				return new Version(major, minor);
			}
		}

		public static bool HasBuildAndRevision(this Version version)
		{
			// Version reports -1 for a build or revision that is not set.
			return version.Build != -1 && version.Revision != -1;
		}

		public static Version WithBuildAndRevision(this Version version)
		{
			if (version.HasBuildAndRevision())
			{
				return version;
			}
			else
			{
				return new Version(version.Major, version.Minor, 0, 0);
			}
		}
	}
}
