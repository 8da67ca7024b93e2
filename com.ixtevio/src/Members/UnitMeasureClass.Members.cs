// Operations of UnitMeasureClass: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class UnitMeasureClass
    {
        /// <summary>
        /// Although this is an instance property, the native call takes no instance pointer, so
        /// every UnitMeasureClass object reads the same string. There is no setter.
        /// </summary>
        public virtual unsafe string angleType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_angleType(); }
        }

        /// <summary>
        /// Like angleType, it reads a native string that does not depend on this instance.
        /// </summary>
        public virtual unsafe string horizontalDistanceType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_horizontalDistanceType(); }
        }

        /// <summary>
        /// Like angleType, the result does not depend on the instance it is read through.
        /// </summary>
        public virtual unsafe string densityType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_densityType(); }
        }

        /// <summary>
        /// Read-only and independent of the instance, like angleType.
        /// </summary>
        public virtual unsafe string massType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_massType(); }
        }

        /// <summary>
        /// Read-only and independent of the instance, like angleType.
        /// </summary>
        public virtual unsafe string porosityType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_porosityType(); }
        }

        /// <summary>
        /// Read-only and independent of the instance, like angleType.
        /// </summary>
        public virtual unsafe string timeType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_timeType(); }
        }

        /// <summary>
        /// Read-only and independent of the instance, like angleType.
        /// </summary>
        public virtual unsafe string volumeType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_volumeType(); }
        }

        /// <summary>
        /// Read-only and independent of the instance, like angleType.
        /// </summary>
        public virtual unsafe string areaType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_areaType(); }
        }

        /// <summary>
        /// Read-only and independent of the instance, like angleType.
        /// </summary>
        public virtual unsafe string verticalDistanceType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_verticalDistanceType(); }
        }

        /// <summary>
        /// Read-only and independent of the instance, like angleType.
        /// </summary>
        public virtual unsafe string frequencyType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_frequencyType(); }
        }

        /// <summary>
        /// Read-only and independent of the instance, like angleType.
        /// </summary>
        public virtual unsafe string pressureType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_pressureType(); }
        }

        /// <summary>
        /// Read-only and independent of the instance, like angleType.
        /// </summary>
        public virtual unsafe string temperatureType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_temperatureType(); }
        }

        /// <summary>
        /// Read-only and independent of the instance, like angleType.
        /// </summary>
        public virtual unsafe string velocityType
        {
            get { return Module1.galrinia_UnitMeasureClass_get_velocityType(); }
        }
    }
}
