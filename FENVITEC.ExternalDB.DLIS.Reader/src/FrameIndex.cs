using System;
using System.Collections.Generic;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
	/// <summary>
	/// Describes the event args sent when the indexing process of a file is
	/// done.
	/// </summary>
	public class IndexingCompleteEventArgs
	{
		private int duration;
		private ChannelIndexer channelIndex;
		private Exception exception;
		private string errorMessage = "";

		/// <summary>
		/// Create a new instance of the IndexingCompleteEventArgs class.
		/// </summary>
		/// <param name="channelIndex">The ChannelIndexer object that has
		/// completed indexing.</param>
		/// <param name="duration">The time it took to index the file.</param>
		/// <param name="exception">Any exception that we may need to report.</param>
		/// <param name="errorMessage">Any error message that we may need to report.</param>
		public IndexingCompleteEventArgs(ChannelIndexer channelIndex, int duration,
			Exception exception, string errorMessage)
		{
			this.channelIndex = channelIndex;
			this.duration = duration;
			this.exception = exception;
			this.errorMessage = errorMessage;
		}

		/// <summary>
		/// Duration of the indexing process in milliseconds.
		/// </summary>
		public int Duration
		{
			get { return this.duration; }
		}

		/// <summary>
		/// The ChannelIndexer object that has completed indexing.
		/// </summary>
		public ChannelIndexer ChannelIndex
		{
			get { return this.channelIndex; }
		}

		/// <summary>
		/// Any exception that we may need to report.
		/// </summary>
		public Exception Exception
		{
			get { return this.exception; }
		}

		/// <summary>
		/// Any error message that we may need to report.
		/// </summary>
		public string ErrorMessage
		{
			get { return this.errorMessage; }
		}
	}

	/// <summary>
	/// Describes a specific Frame found in a specific LogicalFile.
	/// </summary>
	public class FrameIndexItem
	{
		private LogicalFile file;
		private List<IndirectLogicalRecord> records = new List<IndirectLogicalRecord>();
		private Frame frame;
		private RepresentationCode indexRepCode = RepresentationCode.UVARI;

		/// <summary>
		/// Two names match only when name, origin and copy are all equal.
		/// </summary>
		private bool matchingObName(OBNAME first, OBNAME second)
		{
			return first.Name == second.Name && first.Origin == second.Origin &&
				first.Copy == second.Copy;
		}

		private double min(double val1, double val2)
		{
			if (val1 < val2)
				return val1;
			else
				return val2;
		}

		private double max(double val1, double val2)
		{
			if (val1 > val2)
				return val1;
			else
				return val2;
		}

		/// <summary>
		/// Create a new instance of the FrameIndex class.
		/// </summary>
		/// <param name="file">LogicalFile that the Frame came from.</param>
		/// <param name="frame">The Frame this index is about.</param>
		/// <param name="indexRepCode">RepresentationCode used
		///specify how to retrieve the FrameIndex values out of the
		///Frame IndexObject.</param>
		public FrameIndexItem(LogicalFile file, Frame frame,
			RepresentationCode indexRepCode)
		{
			this.file = file;
			this.frame = frame;
			this.indexRepCode = indexRepCode;

			// cache the read of file.IndirectRecords as it is a property, not a list.
			List<IndirectLogicalRecord> locICLRs = file.IndirectRecords;
			int cnt = locICLRs.Count;
			// Add the Indirect Logical Record to the records list if
			// the object name name matches the object name of the frame.
			for (int i = 0; i < cnt; i++)
			{
				IndirectLogicalRecord locICLR = locICLRs[i];
				// Only records with at least one segment and a matching frame object name are
				// kept. The scan stops at the first matching EndofData record, so later FrameData
				// records are ignored.
				if (locICLR.Segments.Count > 0 &&
					matchingObName(frame.ComponentObject.ObjectName, locICLR.ObjectName))
				{
					if (locICLR.Segments[0].Type == IndirectLogicalRecordSegmentType.FrameData)
						records.Add(file.IndirectRecords[i]);
					else if (locICLR.Segments[0].Type == IndirectLogicalRecordSegmentType.EndofData)
						break;
				}
			}
		}

		/// <summary>
		/// Fixup depth issues.
		/// </summary>
		public void FixupDepthsAndSpacing()
		{
			if (frame != null && frame.IndexValues != null)
			{
				if (frame.IndexValues.Count == 0)
					return;

				double indexMin = DLISUtils.ValueAsDouble(frame.IndexRepresentationCode, frame.IndexValues[0]);
				double indexMax = DLISUtils.ValueAsDouble(frame.IndexRepresentationCode,
					frame.IndexValues[frame.IndexValues.Count - 1]);

				// Equal first and last values take the DECREASING branch; IndexMin and IndexMax
				// are swapped so that IndexMin never exceeds IndexMax.
				if (indexMin < indexMax)
				{
					frame.Direction = "INCREASING";
					if (frame.IndexValues.Count > 1)
						frame.Spacing = (indexMax - indexMin) / (frame.IndexValues.Count - 1);
					else
						frame.Spacing = 0;
					frame.IndexMin = indexMin;
					frame.IndexMax = indexMax;
				}
				else
				{
					frame.Direction = "DECREASING";
					if (frame.IndexValues.Count > 1)
						frame.Spacing = (indexMin - indexMax) / (frame.IndexValues.Count - 1);
					else
						frame.Spacing = 0;
					frame.IndexMin = indexMax;
					frame.IndexMax = indexMin;
				}

				// Only the first step is checked against the average spacing. When it differs by
				// more than 0.01, Spacing becomes 0 to mark the spacing as irregular.
				if (frame.Spacing != 0 && frame.IndexValues.Count > 1)
				{
					if (frame.Direction == "DECREASING")
						indexMin -= frame.Spacing;
					else
						indexMin += frame.Spacing;

					double nextVal = DLISUtils.ValueAsDouble(frame.IndexRepresentationCode, frame.IndexValues[1]);
					double diff = Math.Abs(indexMin - nextVal);
					if (diff > 0.01) // 1/100 is probably too much precision
					{
						frame.Spacing = 0; // indicates irregular spacing
						return; // we won't need to read the remaining values
					}
				}
				else
					frame.Spacing = 0;
			}
		}

		/// <summary>
		/// LogicalFile that the Frame came from.
		/// </summary>
		public LogicalFile File
		{
			get { return file; }
		}

		/// <summary>
		/// The Frame this index is about.
		/// </summary>
		public Frame Frame
		{
			get { return this.frame; }
		}

		/// <summary>
		/// Representation code used to get depth information from the index
		/// channel and offsets in Frame.
		/// </summary>
		public RepresentationCode IndexRepCode
		{
			get { return indexRepCode; }
		}

		/// <summary>
		/// Collection of IndirectLogicalRecords that match the file
		/// and Frame given at construction time.
		/// </summary>
		public List<IndirectLogicalRecord> Records
		{
			get { return records; }
		}
	}
}
