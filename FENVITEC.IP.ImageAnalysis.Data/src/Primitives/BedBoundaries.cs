using System;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives {
	/// <summary>
	/// A bundle of GUIDs used to help distinguish top and bottom truncations
	/// and boundaries for Inclined Bed Sets that are truncated by unconformities 
	/// and also to provide uphole and downhole truncation of Conformable Bed Sets.
	/// </summary>
	[Serializable]
	public class BedBoundaries {

		/// <summary>
		/// The GUID of the upper boundary. The bed set will be truncated by the upper boundary.
		/// </summary>
		private Guid uphole = Guid.Empty;
		
		/// <summary>
		/// The GUID of the lower boundary. The bed set will be truncated by the lower boundary.
		/// </summary>
		private Guid downhole = Guid.Empty;

		/// <summary>
		/// Constructor
		/// </summary>
		public BedBoundaries() { }


		#region Properties...

		/// <summary>
		/// The GUID of the upper boundary. The bed set will be truncated by the upper boundary.
		/// </summary>
		public Guid Uphole {
			// Defaults to Guid.Empty. The setter stores any value as given, with no lookup of the
			// boundary it names.
			get { return uphole; }
			set { uphole = value; }
		}


		/// <summary>
		/// The GUID of the lower boundary. The bed set will be truncated by the lower boundary.
		/// </summary>
		public Guid Downhole {
			// Defaults to Guid.Empty. The setter stores any value as given and does not compare it
			// with the uphole GUID.
			get { return downhole; }
			set { downhole = value; }
		}

		#endregion

	}
}
