namespace Callemex.PreferredTDList
{
	/// <summary>
	/// How a BoreholeTDList is saved: XML, flat binary, or XML naming a binary file (hybrid).
	/// </summary>
	public enum SerializingMode
	{
		Xml,
		Binary,
		Hybrid
	}
}
