/*
 * Holds two shared static dynamic hooks, both starting as null, beside an empty initializer.
 */
namespace TeeLisB.Units {
	using Borland.Delphi;


	public sealed class TeeLisB {
	    public static dynamic TeeAddGalleryProc = null;
	    public static dynamic TeeChangeGalleryProc = null;

	    public static void InitializeListBox() {
	    }
	}
}
