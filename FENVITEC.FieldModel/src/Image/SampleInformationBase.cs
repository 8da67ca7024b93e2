/*
 * Describes one sample by a polar position, Angle and Radius, plus an optional numeric Value and
 * an optional Color; both nullable members may be left unset, and every property is overridable.
 */
using System;
using System.Drawing;

using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;

namespace FENVITEC.FieldModel.Image
{
    public class SampleInformationBase : CustomEnumerableWrappedItem
    {
        public virtual Double Angle
        {
            get;
            set;
        }

        public virtual Double Radius
        {
            get;
            set;
        }

        public virtual Double? Value
        {
            get;
            set;
        }

        public virtual Color? Color
        {
            get;
            set;
        }
    }
}
