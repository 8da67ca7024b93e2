/*
 * Filters NaN out of double adds and removes before passing them to the subclass; the int
 * overloads pass straight through.
 */
namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping {
    public abstract class DynamicMapBase : MapBase {

	protected abstract void internalAdd (double r);
	protected abstract void internalRemove (double r);

	public override void Add (double r) {
	    if (!double.IsNaN(r)) { internalAdd (r); }
	}
	public override void Remove (double r) {
	    if( !double.IsNaN (r)) internalRemove (r);
	}
	public override void Add (int n) { internalAdd ((double) n); }
	public override void Remove (int n) { internalRemove ( (double) n); }

	/// <summary>
	/// Straight line through (x0, y0) and (x1, y1): (0, 0) to (10, 1) gives 0.3 at 3.
	/// </summary>
	protected double btwn (double x0, double y0, double x1, double y1, double x) {
	    return (y0 + (y1 - y0) * (x - x0) / (x1 - x0));
	}

    }
}
