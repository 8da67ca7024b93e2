namespace GARRALIN.Kingdom.WellQuery
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using Serialization;

	/// <summary>
	/// Represents a subset of wells
	/// </summary>
	public class WellSubset
	{
		public WellSubset()
		{
			// Default mask for new subsets, and for loaded ones whose stored mask is null.
			VisibilityMask = 107;
		}

		public int Id { get; set; }

		public string Name { get; set; }

		public bool QueryVisibleWellsOnly { get; set; }

		public string Version { get; set; }

		public bool IsDynamic { get; set; }

		[XmlIgnore]
		public bool IsStatic
		{
			get
			{
				// Always the opposite of IsDynamic; it is not serialized.
				return !this.IsDynamic;
			}
		}

		/// <summary>
		/// Contains query results. If not null, retrieves these values
		/// </summary>
		[XmlIgnore]
		public IEnumerable<int> BoreholeIds { get; set; }

		public Models.Queries Queries { get; set; }

		public int OwningAuthorId { get; set; }

		[XmlIgnore]
		public bool IsLegacy
		{
			get
			{
				// Null or blank Version counts as not legacy; "Legacy" in any case counts as
				// legacy.
				return !string.IsNullOrWhiteSpace(this.Version) && this.Version.Equals(Constants.LegacyVersion, StringComparison.OrdinalIgnoreCase);
			}
		}

		public override string ToString()
		{
			return this.Name;
		}

		public DateTime? CreationDate { get; set; }

		public DateTime? LastModifiedDate { get; set; }

		[XmlIgnore]
		public bool IsSavedAtLeastOnce
		{
			// Only mapping from the store sets CreationDate, so a subset built in memory reads
			// false until it is loaded back.
			get { return this.CreationDate != null; }
		}

		/// <summary>
		/// Mask showing which data the subset is supposed to include.
		/// By default, its equal to 107.
		/// </summary>
		public int VisibilityMask { get; set; }

		/// <summary>
		/// Set on load from whether the owner is the project's public author; not serialized.
		/// </summary>
		[XmlIgnore]
		public bool IsPublic { get; set; }
	}
}
