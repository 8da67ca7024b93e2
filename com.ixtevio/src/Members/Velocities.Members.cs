// Operations of Velocities: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Velocities
    {
        /// <summary>
        /// The enum crosses the native boundary as a plain int in both directions. VelocityType
        /// members must therefore carry the integer values the native side uses.
        /// </summary>
        public virtual unsafe VelocityType velocityType
        {
            get { return (VelocityType)Module1.galrinia_Velocities_get_velocityType(unmanaged()); }
            set { Module1.galrinia_Velocities_set_velocityType(unmanaged(), (int)value); }
        }

        /// <summary>
        /// Deletes the native object at most once: _unmanaged is nulled after delete, so a repeated
        /// call does nothing.
        /// </summary>
        private unsafe void finalize()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe Velocities(galrinia_WellVelocity.Velocities* native)
        {
            _unmanaged = (galrinia_WellVelocity.Velocities*)native;
        }
    }
}
