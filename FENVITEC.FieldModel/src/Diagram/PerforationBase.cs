/*
 * Abstract model node for a perforation, giving only its depth range and inner and outer diameter
 * and passing the field id to ModelNode.
 */
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel.Diagram
{
    public abstract class PerforationBase : ModelNode, IPerforationModel
    {

        #region ICylinderModel Members

        public abstract double DepthTop { get;}

        public abstract double DepthBottom { get;}

        public abstract double DiameterInside { get;}

        public abstract double DiameterOutside { get;}

        #endregion
        protected PerforationBase(int fieldId)
            : base(fieldId)
        {
        }
    }
}
