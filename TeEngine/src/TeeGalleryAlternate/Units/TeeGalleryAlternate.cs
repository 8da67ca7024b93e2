/*
 * Provides a static gallery initializer with an empty body, so calling it changes no state and
 * returns at once.
 */
namespace TeeGalleryAlternate.Units {
	using TeeProcs.Units;
	using Chart.Units;
	using TeeLisB.Units;
	using Series.Units;
	using Borland.Delphi;
	using TeEngine.Units;
	using TeCanvas.Units;
	using TeeGalleryPanel.Units;
	using TeeConst.Units;


	public sealed class TeeGalleryAlternate {
	    public static void InitializeGallery() {
	    }
	}
}
