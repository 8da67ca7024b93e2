using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Model;
using FENVITEC.IP.DBFieldModel.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace FENVITEC.IP.DBFieldModel
{
    /// <summary>
    /// Represents an Perforation in the field model.
    /// </summary>
    internal class DbPerforation : PerforationBase
    {
        private ICylindricalSection _perforatedSection;
        private IPerforationSection _perforation;
        private readonly IWellDiagramUnitConvertor _unitConvertor;

        /// <summary>
        /// Initializes a new instance of the <see cref="DbPerforation"/> class.
        /// </summary>
        /// <param name="fieldId">Field unique ID.</param>
        /// <param name="perforatedSection">The perforated section.</param>
        /// <param name="perforation">The perforation.</param>
        /// <param name="unitConvertor">Used to convert to model units.</param>
        public DbPerforation(int fieldId, ICylindricalSection perforatedSection, IPerforationSection perforation, IWellDiagramUnitConvertor unitConvertor)
            : base(fieldId)
        {
            _perforatedSection = perforatedSection;
            _perforation = perforation;
            _unitConvertor = unitConvertor;
        }


        /// <summary>
        /// Depths are returned as stored, without unit conversion, unlike the diameters.
        /// </summary>
        public override double DepthTop
        {
           get
            {
                // After ClearData the depths read as 0.0.
                return _perforation != null ? ((ICompletionItem)_perforation).TopDepth : 0.0;
            }
        }

        public override double DepthBottom
        {
            get
            {
                return _perforation != null ? ((ICompletionItem)_perforation).BottomDepth : 0.0;
            }
        }

        /// <summary>
        /// Diameters come from the perforated section and are converted to model units; 0.0 once
        /// cleared.
        /// </summary>
        public override double DiameterInside
        {
            get
            {
                // The section must also implement ISizedCompletionItem or the cast throws.
                return (_perforatedSection != null ? _unitConvertor.LengthToModelUnits(((ISizedCompletionItem)_perforatedSection).InsideDiameter) : 0.0);
            }
        }


        public override double DiameterOutside
        {
            get
            {
                return (_perforatedSection != null ? _unitConvertor.LengthToModelUnits(((IDiameteredCompletionItem)_perforatedSection).OutsideDiameter) : 0.0);
            }
        }


        /// <summary>
        /// Clears all data, by setting the underlying data to null as appropriate.
        /// Used for memmory clean up by parent.
        /// </summary>
        public override void ClearData()
        {
            // Drops the references so the source items can be collected; all getters then return
            // 0.0.
            _perforation = null;
            _perforatedSection = null;
        }
    }
}
