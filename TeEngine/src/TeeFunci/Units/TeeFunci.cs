/*
 * Registers ten basic chart functions by handing each function's prototype and caption message to
 * Chart.RegisterTeeBasicFunction. The static constructor makes the first use of the class perform
 * the registration, and RegisterBasicFunctions is public so it can also be called directly.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeEngine;
using TeEngine.Units;
using TeeProcs;
using TeeProcs.Units;
using TeeConst;
using TeeConst.Units;
using Chart;
using Chart.Units;

namespace TeeFunci.Units
{
    #region TeeFunci
    public sealed class TeeFunci
    {
        #region
        static TeeFunci()
        {
            RegisterBasicFunctions();
        }
        #endregion

        #region RegisterBasicFunctions
        /// <summary>
        /// Each call passes only a prototype and a caption, with no gallery page or trailing number
        /// as the series registrations pass.
        /// </summary>
        public static void RegisterBasicFunctions()
        {
            // Order of calls: add, subtract, multiply, divide, then high, low, average, custom,
            // median and mode; reordering these lines changes the order in which the registrations
            // reach the chart unit.
            Chart.Units.Chart.RegisterTeeBasicFunction(TAddTeeFunction.AddTeeFunctionClassInfo.Prototype, TeeConst.Units.TeeConst.TeeMsg_FunctionAdd);

            Chart.Units.Chart.RegisterTeeBasicFunction(TSubtractTeeFunction.SubtractTeeFunctionClassInfo.Prototype,
            TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract);

            Chart.Units.Chart.RegisterTeeBasicFunction(TMultiplyTeeFunction.MultiplyTeeFunctionClassInfo.Prototype,
            TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply);

            Chart.Units.Chart.RegisterTeeBasicFunction(TDivideTeeFunction.DivideTeeFunctionClassInfo.Prototype,
            TeeConst.Units.TeeConst.TeeMsg_FunctionDivide);

            Chart.Units.Chart.RegisterTeeBasicFunction(THighTeeFunction.HighTeeFunctionClassInfo.Prototype,
            TeeConst.Units.TeeConst.TeeMsg_FunctionHigh);

            Chart.Units.Chart.RegisterTeeBasicFunction(TLowTeeFunction.LowTeeFunctionClassInfo.Prototype,
            TeeConst.Units.TeeConst.TeeMsg_FunctionLow);

            Chart.Units.Chart.RegisterTeeBasicFunction(TAverageTeeFunction.AverageTeeFunctionClassInfo.Prototype,
            TeeConst.Units.TeeConst.TeeMsg_FunctionAverage);

            Chart.Units.Chart.RegisterTeeBasicFunction(TCustomTeeFunction.CustomTeeFunctionClassInfo.Prototype,
            TeeConst.Units.TeeConst.TeeMsg_FunctionCustom);

            Chart.Units.Chart.RegisterTeeBasicFunction(TMedianTeeFunction.MedianTeeFunctionClassInfo.Prototype,
            TeeConst.Units.TeeConst.TeeMsg_FunctionMedian);

            Chart.Units.Chart.RegisterTeeBasicFunction(TModeTeeFunction.ModeTeeFunctionClassInfo.Prototype,
            TeeConst.Units.TeeConst.TeeMsg_FunctionMode);
        }
        #endregion
    }
    #endregion
}
