/*
 * Implements a moving-average chart function. Calculate averages one window of source values,
 * given by a first and last index, in one of three modes: plain, weighted by each point's X value,
 * or weighted by the point's position inside the window. The Weighted and WeightedIndex properties
 * choose the mode and call ReCalculate only when their value actually changes. Weighted takes
 * precedence when both are set. A nested factory creates instances and names the editor class by
 * string.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace StatChar
{
	using TeEngine;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Calculates an Average value using a Moving interval
	/// on the Source series values, so every value in the resulting
	/// series is calculated using a set of source values.
	/// </summary>
	[global::Borland.Delphi.TUnitNameAttribute("StatChar")]
    public class TMovingAverageFunction : TeEngine.TTeeMovingFunction
    {
        /// <summary>
        /// Recalculates only on a real change, so assigning the current value does no work.
        /// </summary>
        internal void SetWeighted(bool Value)
        {
            if (FWeighted != Value)
            {
                FWeighted = Value;
                ReCalculate();
            }
        }

        internal void SetWeightedIndex([In] bool Value)
        {
            if (FWeightedIndex != Value)
            {
                FWeightedIndex = Value;
                ReCalculate();
            }
        }

        /// <summary>
        /// Values come from the list returned by ValueList(Series). The loop covers FirstIndex
        /// through LastIndex inclusive, with tmp raised to LastIndex+1 to serve as the stop value.
        /// </summary>
        public override double Calculate(TeEngine.TChartSeries Series, int FirstIndex, int LastIndex)
        {
            int tmpI;
            double tmpTotal = 0d;
            int tmp;
            double tmpWeight;
            int Result;
            double tmpWeightTotal = 0d;
            double valCalcs;

            TeEngine.TChartValueList valList = ValueList(Series);
            tmp = LastIndex;
            tmpI = FirstIndex;
            if (tmp >= tmpI)
            {
                tmp++;
                do
                {
                    valCalcs = valList.Value[tmpI];
                    // X weighting example: values 2 and 4 at X 1 and 3 give (2*1+4*3)/(1+3) = 3.5.
                    if (FWeighted)
                    {
                        tmpWeight = Series.XValues.Value[tmpI];
                        tmpTotal += valCalcs * tmpWeight;
                        tmpWeightTotal += tmpWeight;
                    }
                    else
                        if (FWeightedIndex)
                        {
                            // Index weighting gives the first point in the window weight 1, the
                            // next weight 2, and so on. Example: values 2 and 4 give (2*1+4*2)/3 ≈
                            // 3.33.
                            tmpWeight = tmpI - FirstIndex + 1;
                            tmpTotal += valCalcs * tmpWeight;
                            tmpWeightTotal += tmpWeight;
                        }
                        else
                            tmpTotal += valCalcs;
                    tmpI++;
                }
                while (tmpI != tmp);
            }
            if (FWeighted || FWeightedIndex)
            {
                // A zero weight total, from an empty window or from X weights that sum to 0,
                // yields 0 instead of a division by zero.
                if (tmpWeightTotal != 0f)
                    tmpTotal /= tmpWeightTotal;
                else
                    tmpTotal = 0d;
            }
            else
            {
                // Plain mode divides by the window length. An empty or reversed window skips the
                // loop and leaves 0, and a length of exactly 0 skips the division.
                Result = LastIndex - FirstIndex + 1;
                if (Result != 0)
                    tmpTotal /= Result;
            }
            return tmpTotal;
        }
        // end of function TMovingAverageFunction.Calculate

        [System.ComponentModel.DefaultValueAttribute((short)0)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool Weighted
        {
            get
            {
                bool Result = FWeighted;
                return Result;
            }
            set
            {
                SetWeighted(value);
            }
        }

        // property TMovingAverageFunction.Weighted
        [System.ComponentModel.DefaultValueAttribute((short)0)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool WeightedIndex
        {
            get
            {
                bool Result = FWeightedIndex;
                return Result;
            }
            [param: In]
            set
            {
                SetWeightedIndex(value);
            }
        }

        // property Weightedindex
        static TMovingAverageFunction()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                typeof(StatChar.Units.StatChar).TypeHandle);
        }

        public TMovingAverageFunction(Component AOwner)
            : base(AOwner)
        {
        }
        /// <summary>
        /// Takes FClassParent from cdh; its static constructor stores the factory in cln.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class MovingAverageFunctionFactory : TeEngine.TTeeMovingFunction.MovingFunctionClass
        {
            public MovingAverageFunctionFactory()
            {
                FInstanceTypeHandle = typeof(TMovingAverageFunction).TypeHandle;
                FClassParent = TeEngine.TTeeMovingFunction.MovingFunctionClass.cdh;
            }

            static MovingAverageFunctionFactory()
            {
                cln = new TMovingAverageFunction.MovingAverageFunctionFactory();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof
                    (TMovingAverageFunction).TypeHandle);
            }

            /// <summary>
            /// Names the editor only by this string, so renaming that editor class requires
            /// changing this text.
            /// </summary>
            protected internal override string GetEditorClass()
            {
                string Result = "TMovAveFuncEditor";
                return Result;
            }

            public override object CreateInstance(Component AOwner)
            {
                object Result = new TMovingAverageFunction(AOwner);
                return Result;
            }
        }
    }
}
