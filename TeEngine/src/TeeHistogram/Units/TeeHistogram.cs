/*
 * Registers a histogram function with the chart engine and provides Histogram, which sorts values
 * into equal-width bins. The static constructor runs the listed units' static constructors and
 * passes Finalization in a _FinalizeHandler to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75. It then registers
 * THistogramFunction.HistogramFunctionInfo.csj, the same value that Finalization unregisters.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace TeeHistogram.Units
{
	public sealed class TeeHistogram
	{
		static TeeHistogram()
		{
RuntimeHelpers.RunClassConstructor(typeof(TeeHistogram).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterHistogramFunction();
		}
		/// <summary>
		/// Bins and Counts are filled in place and must each hold at least nbins elements. If nbins
		/// is below 1, the last step indexes Counts[nbins - 1], which is out of range.
		/// </summary>
		public static void Histogram(double[] Data, ref double[] Bins, ref double[] Counts, double Min, double Max, int nbins)
		{
            // A zero-width range is widened before use. For example, Min = Max = 10 with nbins = 4
            // gives Min = 10 - 2 - 0.5 = 7.5 and Max = 10 + 2 + 0.5 = 12.5.
            if (Min == Max)
            {
                Min = Min - Borland.Vcl.Units.Math.Floor(0.5 * nbins) - 0.5;
                Max = Max + Borland.Vcl.Units.Math.Ceil(0.5 * nbins) + 0.5;
            }

            var f1 = Max - Min;
            var f2_4 = f1 / nbins;
            var f3_8 = nbins / f1;
            int index;
            int index21;
            int tempI3;
            int j_12 = 0;

            tempI3 = nbins - 1;
            index = 0;
            if (tempI3 >= index)
            {
                tempI3 = tempI3 + 1;
                do
                {
                    // Each Bins entry is the centre of its bin. With Min 0, Max 10 and nbins 5,
                    // the width is 2 and the centres are 1, 3, 5, 7 and 9.
                    Bins[index] = Min + (0.5 + index) * f2_4;
                    Counts[index] = 0;
                    index = index + 1;
                }
                while (!(index == tempI3));
            }

            int j_32 = 0;
            int tempI34;
            tempI34 = (Data != null ? Data.Length : 0) - 1;
            index = j_32;
            if (tempI34 >= index)
            {
                tempI34 = tempI34 + 1;
                do
                {
                    // System.Math.Floor picks the bin that holds the value, so 0.5 gives 0 and 1.5
                    // gives 1.
                    index21 = (int)(long)System.Math.Floor((Data[index] - Min) * f3_8);
                    // Values below Min get a negative index and are not counted at all. Values at
                    // or above Max are tallied in j_12 instead of a bin.
                    if (index21 >= 0 && index21 < nbins)
                    {
                        Counts[index21] = Counts[index21] + 1;
                    }
                    else if (index21 >= nbins)
                    {
                        j_12 = j_12 + 1;
                    }

                    index = index + 1;
                }
                while (!(index == tempI34));
            }
            // Overflow is added to the last bin. In the example above, a value of exactly 10 gets
            // index 5 and is counted in bin 4.
            Counts[nbins - 1] = Counts[nbins - 1] + j_12;
		}
		public static void Finalization()
		{
			Chart.Units.Chart.UnRegisterTeeFunctions(new TeEngine.TTeeFunction.FunctionClass[] { THistogramFunction.HistogramFunctionInfo.csj });
		}
		public static void RegisterHistogramFunction()
		{
			Chart.Units.Chart.RegisterTeeFunction(THistogramFunction.HistogramFunctionInfo.csj, TeeProCo.Units.TeeProCo.TeeMsg_HistogramFunction, TeeConst.Units.TeeConst.TeeMsg_GalleryExtended, 1);
		}
	}
}
