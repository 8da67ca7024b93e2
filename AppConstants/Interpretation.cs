using System;

namespace AppConstants
{
    public static class MessageBox
    {
        /// <summary>The buttons of a message box; several may be shown at once.</summary>
        [Flags]
        public enum IPMessageBoxButtons
        {
            OK = 1,
            Cancel = 2,
            Yes = 4,
            No = 8,
            YesToAll = 16,
            NoToAll = 32
        }

        public enum IPMessageBoxIcon
        {
            None,
            Information,
            Question,
            Warning,
            Error
        }

        /// <summary>The button the user chose.</summary>
        public enum IPDialogResult
        {
            None,
            OK,
            Cancel,
            Yes,
            No,
            YesToAll,
            NoToAll
        }
    }

    public static class Gdi
    {
        [Flags]
        public enum FontStyles
        {
            Regular = 0,
            Bold = 1,
            Italic = 2,
            Underline = 4,
            Strikeout = 8
        }

        /// <summary>
        /// The fill of a brush: solid, none, or a hatch (the VCL brush styles, then two dot
        /// densities). Clear, Null and Transparent all mean no fill.
        /// </summary>
        public enum BrushStyle
        {
            bsSolid,
            bsClear,
            bsHorizontal,
            bsVertical,
            bsFDiagonal,
            bsBDiagonal,
            bsCross,
            bsDiagCross,
            BSHatch5,
            BSHatch10,
            Solid = bsSolid,
            Clear = bsClear,
            Null = bsClear,
            Transparent = bsClear
        }

        /// <summary>A colour as a Windows COLORREF value (red in the low byte).</summary>
        public enum Color
        {
        }

        /// <summary>The dash style of a pen, in the order of the VCL pen styles.</summary>
        public enum PenStyle : byte
        {
        }

        /// <summary>The pitch of a font, in the order of the VCL font pitches.</summary>
        public enum FontPitch
        {
        }
    }

    public static class Cutoff
    {
        /// <summary>
        /// What a cutoff sensitivity output reports: net thickness (Net), net to gross (Ng), the
        /// net-weighted average of a curve (Av), its height product (AvH), the pore-weighted
        /// water saturation (AvSw) and the hydrocarbon thickness (PhiSoH). The second names are
        /// the value kinds the results are gathered as.
        /// </summary>
        public enum CutoffParameterType
        {
            Net,
            Ng,
            Av,
            AvH,
            AvSw,
            PhiSoH,
            NetCurveHeightAverage = Net,
            NetGrossCurveHeightAverage = Ng,
            CurveHeightAverage = Av,
            CurveHeightThickness = AvH,
            CurveHeightStandardWidth = AvSw,
            CurveHeightThicknessStandardWidth = PhiSoH
        }

        /// <summary>The zone parameter holding the net thickness of each report (reports 1 to 5).</summary>
        public static readonly int[] NetIntervalParameterNumber = { 20, 21, 22, 23, 24 };

        /// <summary>Where a cutoff sensitivity report goes.</summary>
        public enum CutoffSensitivityReportFormat
        {
            IpRtf,
            IpTextFile,
            IpPrinter,
            IpClipboard,
            IpClpboardExcel
        }
    }

    public static class GraphicalWorkflow
    {
        /// <summary>The kinds of step of a graphical workflow.</summary>
        public enum WorkflowLayoutItemType
        {
            None,
            ExternalApp,
            TemperatureGradient,
            UserApp,
            UserFormula,
            CutoffAndSummation
        }

        /// <summary>How a layout's steps take their input curves from the steps before them: the curve-match rule.</summary>
        public enum InputCurveOptionType
        {
            DoNothing,
            Replace,
            Merge
        }
    }
}
