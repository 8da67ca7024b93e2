using System;
using System.Collections.Generic;
using System.Drawing;
using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Model;
using FENVITEC.IP.DBFieldModel.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace FENVITEC.IP.DBFieldModel
{
    #region DbHardwareItem
    /// <summary>
    /// Represents an Item of Hardware in the field model.
    /// This is a specialisation of <see cref="HardwareItemBase"/>.
    /// </summary>
    internal class DbHardwareItem : HardwareItemBase
    {
        private IHardwareItem _hardwareItem;
        private readonly IWellDiagramUnitConvertor _unitConvertor;


        /// <summary>
        /// Initializes a new instance of the <see cref="DbHardwareItem"/> class.
        /// </summary>
        /// <param name="fieldId">Field unique ID.</param>
        /// <param name="hardwareItem">The hardware item.</param>
        /// <param name="containingCylinder">The containing cylinder.</param>
        /// <param name="enclosedCylinder">The enclosed cylinder.</param>
        /// <param name="surroundedCylinders">The surrounded cylinders.</param>
        /// <param name="unitConvertor">Used to convert to model units.</param>
        public DbHardwareItem(int fieldId, IHardwareItem hardwareItem, ICylindricalNode containingCylinder,
            ICylindricalNode enclosedCylinder, IEnumerable<ICylindricalNode> surroundedCylinders,
            IWellDiagramUnitConvertor unitConvertor)
            : base(fieldId, containingCylinder, enclosedCylinder, surroundedCylinders)
        {
            _hardwareItem = hardwareItem;
            _unitConvertor = unitConvertor;
        }


        /// <summary>
        /// Text and id properties fall back to empty values after ClearData sets the item to null.
        /// </summary>
        public override string Name
        {
            get
            {
                return _hardwareItem != null ? ((ICompletionItem)_hardwareItem).DisplayName : string.Empty;
            }
        }

        public override string DisplayDimensions
        {
            get
            {
                return _hardwareItem != null ? ((ICompletionItem)_hardwareItem).DisplayDimensions : string.Empty;
            }
        }

        public override Guid Id
        {
            get
            {
                return _hardwareItem != null ? ((ICompletionItem)_hardwareItem).Id : Guid.Empty;
            }
        }

        public override IWellDiagramModel WellDiagram
        {
            get
            {
                return GetParent<WellDiagramBase>();
            }
        }

        /// <summary>
        /// Gets the top.
        /// </summary>
        /// <value>The top.</value>
        public override double DepthTop
        {
            get
            {
                return (_hardwareItem != null ? ((ICompletionItem)_hardwareItem).TopDepth : 0.0);
            }
        }

        /// <summary>
        /// Gets the bottom.
        /// </summary>
        /// <value>The bottom.</value>
        public override double DepthBottom
        {
            get
            {
                return _hardwareItem != null ? ((ICompletionItem)_hardwareItem).BottomDepth : 0.0;
            }
        }

        public override double DiameterInside
        {
            get
            {
                // A calculated inner limit uses the enclosed cylinder's outside diameter;
                // otherwise, or with no enclosed cylinder, the stored inner limit position. Unlike
                // the other getters this does not guard a null item, so it throws after ClearData.
                var diameterInside = (_hardwareItem.InnerLimitType == HardwareLimitType.Cylinder && _hardwareItem.EnclosedCylinder != null ? ((IDiameteredCompletionItem)_hardwareItem.EnclosedCylinder).OutsideDiameter : _hardwareItem.InnerLimitPosition);  
                return _unitConvertor.LengthToModelUnits(diameterInside);
            }
        }


        public override double DiameterOutside
        {
            get
            {
                // A calculated outer limit uses the containing cylinder's inside diameter, so the
                // item fills the gap between the cylinders; otherwise the stored outer limit
                // position.
                var diameterOutside = (_hardwareItem.OuterLimitType == HardwareLimitType.Cylinder && _hardwareItem.ContainingCylinder != null 
                    ? ((ISizedCompletionItem)_hardwareItem.ContainingCylinder).InsideDiameter : _hardwareItem.OuterLimitPosition);
                return _unitConvertor.LengthToModelUnits(diameterOutside);
            }
        }

        /// <summary>
        /// Gets the color of inner color used to shade this item.
        /// </summary>
        /// <value>The color of the inner.</value>
        public override Color ShadingInnerColor
        {
            get
            {
                // The inner shade uses the fill's right colour and the outer shade its left; white
                // once cleared.
                return _hardwareItem != null ? _hardwareItem.FillColour.RightColour : Color.White;
            }
        }

        /// <summary>
        /// Gets the color of outer color used to shade this item .
        /// </summary>
        /// <value>The color of outer.</value>
        public override Color ShadingOuterColor
        {
            get
            {
                return _hardwareItem != null ? _hardwareItem.FillColour.LeftColour : Color.White;
            }
        }

        /// <summary>
        /// Clears all data, by setting the underlying data to null as appropriate.
        /// Used for memmory clean up by parent.
        /// </summary>
        public override void ClearData()
        {
            // Only the item reference is dropped; depth, name and colour getters then return
            // defaults.
            _hardwareItem = null;
        }
    }
    #endregion
}
