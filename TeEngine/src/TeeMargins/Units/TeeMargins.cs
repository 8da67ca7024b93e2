/*
 * Exposes an empty static initializer, so calling it has no effect.
 */
namespace TeeMargins.Units {
	using Borland.Delphi;


	public sealed class TeeMargins {
	    public static void InitializeMargins() {
	    }
	}
}
