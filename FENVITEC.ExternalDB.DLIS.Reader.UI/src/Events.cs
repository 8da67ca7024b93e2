/*
 * Declares well, curve-set and progress callback signatures plus a three-page wizard position, all
 * outside any namespace.
 */
using FENVITEC.IP.API;

public enum WellAction
{
	WellOpened,
	WellClosing,
	WellCreated
}

public enum CurveSetAction
{
	CurveSetDeleting,
	CurveSetCreated,
	/// <summary>
	/// Shares the value 1 with CurveSetCreated, so handlers cannot tell the two apart.
	/// </summary>
	CurveSetAdded = CurveSetCreated
}

public delegate void WellEvent(object sender, WellAction action, IWell well);
public delegate void CurveSetEvent(object sender, CurveSetAction action, ICurveSet curveSet);
public delegate void ProgressEvent(object sender, double value);

public enum WizardActivePage
{
    Page1,
    Page2,
    Page3
}
