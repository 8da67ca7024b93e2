/*
 * Carries the settings a query runs under: a principal, a model, a unit system, a coordinate
 * reference system, and a string-to-string property map.
 */
using System.Collections.Generic;
using IxteVio.Metamodel;
using IxteVio.Unit;
using IxteVio.Carto;
using IxteVio.Security;

namespace IxteVio.Data
{
    public interface IQueryContext
    {
        IGalriniaPrincipal Principal  
        {
            get;
        }

        IModel Model
        {
            get;
        }

        IUnitSystem UnitSystem
        {
            get;
        }

        ICoordinateReferenceSystem CoordinateSystem
        {
            get;
        }

        IDictionary<string, string> Properties
        {
            get;
        }
    }
}
