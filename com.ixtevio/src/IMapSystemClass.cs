/*
 * Declares a factory that rebuilds a MapSystem from a string key.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IMapSystemClass

	[Description("Provides methods pertaining to the MapSystem class.")]
	public interface IMapSystemClass
	{
		[Description("Creates an MapSystem object from given key.\n @param key A stringified representaion of the a Map System.")]
		MapSystem getFromKey(string key);
	}

	#endregion
}
