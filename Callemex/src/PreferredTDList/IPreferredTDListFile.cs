namespace Callemex.PreferredTDList
{
	/// <summary>
	/// An author's preferred time-depth list file.
	/// </summary>
	public interface IPreferredTDListFile
	{
		PreferredTDMode AuthorPreferredTDMode { get; }

		BoreholeTDList PreferredTDList { get; }

		bool SaveExistingPreferredTDList(BoreholeTDList boreholeTDList);
	}
}
