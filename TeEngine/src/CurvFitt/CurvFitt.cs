/*
 * Declares four chart function classes: a curve-fitting function, a linear trend, an exponential
 * trend and a correlation function. Each class is paired with a nested factory whose
 * CreateInstance builds it for an owner Component. The curve-fitting class only re-exposes
 * inherited settings with designer attributes. Of the two trend classes, only the exponential one
 * adds anything: a style set in its constructor. The correlation class overrides the calculation
 * hooks. Each factory's static constructor stores a new factory in an inherited static field and
 * then forces its function class's static constructor, which in turn forces the one on
 * CurvFitt.Units.CurvFitt, so that type is initialized before any function instance exists.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Resources;

namespace CurvFitt
{
	using StatChar;
	using TeEngine;

    /// <summary>
    /// Exposes the fitting settings of TCustomFittingFunction to designers. Every property
    /// re-declares the base member with new only to attach Browsable and DefaultValue attributes.
    /// No value is stored here.
    /// </summary>
    [global::Borland.Delphi.TUnitNameAttribute("CurvFitt")]
    public class TCurveFittingFunction : CurvFitt.TCustomFittingFunction
    {
        /// <summary>
        /// Get and set forward straight to base.Factor. DefaultValue(1) only tells designers and
        /// serializers which value counts as unchanged; it does not assign 1.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public new int Factor
        {
            get
            {
                int Result = base.Factor;
                return Result;
            }
            [param: In] set
            {
                base.Factor = value;
            }
        }

        // property Factor
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public new int FirstCalcPoint
        {
            // FirstCalcPoint and the three point-range properties below follow the same pattern.
            // Their DefaultValue of -1 is a designer marker, and what -1 means is decided by the
            // base members they forward to.
            get
            {
                int Result = base.FirstCalcPoint;
                return Result;
            }
            set
            {
                base.FirstCalcPoint = value;
            }
        }
        [System.ComponentModel.DefaultValueAttribute(-1)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public new int FirstPoint
        {
            get
            {
                int Result = base.FirstPoint;
                return Result;
            }
            set
            {
                base.FirstPoint = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public new int LastCalcPoint
        {
            get
            {
                int Result = base.LastCalcPoint;
                return Result;
            }
            set
            {
                base.LastCalcPoint = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public new int LastPoint
        {
            get
            {
                int Result = base.LastPoint;
                return Result;
            }
            set
            {
                base.LastPoint = value;
            }
        }
        /// <summary>
        /// The value is passed to the base setter unchecked. DefaultValue 5 marks the degree that
        /// designers treat as the default.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(5)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public new int PolyDegree
        {
            get
            {
                int Result = base.PolyDegree;
                return Result;
            }
            set
            {
                base.PolyDegree = value;
            }
        }
        /// <summary>
        /// The default is written as the short 0 rather than as a named TTypeFitting member.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute((short)0)]
        public new CurvFitt.TTypeFitting TypeFitting
        {
            get
            {
                CurvFitt.TTypeFitting Result = base.TypeFitting;
                return Result;
            }
            set
            {
                base.TypeFitting = value;
            }
        }

        // property TypeFitting
        static TCurveFittingFunction()
        {
            // RunClassConstructor runs a type's static constructor at most once, so the same call
            // from each class here forces CurvFitt.Units.CurvFitt to initialize only once, before
            // this class is first used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                typeof(CurvFitt.Units.CurvFitt).TypeHandle);
        }

        /// <summary>
        /// Adds no setup of its own; every default comes from the base constructor.
        /// </summary>
        public TCurveFittingFunction(Component AOwner)
            : base(AOwner)
        {
        }
        /// <summary>
        /// Builds TCurveFittingFunction without callers naming the type. FInstanceTypeHandle
        /// records the produced type and FClassParent is taken from the base factory's clt field.
        /// </summary>
        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
        public class CurveFittingFunctionFactory : TCustomFittingFunction.FittingFunctionFactoryBase
        {
            public CurveFittingFunctionFactory()
            {
                FInstanceTypeHandle = typeof(TCurveFittingFunction).TypeHandle;
                FClassParent = TCustomFittingFunction.FittingFunctionFactoryBase.clt;
            }

            /// <summary>
            /// Stores a new factory in the inherited clo field, then forces TCurveFittingFunction's
            /// static constructor, so unit initialization has run before CreateInstance can be
            /// called.
            /// </summary>
            static CurveFittingFunctionFactory()
            {
                clo = new TCurveFittingFunction.CurveFittingFunctionFactory();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof
                    (TCurveFittingFunction).TypeHandle);
            }

            // end of class constructor
            protected internal override string GetEditorClass()
            {
                // The editor is identified only by this class-name string, so renaming that editor
                // class requires changing this text.
                string Result = "TCurveFittingEditor";
                return Result;
            }

            /// <summary>
            /// Returns object, so callers must cast the result to the function type.
            /// </summary>
            public override object CreateInstance(Component AOwner)
            {
                object Result = new TCurveFittingFunction(AOwner);
                return Result;
            }
        }
    }

    // end of class Curvefittingfunction
    [global::Borland.Delphi.TUnitNameAttribute("CurvFitt")]
    public class TTrendFunction : TCustomTrendFunction
    {
        /// <summary>
        /// Uses the same unit-initialization hook as TCurveFittingFunction.
        /// </summary>
        static TTrendFunction()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                typeof(CurvFitt.Units.CurvFitt).TypeHandle);
        }

        public TTrendFunction(Component AOwner)
            : base(AOwner)
        {
        }
        /// <summary>
        /// Like the other trend factories, it takes FClassParent from clq; its static constructor
        /// stores the instance in clp.
        /// </summary>
        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
        public class TrendFunctionFactory : TCustomTrendFunction.TrendFunctionFactoryBase
        {
            public TrendFunctionFactory()
            {
                FInstanceTypeHandle = typeof(TTrendFunction).TypeHandle;
                FClassParent = TCustomTrendFunction.TrendFunctionFactoryBase.clq;
            }

            static TrendFunctionFactory()
            {
                clp = new TTrendFunction.TrendFunctionFactory();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof
                    (TTrendFunction).TypeHandle);
            }

            // end of class constructor
            public override object CreateInstance(Component AOwner)
            {
                object Result = new TTrendFunction(AOwner);
                return Result;
            }
        }
    }

    // end of class Trendfunction
    [global::Borland.Delphi.TUnitNameAttribute("CurvFitt")]
    public class TExpTrendFunction : TCustomTrendFunction
    {
        /// <summary>
        /// Runs after the base constructor and so replaces any style set there. Selecting
        /// tsExponential is the only difference from TTrendFunction.
        /// </summary>
        public TExpTrendFunction(Component AOwner)
            : base(AOwner)
        {
            IStyle = TTrendStyle.tsExponential;
		}

        static TExpTrendFunction()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                typeof(CurvFitt.Units.CurvFitt).TypeHandle);
        }
        // end of class constructor
        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
        public class ExpTrendFunctionFactory : TCustomTrendFunction.TrendFunctionFactoryBase
        {
            public ExpTrendFunctionFactory()
            {
                FInstanceTypeHandle = typeof(TExpTrendFunction).TypeHandle;
                FClassParent = TCustomTrendFunction.TrendFunctionFactoryBase.clq;
            }

            /// <summary>
            /// Stores the factory in clr and then forces TExpTrendFunction's static constructor.
            /// </summary>
            static ExpTrendFunctionFactory()
            {
                clr = new TExpTrendFunction.ExpTrendFunctionFactory();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof
                    (TExpTrendFunction).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                object Result = new TExpTrendFunction(AOwner);
                return Result;
            }
        }
    }

    /// <summary>
    /// Computes one value per period through the inherited Coefficient and adds it to the parent
    /// series, either as a single point or as two points.
    /// </summary>
    [global::Borland.Delphi.TUnitNameAttribute("CurvFitt")]
    public class TCorrelationFunction : CurvFitt.TCustomTrendFunction
    {
        /// <summary>
        /// The tmpX argument is not used; only the index range feeds the calculation.
        /// </summary>
        protected internal override void CalculatePeriod(TeEngine.TChartSeries Source, [In] double tmpX, int FirstIndex,
            int LastIndex)
        {
            double tmpCoefficient = Calculate(Source, FirstIndex, LastIndex);
            // If the parent series allows single points, the coefficient is added once. Otherwise
            // it is added twice with the same value, at the minimum and at the maximum of the
            // source's NotMandatoryValueList.
            if (ParentSeries.AllowSinglePoint)
                ParentSeries.Add(tmpCoefficient, "", (global::Borland.Vcl.TColor) 536870912);
            else
            {
                // Example: coefficient 0.8 with a non-mandatory list spanning 1 to 10 adds (1,
                // 0.8) and (10, 0.8) when the parent is Y-mandatory.
                AddCorrelationPoint(this, Source.NotMandatoryValueList.MinValue, tmpCoefficient);
                AddCorrelationPoint(this, Source.NotMandatoryValueList.MaxValue, tmpCoefficient);
            }
        }

        // end of function TCorrelationFunction.CalculatePeriod
        public override double Calculate(TeEngine.TChartSeries SourceSeries, int First, int Last)
        {
            // Delegates to the inherited Coefficient over the same First..Last range.
            double Result = Coefficient(SourceSeries, First, Last);
            return Result;
        }

        // end of function TCorrelationFunction.Calculate
        public override double CalculateMany(global::Borland.Vcl.TList SourceSeriesList, int ValueIndex)
        {
            double Result
                = 0d;
            return Result;
        }

        // end of function TCorrelationFunction.CalculateMany
        static TCorrelationFunction()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                typeof(CurvFitt.Units.CurvFitt).TypeHandle);
        }
        public TCorrelationFunction(Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// A static helper that receives the instance explicitly as Self. When the parent is
        /// Y-mandatory, x is the position and y the coefficient. Otherwise the two are swapped so
        /// the coefficient is passed as X. Every add uses an empty label and the same fixed color
        /// value.
        /// </summary>
        private static void AddCorrelationPoint([In] TCorrelationFunction Self, [In] double x, [In] double y)
        {
            TeEngine.TChartSeries with_1 = Self.ParentSeries;
            if (with_1.YMandatory)
                Self.ParentSeries.AddXY(x, y, "", (global::Borland.Vcl.TColor) 536870912);
            else
                Self.ParentSeries.AddXY(y, x, "", (global::Borland.Vcl.TColor) 536870912);
        }

        /// <summary>
        /// Takes FClassParent from clq, as the trend factories do; its static constructor stores
        /// the instance in cls.
        /// </summary>
        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
        public class CorrelationFunctionFactory : TCustomTrendFunction.TrendFunctionFactoryBase
        {
            public CorrelationFunctionFactory()
            {
                FInstanceTypeHandle = typeof(TCorrelationFunction).TypeHandle;
                FClassParent = TCustomTrendFunction.TrendFunctionFactoryBase.clq;
            }

            static CorrelationFunctionFactory()
            {
                cls = new TCorrelationFunction.CorrelationFunctionFactory();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof
                    (TCorrelationFunction).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                object Result = new TCorrelationFunction(AOwner);
                return Result;
            }
        }
    }

    // end of class Correlationfunction
}
