/*
 * Holds a static initializer whose body is empty, so calling it does nothing.
 */
namespace TeeChartGrid.Units {
	using Borland.Delphi;


	public sealed class TeeChartGrid {
	    public static void InitializeChartGrid() {
	    }
	}
}
