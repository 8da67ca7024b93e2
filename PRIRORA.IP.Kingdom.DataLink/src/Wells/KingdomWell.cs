using Callemex.Entities;
using FENVITEC.IP.Services.Interfaces.WellLoader;
using PRIRORA.IP.Kingdom.DataLink.Wells;

namespace PRIRORA.IP.Kingdom.DataLink
{
    /// <summary>A Kingdom borehole offered for import, under the name the import gives its IP well.</summary>
    internal class KingdomWell : ILoadableWell
    {
        public KingdomWell(Borehole borehole)
        {
            Id = borehole.Id;
            Name = KingdomWellNaming.BuildWellName(borehole);
            Uwi = borehole.Uwi ?? string.Empty;
        }

        /// <summary>The borehole id.</summary>
        public int Id { get; private set; }

        public string Name { get; private set; }

        public string Uwi { get; private set; }

        public bool Selected { get; set; }
    }
}
