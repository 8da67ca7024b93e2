namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// The file-based database keeps no display settings of a curve: a value set lasts while the
    /// well is open.
    /// </summary>
    public partial class Curve
    {
        public double LScale { get; set; }

        public double RScale { get; set; }

        public System.Drawing.Color Color { get; set; }
    }
}
