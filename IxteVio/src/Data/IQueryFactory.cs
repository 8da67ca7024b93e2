using System.Collections;
using System.Collections.Generic;
using IxteVio.Metamodel;
using IxteVio.Unit;
using IxteVio.Carto;
using IxteVio.Security;

namespace IxteVio.Data
{
    public interface IQueryFactory
    {
        /// <summary>
        /// Short form without principal or model. Those are then left to the implementation.
        /// </summary>
        IQueryContext CreateQueryContext(IUnitSystem unitSystem, 
            ICoordinateReferenceSystem coordinateSystem,
            IDictionary<string, string> properties);

        IQueryContext CreateQueryContext(IGalriniaPrincipal principal, IModel model,
             IUnitSystem unitSystem, 
            ICoordinateReferenceSystem coordinateSystem,
            IDictionary<string, string> properties);

        /// <summary>
        /// Creates a IQueryScope for the given data source.
        /// </summary>
        /// <returns>
        /// A query scope for the given information.
        /// </returns>
        IQueryScope CreateQueryScope(IDataSourceDefinition dataSource);

        /// <summary>
        /// Scope of one project, implicitly including its data source.
        /// </summary>
        IQueryScope CreateQueryScope(IProjectDefinition project); 
        
        /// <summary>
        /// Mixed scope. Both arrays may be given together.
        /// </summary>
        IQueryScope CreateQueryScope(IDataSourceDefinition[] dataSources, 
            IProjectDefinition[] projects);

        /// <summary>
        /// Creates a IQueryScope containing all the projects represented
        /// in the array of DataKeys.
        /// </summary>
        /// <returns>
        /// A query scope for the given array of DataKeys.
        /// </returns>
        IQueryScope CreateQueryScope(IDataKey[] dataKeys);
    }
}
