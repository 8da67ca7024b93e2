using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// A well's zone set. Stored as one named object: name, kind, attribute names, then each
    /// zone's name, depths, lock and attribute values.
    /// </summary>
    public partial class WellZoneSet : IZoneSet
    {
        private readonly Well well;
        private readonly List<WellZone> zones = new List<WellZone>();
        private readonly List<string> attributeNames = new List<string>();

        internal WellZoneSet(Well well, int indexNumber, string displayName, ZoneSet zoneSetType)
        {
            this.well = well;
            IndexNumber = indexNumber;
            DisplayName = displayName;
            ZoneSetType = zoneSetType;
        }

        public int IndexNumber { get; private set; }

        public string DisplayName { get; private set; }

        public ZoneSet ZoneSetType { get; private set; }

        public IWell Well
        {
            get { return well; }
        }

        /// <summary>The zones from the shallowest down.</summary>
        public IEnumerable<IZone> Zones
        {
            // Sorted on each call and returned as a copy; the stored list keeps adding order.
            // OrderBy is stable, so zones with equal tops keep their adding order.
            get { return zones.OrderBy(z => z.TopDepth).ToArray(); }
        }

        public int ZoneCount
        {
            get { return zones.Count; }
        }

        public IZone AddZone(double topDepth, double bottomDepth, string name)
        {
            return AddZone(topDepth, bottomDepth, name, false);
        }

        public IZone AddZone(double topDepth, double bottomDepth, string name, bool locked)
        {
            // Equal depths are allowed, and Read relies on this by adding each zone at 0, 0.
            if (bottomDepth < topDepth)
                throw new ArgumentException("A zone's bottom lies below its top.");
            var zone = new WellZone(this, name, topDepth, bottomDepth) { Locked = locked };
            zones.Add(zone);
            return zone;
        }

        public IZone FindZone(string name)
        {
            // Matches ignoring case and gives the first such zone in adding order, or null.
            return zones.FirstOrDefault(z => string.Equals(z.ZoneName, name, StringComparison.OrdinalIgnoreCase));
        }

        public void AddAttribute(string name)
        {
            // A name that differs only in case from one already present is not added again.
            if (!attributeNames.Contains(name, StringComparer.OrdinalIgnoreCase))
                attributeNames.Add(name);
        }

        internal bool HasAttribute(string name)
        {
            return attributeNames.Contains(name, StringComparer.OrdinalIgnoreCase);
        }

        internal byte[] Write()
        {
            var memory = new MemoryStream();
            var writer = new BinaryWriter(memory);
            // The fields go out in this order and Read takes them back in the same order. A change
            // to one method needs the same change in the other.
            writer.Write(IndexNumber);
            writer.Write(DisplayName ?? "");
            writer.Write((int)ZoneSetType);
            writer.Write(attributeNames.Count);
            foreach (string attribute in attributeNames)
                writer.Write(attribute);
            writer.Write(zones.Count);
            foreach (var zone in zones)
            {
                // A null name is stored as empty, so it reads back as empty, not null.
                writer.Write(zone.ZoneName ?? "");
                writer.Write(zone.TopDepth);
                writer.Write(zone.BottomDepth);
                writer.Write(zone.Locked);
                // One string per attribute, in attributeNames order, for every zone. A zone with
                // no value gets the empty string from get_Attribute.
                foreach (string attribute in attributeNames)
                    writer.Write(zone.get_Attribute(attribute));
            }
            WriteColoursAndBeds(writer);
            return memory.ToArray();
        }

        internal static WellZoneSet Read(Well well, byte[] blob)
        {
            var reader = new BinaryReader(new MemoryStream(blob));
            // C# evaluates arguments left to right, so the index, name and kind are read in the
            // order Write wrote them.
            var zoneSet = new WellZoneSet(well, reader.ReadInt32(), reader.ReadString(), (ZoneSet)reader.ReadInt32());
            int attributeCount = reader.ReadInt32();
            // Attribute names are filled in before the zones because set_Attribute throws for
            // names the set lacks.
            for (int i = 0; i < attributeCount; i++)
                zoneSet.attributeNames.Add(reader.ReadString());
            int zoneCount = reader.ReadInt32();
            for (int i = 0; i < zoneCount; i++)
            {
                var zone = (WellZone)zoneSet.AddZone(0, 0, null);
                zone.ZoneName = reader.ReadString();
                // SetDepths stores the depths as read, without the top-and-bottom check in
                // AddZone.
                zone.SetDepths(reader.ReadDouble(), reader.ReadDouble());
                zone.Locked = reader.ReadBoolean();
                foreach (string attribute in zoneSet.attributeNames)
                    zone.set_Attribute(attribute, reader.ReadString());
            }
            zoneSet.ReadColoursAndBeds(reader);
            return zoneSet;
        }
    }

    public partial class WellZone : IZone
    {
        private readonly WellZoneSet zoneSet;
        /// <summary>
        /// Keys ignore case, matching the case-insensitive attribute names of the set.
        /// </summary>
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal WellZone(WellZoneSet zoneSet, string name, double topDepth, double bottomDepth)
        {
            this.zoneSet = zoneSet;
            ZoneName = name;
            SetDepths(topDepth, bottomDepth);
        }

        internal void SetDepths(double topDepth, double bottomDepth)
        {
            TopDepth = topDepth;
            BottomDepth = bottomDepth;
        }

        public string ZoneName { get; set; }

        public int ZoneIndex
        {
            // Position from 1 in depth order, found by sorting all zones on each call. A zone not
            // in its set would give 0.
            get { return Array.IndexOf(zoneSet.Zones.ToArray(), this) + 1; }
        }

        public double TopDepth { get; private set; }

        public double BottomDepth { get; private set; }

        public bool Locked { get; set; }

        public IZoneSet ZoneSet
        {
            get { return zoneSet; }
        }

        /// <summary>The zone's value of the attribute, empty when it has none.</summary>
        public string get_Attribute(string name)
        {
            string value;
            return attributes.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>Sets a value of one of the zone set's attributes.</summary>
        public void set_Attribute(string name, string value)
        {
            // Only names added with AddAttribute may hold values; anything else throws.
            if (!zoneSet.HasAttribute(name))
                throw new ArgumentException("The zone set " + zoneSet.DisplayName + " has no attribute " + name + ".", "name");
            attributes[name] = value;
        }

        /// <summary>
        /// In a parameter set that image analysis makes, parameter n is the zone's value of the
        /// set's n-th attribute; other zone sets hold no parameters.
        /// </summary>
        public IParameter FindParameter(int parameterNumber)
        {
            // AttributeName counts from 1, so parameter 1 is the first attribute.
            string name = zoneSet.ZoneSetType == API.ZoneSet.ImageAnalysis ? zoneSet.AttributeName(parameterNumber) : null;
            return name == null ? null : new AttributeParameter(this, name);
        }
    }
}
