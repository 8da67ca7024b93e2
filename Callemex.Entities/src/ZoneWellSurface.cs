using Callemex;

namespace Callemex.Entities {
	/// <summary>
	/// Represents a zone surface that is defined by a well property.
	/// </summary>
	public class ZoneWellSurface : ZoneSurfaceDefinedBySurfaceObject {
		/// <summary>
		/// Create a new ZoneWellSurface.
		/// </summary>
		/// <param name="wellPropertyId">The id of the well property that will be used to set the kind of the new surface.</param>
		/// <param name="verticalOffset">The offset that will be used with the surface.</param>
		public ZoneWellSurface(int wellPropertyId, double verticalOffset) {
			this.VerticalOffset = verticalOffset;
			this.WellPropertyId = wellPropertyId;
			this.DefiningObjectGuid = "{70A0003A-1D5F-11D1-8BD2-006008A4FABF}";
		}

		/// <summary>
		/// The id of the well property that will be used to set the kind of the associated surface.
		/// </summary>
		public int WellPropertyId {
			// WellPropertyId has no storage of its own. It reads and writes DefiningObjectId, so
			// setting either one changes both.
			get { return this.DefiningObjectId; }
			set { this.DefiningObjectId = value; }
		}

		/// <summary>
		/// The type of the surface as an enumeration value.
		/// </summary>
		public override Callemex.SurfaceType SurfaceType {
			// This is always Well for this type, whatever well property id was given.
			get { return Callemex.SurfaceType.Well; }
		}
	}
}
