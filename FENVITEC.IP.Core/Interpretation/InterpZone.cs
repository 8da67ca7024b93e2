using System;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Core.Interpretation
{
    /// <summary>A zone of a parameter set: its depths, its name and its parameters, numbered from 1.</summary>
    public partial class InterpZone : IZone
    {
        private readonly Interp owner;

        internal InterpZone(Interp owner, int number, int parameterCount)
        {
            this.owner = owner;
            Number = number;
            ZnName = "";
            Units = "";
            Para = new InterpParameter[parameterCount + 1];
            for (int i = 1; i <= parameterCount; i++)
                Para[i] = new InterpParameter();
        }

        /// <summary>The zone's slot in its parameter set, from 1.</summary>
        public int Number { get; internal set; }

        /// <summary>Parameters by number; element 0 is not used.</summary>
        public InterpParameter[] Para { get; private set; }

        public double Top { get; set; }

        public double Bottom { get; set; }

        public string ZnName { get; set; }

        /// <summary>The depth units of the zone's depths.</summary>
        public string Units { get; set; }

        public string DisplayName
        {
            get { return ZnName; }
        }

        public string ZoneName
        {
            get { return ZnName; }
            set { ZnName = value; }
        }

        public int ZoneIndex
        {
            get { return Number; }
        }

        public double TopDepth
        {
            get { return Top; }
        }

        public double BottomDepth
        {
            get { return Bottom; }
        }

        public bool Locked { get; set; }

        public System.Drawing.Color Color { get; set; }

        public Guid BedID { get; set; }

        public IZoneSet ZoneSet
        {
            get { return owner; }
        }

        /// <summary>A parameter set's zones carry parameters, not attributes.</summary>
        public string get_Attribute(string name)
        {
            return "";
        }

        public void set_Attribute(string name, string value)
        {
            throw new NotSupportedException("The zones of a parameter set have parameters, not attributes.");
        }

        public IParameter FindParameter(int parameterNumber)
        {
            return parameterNumber >= 1 && parameterNumber < Para.Length ? Para[parameterNumber] : null;
        }

        /// <summary>Parameters 1 and up.</summary>
        public System.Collections.Generic.IEnumerable<IParameter> Parameters
        {
            get { return System.Linq.Enumerable.Skip(Para, 1); }
        }

        /// <summary>The picks a parameter set's zone boundaries follow; none until set.</summary>
        public string TopDepthPickName { get; set; } = "";

        public string BottomDepthPickName { get; set; } = "";

        internal void Resize(int parameterCount)
        {
            var para = new InterpParameter[parameterCount + 1];
            for (int i = 1; i <= parameterCount; i++)
                para[i] = i < Para.Length ? Para[i] : new InterpParameter();
            Para = para;
        }
    }
}
