// Operations of SeismicBinGridSystem: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class SeismicBinGridSystem
    {
        public virtual unsafe MapSystem reference()
        {
            // A null result returns null. Otherwise a new MapSystem wraps the pointer.
            void* native = Module1.galrinia_SeismicBinGridSystem_reference(unmanaged());
            return native == null ? null : new MapSystem((galrinia_MapSystem*)native);
        }

        /// <summary>
        /// Like the other double getters that follow, this reads its value from the native object
        /// on every call.
        /// </summary>
        public virtual unsafe double deltaX()
        {
            return Module1.galrinia_SeismicBinGridSystem_deltaX(unmanaged());
        }

        public virtual unsafe double deltaY()
        {
            return Module1.galrinia_SeismicBinGridSystem_deltaY(unmanaged());
        }

        public virtual unsafe double firstX()
        {
            return Module1.galrinia_SeismicBinGridSystem_firstX(unmanaged());
        }

        public virtual unsafe double firstY()
        {
            return Module1.galrinia_SeismicBinGridSystem_firstY(unmanaged());
        }

        public virtual unsafe double incX()
        {
            return Module1.galrinia_SeismicBinGridSystem_incX(unmanaged());
        }

        public virtual unsafe double incY()
        {
            return Module1.galrinia_SeismicBinGridSystem_incY(unmanaged());
        }

        public virtual unsafe double EastingOrigin()
        {
            return Module1.galrinia_SeismicBinGridSystem_EastingOrigin(unmanaged());
        }

        public virtual unsafe double NorthingOrigin()
        {
            return Module1.galrinia_SeismicBinGridSystem_NorthingOrigin(unmanaged());
        }

        public virtual unsafe double height()
        {
            return Module1.galrinia_SeismicBinGridSystem_height(unmanaged());
        }

        public virtual unsafe double azimuth()
        {
            return Module1.galrinia_SeismicBinGridSystem_azimuth(unmanaged());
        }

        /// <summary>
        /// A null native unit returns null. Otherwise it is wrapped in a new Unit, as verticalUnit
        /// does below.
        /// </summary>
        public virtual unsafe Unit horizontalUnit()
        {
            void* native = Module1.galrinia_SeismicBinGridSystem_horizontalUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        public virtual unsafe Unit verticalUnit()
        {
            void* native = Module1.galrinia_SeismicBinGridSystem_verticalUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        /// <summary>
        /// The flag comes straight from the native object. It matches the zPositiveUp argument of
        /// the factory methods below.
        /// </summary>
        public virtual unsafe bool zPositiveUp()
        {
            return Module1.galrinia_SeismicBinGridSystem_zPositiveUp(unmanaged());
        }

        /// <summary>
        /// The `new` modifier hides a base static getFromKey. The key is passed unchanged, and a
        /// null native result gives null.
        /// </summary>
        public new static unsafe SeismicBinGridSystem getFromKey(string key)
        {
            void* native = Module1.galrinia_SeismicBinGridSystem_getFromKey(key);
            return native == null ? null : new SeismicBinGridSystem((galrinia_SeismicBinGridSystem*)native);
        }

        /// <summary>
        /// The arguments go to native in declaration order, with est0 and nrt0 before azimuth and
        /// hgt0. A null verticalUnit becomes a null pointer. reference is passed as
        /// reference.mapSystem() rather than unmanaged(), or null when reference is null. No
        /// horizontal unit is taken. A null native result returns null.
        /// </summary>
        public static unsafe SeismicBinGridSystem newSeismicBinGridSystem(double deltaX, double deltaY, double firstX, double firstY, double incX, double incY, double est0, double nrt0, double azimuth, double hgt0, Unit verticalUnit, bool zPositiveUp, MapSystem reference, string systemName)
        {
            void* native = Module1.galrinia_SeismicBinGridSystem_newSeismicBinGridSystem(deltaX, deltaY, firstX, firstY, incX, incY, est0, nrt0, azimuth, hgt0, (verticalUnit == null ? null : (void*)verticalUnit.unmanaged()), zPositiveUp, (reference == null ? null : (void*)reference.mapSystem()), systemName);
            return native == null ? null : new SeismicBinGridSystem((galrinia_SeismicBinGridSystem*)native);
        }

        /// <summary>
        /// Three pairs of 2-D points go in the order sbgPoint1, worldXYPoint1, and so on. Each null
        /// point becomes a null pointer. numInlines and numXlines are passed as ints unchecked.
        /// reference is again passed through mapSystem().
        /// </summary>
        public static unsafe SeismicBinGridSystem newSeismicBinGridSystemUsing3Points(Point2d sbgPoint1, Point2d worldXYPoint1, Point2d sbgPoint2, Point2d worldXYPoint2, Point2d sbgPoint3, Point2d worldXYPoint3, int numInlines, int numXlines, double hgt0, Unit verticalUnit, bool zPositiveUp, MapSystem reference, string systemName)
        {
            void* native = Module1.galrinia_SeismicBinGridSystem_newSeismicBinGridSystemUsing3Points((sbgPoint1 == null ? null : (void*)sbgPoint1.unmanaged()), (worldXYPoint1 == null ? null : (void*)worldXYPoint1.unmanaged()), (sbgPoint2 == null ? null : (void*)sbgPoint2.unmanaged()), (worldXYPoint2 == null ? null : (void*)worldXYPoint2.unmanaged()), (sbgPoint3 == null ? null : (void*)sbgPoint3.unmanaged()), (worldXYPoint3 == null ? null : (void*)worldXYPoint3.unmanaged()), numInlines, numXlines, hgt0, (verticalUnit == null ? null : (void*)verticalUnit.unmanaged()), zPositiveUp, (reference == null ? null : (void*)reference.mapSystem()), systemName);
            return native == null ? null : new SeismicBinGridSystem((galrinia_SeismicBinGridSystem*)native);
        }

        /// <summary>
        /// This deletes the native grid system and clears the pointer, so a second call does
        /// nothing.
        /// </summary>
        private unsafe void ReleaseSeismicBinGridSystem()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// The pointer is stored in _unmanaged as galrinia_CoordSystem*, the pointer type that
        /// field takes.
        /// </summary>
        public unsafe SeismicBinGridSystem(galrinia_SeismicBinGridSystem* native)
        {
            _unmanaged = (galrinia_CoordSystem*)native;
        }

        /// <summary>
        /// No native pointer is assigned here.
        /// </summary>
        public SeismicBinGridSystem()
        {
        }
    }
}
