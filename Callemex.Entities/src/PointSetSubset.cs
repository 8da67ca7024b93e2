/*
 * Holds a subset's header id in its own field. The setter keeps a failed assignment as an
 * attempted value with an entity error rather than dropping it.
 */
namespace Callemex.Entities
{
    using System;
    using System.Runtime.Serialization;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// A named subset of the events of a micro-seismic point set. It belongs to the point set header whose id it holds; a
    /// self-tracking entity of the micro-seismic model, holding its values itself.
    /// </summary>
    [DataContract(IsReference = true)]
    internal partial class PointSetSubset : CallemexEntity
    {
        private int _pointSetHeaderId;
        private IKingdomPocoEntity _pocoEntity = new KingdomPocoEntityBase();

        internal override IKingdomPocoEntity ICallemexPocoEntity { get { return _pocoEntity; } }

        [DataMember]
        public int PointSetHeaderId
        {
            // An attempted value takes precedence: with the field at 2 and a failed set to 8, the
            // getter reports 8 until a set succeeds.
            get { return (int)(ChangeTracker.AttemptedValues.ContainsKey("PointSetHeaderId") ? ChangeTracker.AttemptedValues["PointSetHeaderId"] : _pointSetHeaderId); }
            set
            {
                // A recorded error lets the same value through again, so a value that failed
                // before can be set anew.
                if (PointSetHeaderId != value || this.EntityErrors.HasError("PointSetHeaderId"))
                {
                    this.EntityErrors.ClearErrors("PointSetHeaderId");
                    try
                    {
                        // The original value is recorded and the attempted value cleared before
                        // the field is written. A throw from OnPropertyChanged leaves the new
                        // value already in the field.
                        this.ChangeTracker.RecordOriginalValue("PointSetHeaderId", _pointSetHeaderId);
                        ChangeTracker.ClearAttemptedValue("PointSetHeaderId");
                        _pointSetHeaderId = value;
                        OnPropertyChanged("PointSetHeaderId");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("PointSetHeaderId", value);
                        this.AddEntityError("PointSetHeaderId", e);
                    }
                    finally
                    {
                        // Validity may change on either path, so the event is raised in finally.
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        protected override void ClearNavigationProperties()
        {
        }

        public override string EntitySetName
        {
            get { return "PointSetSubsets"; }
        }
    }
}
