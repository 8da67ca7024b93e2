// Operations of MapSystem: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class MapSystem
    {
        /// <summary>
        /// Every native call here uses the pointer from mapSystem(), not the field set by the
        /// constructor; the returned CoordSystem is a new wrapper, or null for a null pointer.
        /// </summary>
        public virtual unsafe CoordSystem reference()
        {
            void* native = Module1.galrinia_MapSystem_reference(mapSystem());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        /// <summary>
        /// Horizontal and vertical units are fetched by separate native calls, each giving a new
        /// Unit wrapper or null.
        /// </summary>
        public virtual unsafe Unit getHorizontalUnit()
        {
            void* native = Module1.galrinia_MapSystem_getHorizontalUnit(mapSystem());
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        public virtual unsafe Unit getVerticalUnit()
        {
            void* native = Module1.galrinia_MapSystem_getVerticalUnit(mapSystem());
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        /// <summary>
        /// Static and marked new, so it hides the base getFromKey; the key text goes to native code
        /// as is, and a null result becomes null.
        /// </summary>
        public new static unsafe MapSystem getFromKey(string key)
        {
            void* native = Module1.galrinia_MapSystem_getFromKey(key);
            return native == null ? null : new MapSystem((galrinia_MapSystem*)native);
        }

        /// <summary>
        /// Deletes the native object held in the field and clears it, so a second call skips the
        /// delete.
        /// </summary>
        private unsafe void mapSystemDelete()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the pointer in the field typed as CoordSystem, so members that take the
        /// coordinate-system view see the same native object.
        /// </summary>
        public unsafe MapSystem(galrinia_MapSystem* native)
        {
            _unmanaged = (galrinia_CoordSystem*)native;
        }

        public MapSystem()
        {
        }
    }
}
