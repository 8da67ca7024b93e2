using System;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Core.Interpretation
{
    /// <summary>
    /// A parameter of a zone of a parameter set. PType says what it holds: "Real" (Val, or the
    /// curve numbered CrvID when that is 1 or more), "Bool", "Text", or "Curve" (the curve named
    /// by Text, read at each depth).
    /// </summary>
    public class InterpParameter : IParameter
    {
        public InterpParameter()
        {
            Name = "";
            PType = "Real";
            Text = "";
            CrvID = -1;
        }

        public string Name { get; set; }

        public string PType { get; set; }

        public float Val { get; set; }

        public bool Bool { get; set; }

        public string Text { get; set; }

        public int CrvID { get; set; }

        public ParameterType ParameterType
        {
            get
            {
                switch (PType)
                {
                    case "Bool": return ParameterType.Bool;
                    case "Text": return ParameterType.String;
                    case "Curve": return ParameterType.VariesWithDepth;
                    default: return ParameterType.Real;
                }
            }
        }

        public float NumericValue
        {
            get { return Val; }
            set { Val = value; }
        }

        public int CurveNumberValue
        {
            get { return CrvID; }
        }

        public bool BoolValue
        {
            get { return Bool; }
        }

        public string TextValue
        {
            get { return Text; }
        }

        public string CurveNameValue
        {
            get { return PType == "Curve" ? Text : ""; }
        }

        public void Assign(InterpParameter source)
        {
            Name = source.Name;
            PType = source.PType;
            Val = source.Val;
            Bool = source.Bool;
            Text = source.Text;
            CrvID = source.CrvID;
        }
    }

    /// <summary>What a calculation or a validation covers: one section of an interpretation, or all when null.</summary>
    public class InterpSettings
    {
        public InterpSettings()
        {
            IsValidationRequired = true;
        }

        public Enum SubSection { get; set; }

        public bool IsValidationRequired { get; set; }
    }

    /// <summary>
    /// Output curve slots of the interpretations, by the number the slot has in the parameter set
    /// that produces the curve.
    /// </summary>
    public enum z_crv_types
    {
        crv_pvar_BoreHoleShearFailureMudWeight_psi = 1,
        crv_pvar_TensileFailureCollapsePressure_psi,
        crv_pvar_MinimumMudWeightToAvoidBreakout_psi,
        crv_mcalc_StressMinHorzInSitu_psi,
        crv_pvar_HydraulicFractureGradient_psi,
        crv_bCrit_RSA_EMW
    }
}
