/*
 * Extends CoordSystem over the same native pointer, viewed as galrinia_MapSystem, and chains
 * disposal so the map-specific release runs before the base release. CoordSystem's Dispose()
 * dispatches here through the virtual Dispose(bool): mapSystemDelete runs first, then
 * base.Dispose(true), which calls coordSystemDelete.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [Description("A MapSystem is one of the coordinate system.\n")]
	[ClassInterface(ClassInterfaceType.None)]
    public partial class MapSystem : CoordSystem, IMapSystem
	{
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_MapSystem object.")]
        public unsafe galrinia_MapSystem* mapSystem()
        {
			// C# pointer casts are unchecked, so the native object behind unmanaged() must really
			// be an galrinia_MapSystem.
			return (galrinia_MapSystem*)@unmanaged();
        }

        [SpecialName]
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_MapSystem object.")]
        public new unsafe galrinia_MapSystem* op_Implicit()
        {
			return (galrinia_MapSystem*)@unmanaged();
        } 

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            if (flag)
            {
                try
                {
                    mapSystemDelete();
                }
                finally
                {
                    // This call sits in finally, so coordSystemDelete still runs if
                    // mapSystemDelete throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
	}


}
