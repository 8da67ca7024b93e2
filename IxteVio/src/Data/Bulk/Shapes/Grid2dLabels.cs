using System;

namespace IxteVio.Data.Bulk.Shapes						
{
	/// <summary>
    /// Stores the labels for a Grid2d.
    /// </summary>
    public class Grid2dLabels
	{
		/// <summary>
		/// The default constructor sets both labels to empty strings, while the two-argument
		/// constructor stores whatever it is given, including null.
		/// </summary>
		private System.String m_axis1Label;
		private System.String m_axis2Label;

		/// <summary>
        /// The label (basically a name) for the first Grid2d axis.
		/// e.g. "Inline".
        /// </summary>
        /// <returns> The value as String
		/// </returns>
		public System.String Axis1Label
		{
			get
			{
				return this.m_axis1Label;
			}
		}

		/// <summary>
        /// The label (basically a name) for the second Grid2d axis.
		/// e.g. "Crossline".
        /// </summary>
        /// <returns> The value as String
		/// </returns>
		public System.String Axis2Label
		{
			get
			{
				return this.m_axis2Label;
			}
		}

        /// <summary>
        /// Constructs a new Grid2dLabels.
        /// </summary>
		public Grid2dLabels()
		{
			this.m_axis1Label = "";
			this.m_axis2Label = "";
		}

		/// <summary>
        /// Constructs a new Grid2dLabels with specified parameters.
		/// </summary>
		/// <param name="axis1Label">The label for the first axis.
		/// </param>
		/// <param name="axis2Label">The label for the second axis.
		/// </param>
		public Grid2dLabels(System.String axis1Label, System.String axis2Label)
		{
			// Stored as given with no check, so either label may be null.
			this.m_axis1Label = axis1Label;
			this.m_axis2Label = axis2Label;
		}
	}
}
