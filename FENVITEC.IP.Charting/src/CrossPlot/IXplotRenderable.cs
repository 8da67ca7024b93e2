namespace FENVITEC.IP.Charting.CrossPlot
{
    using FENVITEC.IP.API.UI.CrossPlot.Internal;

    /// <summary>
    /// Interface for renderable external datasources.
    /// </summary>
    public interface IXplotRenderable : ICrossPlotRenderable
    {
        /// <summary>
        /// A cross plot has been requested by optional external data source. 
        /// This method is called before rendering a cross plot.
        /// </summary>
        new void BeginRender(CrossPlotBase Xplot);


        /// <summary>
        /// A cross plot has been requested by optional external data source. 
        /// This method is called when a cross plot is being rendered.
        /// </summary>
        new void Render(CrossPlotBase Xplot);


        /// <summary>
        /// A cross plot has been requested by optional external data source. 
        /// This method is called after a cross plot has been rendered.
        /// </summary>
        new void EndRender(CrossPlotBase Xplot);
    }
}
