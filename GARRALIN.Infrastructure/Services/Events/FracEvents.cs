using System.Collections.Generic;

namespace GARRALIN.Infrastructure.Services.Events
{
    /// <summary>
    /// Asks, through the event aggregator, for the frac explorer service; a subscriber that
    /// provides frac data answers by setting the service.
    /// </summary>
    public class FracServiceRequest
    {
        public IFracExplorerCallbackService FracExplorerCallbackService { get; set; }
    }

    /// <summary>
    /// Asks whether the frac explorer has its data ready; a subscriber answers by setting IsReady.
    /// </summary>
    public class FracIsReadyRequest
    {
        public bool IsReady { get; set; }
    }

    /// <summary>
    /// The frac explorer service: the UWIs of the boreholes that have frac data.
    /// </summary>
    public interface IFracExplorerCallbackService
    {
        IEnumerable<string> GetBoreholeUwisWithFrac();
    }
}
