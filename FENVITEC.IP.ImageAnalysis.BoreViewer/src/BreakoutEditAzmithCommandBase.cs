/*
 * Undoable command base for changing a breakout's azimuth. The constructor captures the old and
 * new azimuths. It also reads the breakout's current centroid diameter and computes a new diameter
 * for the new azimuth from the given depth's data. Execute and Undo then only write one of the two
 * stored diameters back before deferring to the base command.
 */
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    public abstract class BreakoutEditAzmithCommandBase : DataTypeCommandBase
    {
        protected BreakoutBase breakout;

        protected double previousAzimuthDegrees;
        protected double newAzimuthDegrees;

        protected double previousCentroidDiameter;
        protected double newCentroidDiameter;

        /// <summary>
        /// Field initialisers run before the constructor body, so this unit is already set when the
        /// current diameter is read in the constructor.
        /// </summary>
        protected Unit diameterUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Diameter);

        public BreakoutEditAzmithCommandBase(BreakoutBase breakout, double previousAzimuthDegrees, double newAzimuthDegrees, DepthInformation depth) : base(breakout)
        {
            this.breakout = breakout;
            this.previousAzimuthDegrees = previousAzimuthDegrees;
            this.newAzimuthDegrees = newAzimuthDegrees;

            // Snapshot taken at construction, so Undo restores the diameter as it was when the
            // command was built, not when it was executed.
            previousCentroidDiameter = breakout.DiameterDerivation.GetValue(diameterUnit);

            // Computed once here, so repeated Execute/Undo cycles reapply the same value without
            // looking up the depth data again.
            newCentroidDiameter = DepthInformationList.CalculateDiameterInchesAtAngle(depth, newAzimuthDegrees);
        }

        public override string ExecuteDescription
        {
            get
            {
                return "Change " + dataType.TypeAsString() + " azimuth from " + new Azimuth(previousAzimuthDegrees) + " to " + new Azimuth(newAzimuthDegrees);
            }
        }

        public override string UndoDescription
        {
            get
            {
                return "Revert " + dataType.TypeAsString() + " azimuth from " + new Azimuth(newAzimuthDegrees) + " to " + new Azimuth(previousAzimuthDegrees);
            }
        }

        public override void Execute()
        {
            // The diameter is written before the base command runs, so the breakout already holds
            // the new diameter during the base Execute.
            breakout.DiameterDerivation.SetValue(newCentroidDiameter, diameterUnit);
            base.Execute();
        }

        public override void Undo()
        {
            breakout.DiameterDerivation.SetValue(previousCentroidDiameter, diameterUnit);
            base.Undo();
        }
    }
}
