/*
 * Ranks an action's outcome on three levels, numbered 0, 1 and 2 in declaration order.
 */
namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	public enum ActionValidity
	{
		Valid,
		Warning,
		Invalid
	}
}
