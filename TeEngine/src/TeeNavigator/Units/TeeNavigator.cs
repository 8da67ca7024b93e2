/*
 * Keeps a fixed table of nine button names beside an empty initializer.
 */
namespace TeeNavigator.Units {
	using Borland.Delphi;


	public sealed class TeeNavigator {
	    /// <summary>
	    /// Being internal, only code in the same assembly can read it.
	    /// </summary>
	    internal static readonly string[] BtnTypeName = new string[] {"First", "Prior", "Next", "Last", "Insert", "Delete", "Edit", "Post", "Cancel"};

	    public static void InitializeNavigator() {
	    }
	}
}
