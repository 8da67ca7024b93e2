/*
 * Records a subset name on the execution parameters, then defers to the base step. A non-blank
 * name is rejected for entity types that cannot be split into subsets.
 */
using System;

using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Properties;

namespace Callemex
{
    internal class InSubsetKingdomQueryable<TType> : KingdomQueryable<TType> where TType : class, ICallemexEntity
    {
        private readonly string _subSetName;

        internal InSubsetKingdomQueryable(IKingdomQueryable<TType> previous, string subSetName) : base(previous)
        {
            _subSetName = subSetName;
        }

        public override void ApplyToExecutableContext<TInterim>(ExecutableContext<TInterim> context, ProcessQueryBase kingdom)
        {
            // The test uses the entity type TType, not TInterim. For these six types only a null,
            // empty or whitespace name is accepted.
            if (typeof(FormationTopName).IsAssignableFrom(typeof(TType)) || typeof(LogAlias).IsAssignableFrom(typeof(TType)) ||
                typeof(FaultPolygon).IsAssignableFrom(typeof(TType)) || typeof(LogNameAlias).IsAssignableFrom(typeof(TType)) ||
                typeof(RasterLogAlias).IsAssignableFrom(typeof(TType)) || typeof(RasterLogNameAlias).IsAssignableFrom(typeof(TType)))
            {
                if (!string.IsNullOrWhiteSpace(_subSetName))
                {
                    throw new ArgumentException(Resources.SubsetNotSupported, "subsetName");
                }
            }

            // Parameters are created only when absent. Parameters set earlier are kept, and only
            // their SubsetName is replaced, even by a null name.
            if (context.Parameters == null)
            {
                context.Parameters = new GetParameters();
            }

            context.Parameters.SubsetName = _subSetName;
            base.ApplyToExecutableContext(context, kingdom);
        }
    }
}
