/*
 * Test versions of the field model types. Initialising the field adds its pending wells.
 * Initialising a well creates its wellbore over the given depths and, if it was given any pipes, a
 * diagram of them. Initialising a wellbore creates a pick set holding two surface picks, and
 * initialising a diagram adds one pipe child for each pipe array. Each object passes its FieldID
 * to the objects it creates.
 */
using System;
using System.Collections.Generic;
using FENVITEC.FieldModel;
using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Picks;
using FENVITEC.FieldModel.Settings;

namespace FENVITEC.FieldModel.Tests
{
    /// <summary>
    /// A small field model: each well gets, when initialised, a wellbore over its logged interval
    /// and a diagram of the given pipes (top, bottom, outside diameter).
    /// </summary>
    public class TestField : FieldModelBase
    {
        public TestField(params TestWell[] wells)
        {
            // The wells are held back and added only in Initialise, after base initialisation, so
            // that each one takes the field's FieldID.
            Pending = wells;
        }

        public TestWell[] Pending { get; private set; }

        public int Initialised { get; private set; }

        public override void Initialise(ModelSettings modelSettings)
        {
            base.Initialise(modelSettings);
            // Counts the calls to Initialise.
            Initialised++;
            foreach (var well in Pending)
            {
                well.FieldID = FieldID;
                AddWell(well);
            }
        }

        /// <summary>
        /// The copy returned by ShallowCopy is an empty field with no pending wells.
        /// </summary>
        public override IFieldModel ShallowCopy() { return new TestField(); }

        public override void ClearData() { }
    }

    public class TestWell : WellBase
    {
        private readonly double _top, _bottom;
        private readonly double[][] _pipes;

        /// <summary>
        /// Each pipe array holds top, bottom and outside diameter; the field ID starts at 0 until
        /// the field assigns its own.
        /// </summary>
        public TestWell(string name, double top, double bottom, params double[][] pipes) : base(0)
        {
            Name = name;
            _top = top;
            _bottom = bottom;
            _pipes = pipes;
        }

        public override void Initialise(ModelSettings modelSettings)
        {
            base.Initialise(modelSettings);
            Wellbore = new TestWellbore(FieldID) { DepthTop = _top, DepthBottom = _bottom };
            // With no pipe arrays, WellDiagram stays null, which is why BuildField checks it
            // before initialising the diagram.
            if (_pipes.Length > 0)
                WellDiagram = new TestDiagram(FieldID, this, _pipes);
        }

        public int Cleared { get; private set; }

        /// <summary>
        /// Counts the calls to ClearData so that a test can see disposal reach each well.
        /// </summary>
        public override void ClearData() { Cleared++; }
    }

    /// <summary>
    /// A wellbore whose current pick set holds a fracture and a bedding surface pick.
    /// </summary>
    public class TestWellbore : WellboreBase
    {
        public TestWellbore(int fieldID) : base(fieldID) { }

        public override void Initialise(ModelSettings modelSettings)
        {
            base.Initialise(modelSettings);
            // The pick set takes the wellbore's FieldID and becomes the current set as well as one
            // of the sets added to the wellbore.
            var pickSet = new TestPickSet(FieldID);
            CurrentPickSet = pickSet;
            AddPickSet(pickSet);
        }

        public override void ClearData() { }
    }

    public class TestPickSet : PickSetBase
    {
        public TestPickSet(int fieldID) : base(fieldID) { }

        /// <summary>
        /// Each read of this property returns a new factory.
        /// </summary>
        protected override PickFactoryBase PickFactory { get { return new TestPickFactory(); } }

        public override void Initialise(ModelSettings modelSettings)
        {
            base.Initialise(modelSettings);
            // Both specs report the surface type; TestPickFactory builds only surface picks and
            // returns null for every other kind.
            foreach (var dataType in new[] { "Fracture", "Bedding" })
                AddPick(GetNewPick(new TestPickSpec(dataType)));
        }

        public override void ClearData() { }
    }

    public class TestPickSpec : IPickSpec
    {
        public TestPickSpec(string dataTypeName) { DataTypeName = dataTypeName; }

        public PickModelType PickType { get { return PickModelType.SurfaceType; } }

        public string DataTypeName { get; private set; }

        /// <summary>
        /// Both events ignore their subscribers and are never raised.
        /// </summary>
        public event EventHandler Updated { add { } remove { } }

        public event EventHandler Deleted { add { } remove { } }
    }

    public class TestSurfacePick : PickSurfaceTypeBase
    {
        public TestSurfacePick(int fieldID, IPickSpec spec) : base(fieldID, spec) { }
    }

    public class TestBreakoutPick : PickBreakoutVectorBase
    {
        public TestBreakoutPick(int fieldID) : base(fieldID) { }
    }

    public class TestPickFactory : PickFactoryBase
    {
        protected override PickSurfaceTypeBase NewPickSurfaceType(int fieldID, IPickSpec spec) { return new TestSurfacePick(fieldID, spec); }
        protected override PickBreakoutVectorBase NewPickBreakOutVector(int fieldID, IPickSpec spec) { return null; }
        protected override PickBedTypeBase NewPickBedType(int fieldID, IPickSpec spec) { return null; }
        protected override PickZoneTypeBase NewZoneType(int fieldID, IPickSpec spec) { return null; }
        protected override PickParallelSurfaceTraceTypeBase NewParallelSurfaceTraceType(int fieldID, IPickSpec spec) { return null; }
    }

    public class TestDiagram : WellDiagramBase
    {
        private readonly double[][] _pipes;
        private readonly Guid _id = Guid.NewGuid();

        /// <summary>
        /// The well is handed to the base as the diagram's owner, and Name reads the well's name
        /// from it.
        /// </summary>
        public TestDiagram(int fieldId, WellBase well, double[][] pipes) : base(fieldId, well)
        {
            _pipes = pipes;
        }

        public override string Name { get { return "Diagram of " + Well.Name; } }

        public override Guid Id { get { return _id; } }

        public override void Initialise(ModelSettings modelSettings)
        {
            base.Initialise(modelSettings);
            // The pipes become children during initialisation, so a diagram that is never
            // initialised has no pipes.
            AddPipes();
        }

        public void AddPipes()
        {
            foreach (var pipe in _pipes)
                AddChild(new TestPipe(FieldID, pipe[0], pipe[1], pipe[2]));
        }

        public void Rebuild()
        {
            // ClearCylindricals removes the current pipe children, and the test sees one
            // ChildRemoved per pipe; AddPipes then builds fresh pipes with new Guids from the same
            // arrays.
            ClearCylindricals();
            AddPipes();
        }

        public override void ClearData() { }
    }

    /// <summary>
    /// A pipe with diameter data over its interval, shaded from 0 to its outside diameter.
    /// </summary>
    public class TestPipe : PipeBase
    {
        private readonly double _top, _bottom, _diameter;
        private readonly Guid _id = Guid.NewGuid();

        public TestPipe(int fieldId, double top, double bottom, double diameter) : base(fieldId)
        {
            _top = top;
            _bottom = bottom;
            _diameter = diameter;
        }

        public override string Name { get { return "Casing"; } }
        public override string DisplayDimensions { get { return _diameter + "in"; } }
        public override Guid Id { get { return _id; } }
        public override double DepthTop { get { return _top; } }
        public override double DepthBottom { get { return _bottom; } }
        /// <summary>
        /// The inside diameter is the outside diameter minus 1, for example 9.625 gives 8.625.
        /// </summary>
        public override double DiameterInside { get { return _diameter - 1; } }
        public override double DiameterOutside { get { return _diameter; } }
        /// <summary>
        /// The diagram is found by walking up to the parent that AddChild attached this pipe to.
        /// </summary>
        public override IWellDiagramModel WellDiagram { get { return GetParent<WellDiagramBase>(); } }
        public override WellDiagramPlotDataType AvailablePlotDataTypes { get { return WellDiagramPlotDataType.Diameter; } }
        public override WellDiagramPlotDataType CurrentPlotDataType { get; set; }
        public override int CurrentPlotDataXArrayIndex { get; set; }

        public override IDictionary<WellDiagramPlotDataType, WellDiagramPlotDataExtent> PlotDataExtents
        {
            // Diameter is the only plot type and is given as a point value; each read builds a new
            // dictionary.
            get { return new Dictionary<WellDiagramPlotDataType, WellDiagramPlotDataExtent> { { WellDiagramPlotDataType.Diameter, WellDiagramPlotDataExtent.PointValue } }; }
        }

        public override void GetShaderSettings(WellDiagramPlotDataType type, out string title, out double min, out double max, out int[] paletteValues)
        {
            // Under a culture that writes a decimal point, the 9.625 pipe gets the title "9.625in
            // Casing" and a shade range of 0 to 9.625.
            title = DisplayDimensions + " " + Name;
            min = 0;
            max = _diameter;
            paletteValues = new[] { 0, 0xFF };
        }

        public override void GetPlotCurveInfo(WellDiagramPlotDataType type, out string curveName, out int xArrayLength)
        {
            curveName = "CALI";
            // A single x value per sample, under the curve name CALI.
            xArrayLength = 1;
        }

        public override void ClearData() { }
    }
}
