/*
 * Holds one drilling mud report for a borehole as settable properties with no logic of their own.
 * A report has a required borehole key, a depth interval, optional company and mud type keys, and
 * a long run of optional measured mud properties. Each foreign key sits beside a virtual
 * navigation property of the matching type. Nothing here keeps a key and its navigation property
 * in step, so setting one leaves the other unchanged.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class DrillMudReport : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DrillMudReport()
        {
        }

        /// <summary>
        /// A plain int, so every report carries a borehole key; if it is never set it reads as 0
        /// rather than null.
        /// </summary>
        public int BoreholeId { get; set; }
        /// <summary>
        /// StartDepth and EndDepth are independent nullable values; nothing here requires either to
        /// be set or checks that the start is not deeper than the end.
        /// </summary>
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> CompanyNameId { get; set; }
        public Nullable<int> MudTypeId { get; set; }
        public Nullable<double> TotalCirculationVolume { get; set; }
        public Nullable<double> CirculationPressure { get; set; }
        public Nullable<double> BottomUpTime { get; set; }
        public Nullable<double> MudTankTime { get; set; }
        /// <summary>
        /// Every measurement from here down is nullable, so null means the value was not recorded,
        /// which is distinct from a recorded 0.
        /// </summary>
        public Nullable<double> MudWeight { get; set; }
        public Nullable<double> MudGradient { get; set; }
        public Nullable<double> VolumeInHole { get; set; }
        public Nullable<double> VolumeInPit { get; set; }
        public Nullable<double> WaterLoss { get; set; }
        public Nullable<double> FunnelViscosity { get; set; }
        public Nullable<double> PlasticViscosity { get; set; }
        public Nullable<double> GelStrength10Minutes { get; set; }
        public Nullable<double> GelStrength10Seconds { get; set; }
        public Nullable<double> PhValue { get; set; }
        public Nullable<double> FiltrateAlkalinity { get; set; }
        public Nullable<double> Chlorides { get; set; }
        public Nullable<double> Calcium { get; set; }
        public Nullable<double> SandPercent { get; set; }
        public Nullable<double> SolidPercent { get; set; }
        public Nullable<double> OilPercent { get; set; }
        public Nullable<double> ResistivityMudBht { get; set; }
        public Nullable<double> ResistivityMudFiltrate { get; set; }
        public Nullable<double> MudFiltrateTemperature { get; set; }
        public Nullable<double> YieldPoint { get; set; }
        public Nullable<double> MudCakeThickness { get; set; }
        public Nullable<double> WaterPercent { get; set; }
        public string Comments { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        /// <summary>
        /// Nothing in this class sets the audit fields; whatever creates or saves a report must
        /// fill them itself.
        /// </summary>
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        /// <summary>
        /// The navigation properties are virtual so a derived type can override them; each stays
        /// null until something assigns it.
        /// </summary>
        public virtual Borehole Borehole { get; set; }
        public virtual CompanyName CompanyName { get; set; }
        public virtual MudType MudType { get; set; }
    }
}
