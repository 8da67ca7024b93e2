/*
 * Three static unit classes share this file. TeeSurfa and ErrorBar each add a fixed set of chart
 * series classes to the gallery when their type is first initialized: seven under the 3D gallery
 * message and three under the Stats message. Each also hands a Finalization method to the
 * runtime's System unit, and that method passes the same classes to UnRegisterTeeSeries. TeePoly
 * does least-squares polynomial fitting. It builds the normal equations from 1-based point arrays
 * and solves them by Gaussian elimination with partial pivoting. The resulting coefficients,
 * lowest power first, can then be evaluated with CalcFitting.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TeeSurfa.Units
{
    public sealed class TeeSurfa
    {
        /// <summary>
        /// The explicit RunClassConstructor calls make the listed units' type initializers complete
        /// before the gallery registration below, which reads Chart and TeeProCo members.
        /// Finalization is wrapped as a _FinalizeHandler and passed to
        /// System.__na72c6c8fc57917a5275fac75 before registration happens.
        /// </summary>
        static TeeSurfa()
        {
			RuntimeHelpers.RunClassConstructor(typeof(TeeSurfa).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeFilters.Units.TeeFilters).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeSpline.Units.TeeSpline).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterSurfaceGallery();
        }

		/// <summary>
		/// Lists the same seven series classes that RegisterSurfaceGallery registers, in the same
		/// order, and passes them to UnRegisterTeeSeries in one call. A series class added to or
		/// removed from the registration needs the same change here, including the array size.
		/// </summary>
		public static void Finalization()
		{
			TeEngine.TChartSeries.SeriesClass[] arSeries = new TeEngine.TChartSeries.SeriesClass[7];
			arSeries[(0)] = TSurfaceSeries.SurfaceSeriesClass.Instance; 
			arSeries[(1)] = TContourSeries.ContourSeriesClass.Instance; 
			arSeries[(2)] = TWaterFallSeries.WaterFallSeriesClass.Instance; 
			arSeries[(3)] = TColorGridSeries.ColorGridSeriesClass.Instance; 
			arSeries[(4)] = TVector3DSeries.Vector3DSeriesClass.Instance; 
			arSeries[(5)] = TTowerSeries.TowerSeriesClass.Instance; 
			arSeries[(6)] = TIsoSurfaceSeries.IsoSurfaceSeriesClass.Instance; 
			Chart.Units.Chart.UnRegisterTeeSeries(arSeries);
		}

		/// <summary>
		/// Each class is registered with its own gallery caption message and the shared
		/// TeeMsg_Gallery3D group message.
		/// </summary>
		public static void RegisterSurfaceGallery()
		{
			Chart.Units.Chart.RegisterTeeSeries(TSurfaceSeries.SurfaceSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface, TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D, 1);
			Chart.Units.Chart.RegisterTeeSeries(TContourSeries.ContourSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour, TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D, 1);
			Chart.Units.Chart.RegisterTeeSeries(TWaterFallSeries.WaterFallSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall, TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D, 1);
			Chart.Units.Chart.RegisterTeeSeries(TColorGridSeries.ColorGridSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid, TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D, 1);
			Chart.Units.Chart.RegisterTeeSeries(TVector3DSeries.Vector3DSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryVector3D, TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D, 1);
			Chart.Units.Chart.RegisterTeeSeries(TTowerSeries.TowerSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryTower, TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D, 1);
			Chart.Units.Chart.RegisterTeeSeries(TIsoSurfaceSeries.IsoSurfaceSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_IsoSurfaceSeries, TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D, 1);
		}
		#region SurfaceGridFields

		private static class SurfaceGridFields
        {
            private static double[][] TArrayGrid;
			private static TGridPalette TGridPalette;
			private static TGridPalette[] TCustom3DPalette;
			private static TTeePaletteStyle TTeePaletteStyle;
			private static TCellsOrientation TCellsOrientation;
			private static TLevelPoint TLevelPoint;
			private static TLevelSegment TLevelSegment;
			private static TLevelSegment[] TLevelSegments;
			private static TContourLevel TContourLevel;
			private static TTowerStyle TTowerStyle;
        }
		#endregion SurfaceGridFields
    }
}

namespace ErrorBar.Units
{
    /// <summary>
    /// Follows the same pattern as TeeSurfa: it forces its dependencies' initializers, passes
    /// Finalization along, then registers its series classes under the Stats gallery group.
    /// </summary>
    public sealed class ErrorBar
    {
        static ErrorBar()
        {
			RuntimeHelpers.RunClassConstructor(typeof(ErrorBar).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterErrorBarGallery();
        }

		/// <summary>
		/// Unregisters exactly the three classes added by RegisterErrorBarGallery; the array length
		/// and contents must track that method.
		/// </summary>
		public static void Finalization()
		{
			TeEngine.TChartSeries.SeriesClass[] arSeries = new TeEngine.TChartSeries.SeriesClass[3];
			arSeries[(0)] = TErrorBarSeries.ErrorBarSeriesClass.Instance; 
			arSeries[(1)] = TErrorSeries.ErrorSeriesClass.Instance; 
			arSeries[(2)] = THighLowSeries.HighLowSeriesClass.Instance; 
			Chart.Units.Chart.UnRegisterTeeSeries(arSeries);
		}

		public static void RegisterErrorBarGallery()
		{
			Chart.Units.Chart.RegisterTeeSeries(TErrorBarSeries.ErrorBarSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar, TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats, 1);
			Chart.Units.Chart.RegisterTeeSeries(TErrorSeries.ErrorSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryError, TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats, 1);
			Chart.Units.Chart.RegisterTeeSeries(THighLowSeries.HighLowSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow, TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats, 1);
		}

		#region ErrorBarStyles

		private static class ErrorBarStyles
        {
            private static TErrorSeriesStyle TErrorSeriesStyle;
			private static TErrorWidthUnits TErrorWidthUnits;
        }
		#endregion ErrorBarStyles
    }
}

namespace TeePoly.Units
{
    public sealed class TeePoly
    {
        /// <summary>
        /// Caps the polynomial term count; the fixed 20-element phi, yphi, mt and gram buffers
        /// below are sized to it, so PolyDegree must not exceed this value.
        /// </summary>
        public const byte MaxPolyDegree = (byte)20;
        static TeePoly()
        {
			RuntimeHelpers.RunClassConstructor(typeof(TeePoly).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			InitializePolyUnit();
        }

        public static double GetVectorValue(double[]V, int Index)
        {
			double Result = default(double);
            Result = V[(Index)];
			return Result;
        }

        public static void SetVectorValue(double[]V, int Index, double Value)
        {
            V[(Index)] = Value;
        }

        /// <summary>
        /// Solves M·X = Y for NumDegree unknowns, using 1-based loop counters mapped to 0-based
        /// indexes. It returns the determinant of M, or 0 when a pivot's magnitude falls below
        /// Error. M and Y are overwritten with the reduced system. Example: M=[[0,1],[2,3]] swaps
        /// its rows once, the diagonal becomes 2 and 1, and the product 2 is negated to -2, the
        /// determinant of the input.
        /// </summary>
        internal static double GaussianFitting(int NumDegree, ref double[,] M, ref double[] Y, ref double[] X, double Error)
        {
			int i;
			int j;
			int m;
			int n;
			double Result;
			int LCNT;
            int TransCnt = 0;
            double Dummy;
			double MaxColumn;
			int RowCont;

            // Forward elimination runs over every column except the last; the last pivot is
            // checked after the loop.
            for (i = 1; i <= NumDegree - 1; i++)
            {
                RowCont = i;
                MaxColumn = System.Math.Abs(M[(i - 1), (i - 1)]);
				// Partial pivoting picks the row at or below i with the largest absolute value in
				// column i, which limits round-off growth.
				for (m = i + 1; m <= NumDegree; m++)
                {
                  if (System.Math.Abs(M[(m - 1), (i - 1)]) > MaxColumn)
                  {
                     MaxColumn = System.Math.Abs(M[(m - 1), (i - 1)]);
                     RowCont = m;
                  }
                }
                if (RowCont != i)
                {
					// Only columns from i onward are swapped. Entries left of the diagonal are
					// never zeroed and are never read again, so they can stay stale.
					for (m = i; m <= NumDegree; m++)
                    {
                       Dummy = M[(i - 1), (m - 1)];
                       M[(i - 1), (m - 1)] = M[(RowCont - 1), (m - 1)];
                       M[(RowCont - 1), (m - 1)] = Dummy;
                    }
                    Dummy = Y[(i - 1)];
                    Y[(i - 1)] = Y[(RowCont - 1)];
                    Y[(RowCont - 1)] = Dummy;
                    // Each row swap flips the determinant's sign, so the swaps are counted for the
                    // sign fix at the end.
                    TransCnt++;
                }
                // A pivot this small means the matrix is treated as singular; 0 is returned before
                // any division by it.
                if (System.Math.Abs(M[(i - 1), (i - 1)]) < Error)
                {
					return 0;
                }
				for (n = i + 1; n <= NumDegree; n++)
                {
                    Dummy = M[(n - 1), (i - 1)] / M[(i - 1), (i - 1)];
                    for (j = i + 1; j <= NumDegree; j++)
                    {
                        M[(n - 1), (j - 1)] = M[(n - 1), (j - 1)] - Dummy * M[(i - 1), (j - 1)];
                    }
                    Y[(n - 1)] = Y[(n - 1)] - Dummy * Y[(i - 1)];
                }
            }
            if (System.Math.Abs(M[(NumDegree - 1), (NumDegree - 1)]) < Error)
            {
				Result = 0;
            }
            else
            {
                Result = 1;
				// Back substitution goes from the last row upward. Each X[i] uses only the already
				// solved X values to its right. Multiplying the diagonal pivots yields the
				// determinant of the triangular system.
				for (i = NumDegree; i >= 1; i--)
                {
                    Dummy = 0;
					for (LCNT = i + 1; LCNT <= NumDegree; LCNT++)
                    {
                        Dummy = Dummy + M[(i - 1), (LCNT - 1)] * X[(LCNT - 1)];
                    }
                    X[(i - 1)] = (Y[(i - 1)] - Dummy) / M[(i - 1), (i - 1)];
                    Result = Result * M[(i - 1), (i - 1)];
                }
                // An odd number of row swaps negates the determinant.
                if ((TransCnt & 1) != 0)
                {
                    Result = -Result;
                }
            }

            return Result;
        }

        /// <summary>
        /// Fills PHI[0..PolyDegree-1] with successive powers of xarg, so PolyDegree counts terms
        /// rather than being the highest exponent. Example: xarg=3 with PolyDegree=3 gives [1,3,9].
        /// PHI[0] is set to 1 even when PolyDegree is below 1.
        /// </summary>
        internal static void FKT(int PolyDegree, double xarg, ref double[] PHI)
        {
			int i;

            PHI[(0)] = 1;
			for (i = 2; i <= PolyDegree; i++)
            {
                PHI[(i - 1)] = PHI[(i - 1 - 1)] * xarg;
            }
        }

        /// <summary>
        /// Evaluates the fitted polynomial as the sum of Answer[k]·XWert^k for k below PolyDegree.
        /// Example: Answer=[1,2,3] at XWert=2 gives 1+4+12=17.
        /// </summary>
        public static double CalcFitting(int PolyDegree, double[] Answer, double XWert)
        {
			int loop1;
			double Result;
			double[] PHI = new double[(20)];

            Result = 0;
            FKT(PolyDegree, XWert, ref PHI);
            for (loop1 = 1; loop1 <= PolyDegree; loop1++)
            {
                Result = Result + Answer[(loop1 - 1)] * PHI[(loop1 - 1)];
            }
			return Result;
        }

        /// <summary>
        /// Reads X and Y at indexes 1..NumPoints and ignores index 0, so both need at least
        /// NumPoints+1 elements. It writes PolyDegree coefficients, lowest power first, into
        /// Answer, which must hold that many. The fit fails with an exception when the normal
        /// matrix is near-singular, for example with fewer distinct X values than PolyDegree.
        /// </summary>
        public static void PolyFitting(int NumPoints, int PolyDegree, double[] X, double[] Y, ref double[] Answer)
        {
			int k;
			int i;
			int j;
			double[] phi = new double[(20)];
			double[] yphi = new double[(20)];
			double[][] mt = new double[20][];
			double[,] gram = new double[20,20];

            for (k = 1; k <= PolyDegree; k++)
            {
                mt[(k - 1)] = null;
            }
            for (k = 1; k <= PolyDegree; k++)
            {
                // Each row holds one basis power for every point and is sized NumPoints+1 to match
                // the 1-based point indexing; slot 0 stays 0.
                mt[(k - 1)] = new double[System.Math.Max(NumPoints + 1, 0)];
                for (i = 0; i <= NumPoints; i++)
                {
                    mt[(k - 1)][(i)] = 0;
                }
            }

            try
            {
                for (i = 1; i <= NumPoints; i++)
                {
                    FKT(PolyDegree, X[(i)],  ref phi);
                    for (j = 1; j <= PolyDegree; j++)
                    {
                        mt[(j - 1)][(i)] = phi[(j - 1)];
                    }
                }
                // Builds the Gram matrix, in which each entry is the sum over all points of the
                // product of two basis powers. Each entry is mirrored across the diagonal, so the
                // matrix stays symmetric.
                for (j = 1; j <= PolyDegree; j++)
                {
                    for (k = 1; k <= PolyDegree; k++)
                    {
                        gram[(k - 1), (j - 1)] = 0;
                        for (i = 1; i <= NumPoints; i++)
                        {
                            gram[(k - 1), (j - 1)] = gram[(k - 1), (j - 1)] + mt[(k - 1)][(i)] * mt[(j - 1)][(i)];
                        }
                        gram[(j - 1), (k - 1)] = gram[(k - 1), (j - 1)];
                    }
                }
                // The right-hand side is the sum over points of each basis power times Y at that
                // point.
                for (k = 1; k <= PolyDegree; k++)
                {
                    yphi[(k - 1)] = 0;
                    for (i = 1; i <= NumPoints; i++)
                    {
                        yphi[(k - 1)] = yphi[(k - 1)] + mt[(k - 1)][(i)] * Y[(i)];
                    }
                }
                // GaussianFitting returns 0 only when a pivot is below 1e-15, and that case turns
                // into the fitting-error exception. Any nonzero determinant, however small, is
                // accepted.
                if (GaussianFitting(PolyDegree, ref gram, ref yphi, ref Answer, 1e-15) == 0f)
                {
                    throw new Exception(TeeProCo.Units.TeeProCo.TeeMsg_FittingError);
                }
            }
            finally
            {
                // Releases the per-degree rows whether the solve succeeded or threw.
                for (k = 1; k <= PolyDegree; k++)
                {
                    mt[(k - 1)] = null;
                }
            }
        }
		public static void InitializePolyUnit() {}
        #region PolyFittingBuffers

        private static class PolyFittingBuffers
        {
            private static double[] TDegreeVector;
			private static double[,] TPolyMatrix;
			private static double[] TVector;
        }
		#endregion PolyFittingBuffers
    }
}
