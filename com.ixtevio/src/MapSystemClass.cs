/*
 * Lets interop clients reach the static MapSystem.getFromKey through an instance. The key passes
 * through unchanged, and the result is returned as it is.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[Description("Provides methods pertaining to the MapSystem class.")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MapSystemClass : IMapSystemClass
	{
        [Description("Creates an MapSystem object from given key.\n" 
        + " @param key A stringified representaion of the a Map System.")]
        public virtual MapSystem getFromKey (string key)
        {
            return MapSystem.getFromKey(key);
        }
    }
}
