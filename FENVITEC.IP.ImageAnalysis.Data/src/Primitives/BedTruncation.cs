using System;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives {
	/// <summary>
	/// A bundle of GUIDs used to help distinguish top and bottom truncations
	/// for Inclined Bed Sets that are truncated by unconformities and also to
	/// provide uphole and downhole truncation of Conformable Bed Sets.
	/// </summary>
	[Serializable]
	public class BedTruncation {

		/// <summary>
		/// The GUID of the upper boundary. The bed set will be truncated by this boundary.
		/// </summary>
		private Guid uphole = Guid.Empty;
		
		/// <summary>
		/// The GUID of the lower boundary. The bed set will be truncated by this boundary.
		/// </summary>
		private Guid downhole = Guid.Empty;

		/// <summary>
		/// Constructor
		/// </summary>
		public BedTruncation() {}


		#region Properties...

		/// <summary>
		/// The GUID of the upper boundary. The bed set will be truncated by this boundary.
		/// </summary>
		public Guid Uphole {
			// Defaults to Guid.Empty. The setter accepts any value without checking it.
			get { return uphole; }
			set { uphole = value; }
		}


		/// <summary>
		/// The GUID of the lower boundary. The bed set will be truncated by this boundary.
		/// </summary>
		public Guid Downhole {
			// Defaults to Guid.Empty. The setter accepts any value, and no check ties it to the
			// uphole GUID.
			get { return downhole; }
			set { downhole = value; }
		}

		#endregion

	}
}
