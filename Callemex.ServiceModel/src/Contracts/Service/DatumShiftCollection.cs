using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Callemex.ServiceModel.Contracts.Service
{
    /// <summary>
    /// A collection of datum shift steps.
    /// </summary>
    [CollectionDataContract]
    public class DatumShiftCollection : Collection<DatumShiftStep>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatumShiftCollection"/> class.
        /// </summary>
        public DatumShiftCollection()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatumShiftCollection"/> class.
        /// </summary>
        /// <param name="shifts">The shifts.</param>
        public DatumShiftCollection(IEnumerable<DatumShiftStep> shifts)
        {
            // A null sequence is rejected up front; an empty one just gives an empty collection.
            if (shifts == null)
            {
                throw new ArgumentNullException("shifts");
            }

            // Steps are added in the order given, and that order is kept as the order of the
            // workflow. Null items and duplicates are added as they are.
            foreach (var shift in shifts)
            {
                Add(shift);
            }
        }
    }
}
