using Steema.TeeChart;

namespace FENVITEC.IP.UI.Services.Interfaces
{
    /// <summary>Makes the program's charts with its common look.</summary>
    public interface IChartFactoryService
    {
        /// <summary>A chart with no axes, header or margins, whose series fill the picture.</summary>
        TChart CreateColorGridMiniPlot();
    }
}

namespace FENVITEC.IP.UI.Services.Interfaces
{
    /// <summary>Opens the program's help at a topic.</summary>
    public interface IShowHelp
    {
        void Display(int helpContext);
    }
}
