using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives {
	/// <summary>
	/// A bundle of GUIDs used to help distinguish top and bottom truncations.
	/// </summary>
	[Serializable]
	public class Truncation {

		/// <summary>
		/// The GUID of the truncation boundaries upper boundary which truncates this structure
		/// </summary>
		private List<Guid> uphole;
		
		/// <summary>
		/// The GUID of the truncation boundaries lower boundary which truncates this structure
		/// </summary>
		private List<Guid> downhole;

		/// <summary>
		/// Constructor
		/// </summary>
		public Truncation() {}


		#region Properties...

		/// <summary>
		/// The GUID of the truncation boundaries which truncate this structure from above.
		/// </summary>
		public List<Guid> Uphole {
			get {
				// The list is created on first read, so a deserialised object with a null field
				// still returns an empty list. There is no setter, so callers change the returned
				// list in place.
				if(uphole == null) {
					uphole = new List<Guid>();
				}
				return uphole;
			}
		}


		/// <summary>
		/// The GUID of the truncation boundaries which truncate this structure from below.
		/// </summary>
		public List<Guid> Downhole {
			get {
				// Created lazily in the same way as Uphole. Callers change this shared list
				// directly.
				if(downhole == null) {
					downhole = new List<Guid>();
				}
				return downhole;
			}
		}

		#endregion

	}
}
