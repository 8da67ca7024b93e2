/*
 * Annular, asymmetrically offset hardware node listing the cylinders it surrounds and its inner
 * and outer shading colours.
 */
using System.Collections.Generic;
using System.Drawing;

namespace FENVITEC.FieldModel.Model
{
    public interface IHardwareItemModel : IAnnularNode, IAsymmetricOffsetModel
    {
        IEnumerable<ICylindricalNode> SurroundedCylinders { get; }

        Color ShadingInnerColor { get; }

        Color ShadingOuterColor { get; }
    }
}
