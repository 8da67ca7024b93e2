namespace Callemex.PreferredTDList
{
	/// <summary>
	/// Whether an author uses a preferred time-depth list of their own or the project's charts.
	/// </summary>
	public enum PreferredTDMode
	{
		Undefined,
		Preferred,
		Project,
		User = Preferred,
		AuthorPreferred = Preferred
	}
}
