/*
 * Nodes of a doubly linked list of values, each carrying a bin number. Creating a node links it to
 * both neighbours at once, so InsertAfter and InsertBefore splice it in place, and passing null
 * makes a lone node. RemoveFromList joins its neighbours and detaches the node.
 */
namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
    public class ListItem
    {
	public ListItem Left { get; private set; }
	public ListItem Right { get; private set; }

	public ulong binNo = 0;
	public double value;

	// Constructor does the linking.
	private ListItem(double value, ListItem left, ListItem right)
	{
	    this.value = value;
	    this.Left = left;
	    this.Right = right;
	    if (left != null)
		left.Right = this;
	    if (right != null)
		right.Left = this;
	}

	public void RemoveFromList()
	{
	    if (Left != null)
		Left.Right = Right;
	    if (Right != null)
		Right.Left = Left;
	    this.Left = null;
	    this.Right = null;
	}

	public static ListItem InsertAfter(
	    double value, ListItem listItem)
	{
	    ListItem right = listItem == null ? null : listItem.Right;
	    return new ListItem(value, listItem, right);
	}

	public static ListItem InsertBefore(
	    double value, ListItem listItem)
	{
	    ListItem left = listItem == null ? null : listItem.Left;
	    return new ListItem(value, left, listItem);
	}
    }
}
