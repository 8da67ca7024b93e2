using System.Collections.Generic;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;
using FENVITEC.IP.UI.WinForms.ControlInterfaces;

namespace FENVITEC.IP.SyntheticSeismic.UI
{
    /// <summary>A synthetic seismic panel that runs in a host form, which it asks to close, to take a title and a smallest size.</summary>
    public interface ISyntheticSeismicBaseControl : IControlBase
    {
        CloseHostDelegate CloseHost { get; set; }

        SetHostTitleDelegate SetHostTitle { get; set; }

        SetHostMinimumSizeDelegate SetHostMinimumSize { get; set; }

        /// <summary>Sets the panel up once it stands in its host.</summary>
        void Initialize();

        /// <summary>False while the panel may not close, such as during a run.</summary>
        bool CanClose();

        /// <summary>Lets the panel go: it saves what it keeps and disposes of itself.</summary>
        void Close();

        void ShowHelp();
    }

    /// <summary>The Generate Time Curve panel: its parameters in and out.</summary>
    public interface ISyntheticSeismicTimeCurve : ISyntheticSeismicBaseControl
    {
        void SetParameters(GenerateTimeCurveParameters parameters);

        GenerateTimeCurveParameters GetParameters(List<ValidationError<GenerateTimeCurveErrorElement>> uiValidationErrors);
    }
}
