using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using TeEngine.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Chart.Units;
using TeeProCo.Units;
using TeeProCo.Units;
using TeeConst.Units;
using TeeSpline.Units;

namespace TeeSpline.Units
{
    ///<summary>
    ///<para>
    ///Smoothing function for Series TeeChart functions (TTeeFunction descendant class).
    ///</para>
    ///</summary>
    public sealed class TeeSpline
    {
        ///<summary>
        ///Maximum fragments allowed. 
        ///</summary>
        public const ushort MaxFragments = (ushort)600;

        ///<summary>
        ///Maximum Results = MaxFragments + 10 (for preset vertices).
        ///</summary>
        public const ushort MaxResults = (ushort)610;

        ///<summary>
        ///Maximum number of calculation steps
        ///</summary>
        public const byte MaxCalcSteps = (byte)150;

        ///<summary>
        ///Constant for maximum error at calculation loop
        ///</summary>
        public const double MaxError = 1e-05;

        ///<summary>
        ///Maximum iterations before an error exit
        ///</summary>
        public const byte MaxIterations = (byte)80;

        ///<summary>
        ///Constant for increasing vertices
        ///</summary>
        public const byte VerticesIncrement = (byte)5;

        static TeeSpline()
        {
            // The exit hook is attached before registration, matching the order used in CandleCh.
            AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
            RegisterSmoothingFunction();
        }

        /// <summary>
        /// Removes only the smoothing function class that RegisterSmoothingFunction adds.
        /// </summary>
        public static void Finalization()
        {
            TeEngine.TTeeFunction.FunctionClass[] functionClasses = new TeEngine.TTeeFunction.FunctionClass[1];
            functionClasses[0] = TSmoothingFunction.SmoothingFunctionClass.sharedSmoothingClass;
            Chart.Units.Chart.UnRegisterTeeFunctions(functionClasses);
        }
        public static void RegisterSmoothingFunction()
        {
            // Unlike the financial items, the smoothing function goes on the extended gallery
            // page.
            Chart.Units.Chart.RegisterTeeFunction(TSmoothingFunction.SmoothingFunctionClass.sharedSmoothingClass, TeeProCo.Units.TeeProCo.TeeMsg_FunctionSmooth, TeeConst.Units.TeeConst.TeeMsg_GalleryExtended, 1);
        }

        /// <summary>
        /// Declares one private field for each spline type, including the vertex lists, the knuckle
        /// flags, the matrix row and the spline itself. No member of this class reads or writes
        /// them.
        /// </summary>
        private sealed class SplineFields
        {
            private TVertex TVertex;
            private TVertex[] T2DPointList;
            private TVertex[] TVertexList;
            private bool[] TKnuckleList;
            private double[] TMatrixRow;
            private TBSpline TBSpline;
        }
    }
}
