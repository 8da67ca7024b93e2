using System.Collections.Generic;

namespace FENVITEC.IP.UI.WinForms.WellHeader
{
    /// <summary>A section that a part adds to the well header.</summary>
    public interface IWellHeaderExtension
    {
    }

    /// <summary>The sections parts add to the well header, registered when the main window is shown.</summary>
    public interface IWellHeaderExtensions
    {
        IList<IWellHeaderExtension> Extensions { get; }
    }

    public class WellHeaderExtensions : IWellHeaderExtensions
    {
        private readonly List<IWellHeaderExtension> extensions = new List<IWellHeaderExtension>();

        public IList<IWellHeaderExtension> Extensions
        {
            get { return extensions; }
        }
    }

    /// <summary>The well header's drilling data section.</summary>
    public class DrillingDataExtension : IWellHeaderExtension
    {
    }
}
