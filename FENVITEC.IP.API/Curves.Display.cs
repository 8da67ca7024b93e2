namespace FENVITEC.IP.API
{
    /// <summary>How a curve is shown on a log plot.</summary>
    public partial interface ICurve
    {
        /// <summary>The value at the left edge of the curve's track.</summary>
        double LScale { get; set; }

        /// <summary>The value at the right edge of the curve's track.</summary>
        double RScale { get; set; }

        System.Drawing.Color Color { get; set; }
    }
}
