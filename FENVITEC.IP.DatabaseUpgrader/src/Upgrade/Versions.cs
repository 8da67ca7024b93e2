using System;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
	public class Versions
	{
		public Versions()
		{
			// FirstSafeVersion is the same as the minimum, so every supported version below
			// current counts as Safe, and Unsafe cannot be reached.
			this.MinimumSupportedVersion = new Version(3, 6, 0, 0);
			this.CurrentVersion = FromInteger(500000);
			this.FirstSafeVersion = this.MinimumSupportedVersion;
		}

		public Version MinimumSupportedVersion { get; private set; }

		public Version CurrentVersion { get; private set; }

		public Version FirstSafeVersion { get; private set; }

		public static Version FromInteger(int version)
		{
			// This function is version dependent and needs to be updated if we change the build number!
			if (version > 100000)
			{
				// Handle Core version (500000)
				// Can cope with version between 100000 and 2147000000.
				int major = version / 100000; // Divide by 100000 to get major version (5).
				int minor = (version - (major * 100000)) / 10000; // Subtract major version, divide by 10000 to get minor version (0).
				int build = version - ((major * 100000) + (minor * 10000)); // Subtract major and minor version (0).

				// The remainder below 10000 goes into Revision, not Build. Example: 510023 gives
				// 5.1.0.23.
				return new Version(major, minor, 0, build);
			}
			else if (version < 100)
			{
				// Handle 99% of DB versions (3.7, 3.6, 4.0, 4.1 etc).
				// Can cope with version between 0 and 99.
				int major = version / 10; // Divide by 10 to get major version (3).
				int minor = version - (major * 10); // Subtract major version (7).

				return new Version(major, minor, 0, 0);
			}
			else
			{
				// Error reading version from database.
				return new Version(0, 0, 0, 0);
			}
		}

		public bool IsCurrentVersion(int version)
		{
			return IsCurrentVersion(FromInteger(version));
		}

		public bool IsCurrentVersion(Version version)
		{
			return version.WithBuildAndRevision() == this.CurrentVersion.WithBuildAndRevision();
		}

		public VersionState GetVersionState(int version)
		{
			return this.GetVersionState(FromInteger(version));
		}

		/// <summary>
		/// The order of the checks matters: Disallowed is tested first, then Future.
		/// </summary>
		public VersionState GetVersionState(Version version)
		{
			if (version.WithBuildAndRevision() < this.MinimumSupportedVersion.WithBuildAndRevision())
			{
				return VersionState.Disallowed;
			}
			else if (version.WithBuildAndRevision() > this.CurrentVersion.WithBuildAndRevision())
			{
				return VersionState.Future;
			}
			else if ((version.WithBuildAndRevision() >= this.FirstSafeVersion.WithBuildAndRevision()) &&
				(version.WithBuildAndRevision() <= this.CurrentVersion.WithBuildAndRevision()))
			{
				return VersionState.Safe;
			}
			else
			{
				return VersionState.Unsafe;
			}
		}
	}
}
