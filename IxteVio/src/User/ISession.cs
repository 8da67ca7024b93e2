/*
 * Describes a user session: its name, description, public flag, owner, creation and last-modified
 * times, and query scope. GetQueryContext returns a query context for a vertical domain, either
 * DEPTH (0) or TIME (1).
 */
using System;

using IxteVio.Data;
using IxteVio.Carto;
using IxteVio.Unit;
using IxteVio.Security;

namespace IxteVio.User
{
    public enum VerticalDomain
    {
        DEPTH = 0,
        TIME
    }

    public interface ISession
    {
        string Name
        {
            get;
        }

        string Description
        {
            get;
        }

        bool IsPublic
        {
            get;
        }

        IGalriniaPrincipal Owner
        {
            get;
        }

        DateTime CreateDate
        {
            get;
        }

        DateTime LastModifiedDate
        {
            get;
        }

        IQueryScope QueryScope
        {
            get;
        }

        IQueryContext GetQueryContext(VerticalDomain domain);        
    }
}
