/*
 * Extends the ADO.NET DbCommand base with abstract members that a concrete provider must
 * implement. These cover fetch and row limits, queries that return a GalriniaDbDataReader, and
 * updates that return an int. They also give typed access to the command's connection, parameter
 * collection, reader and query context.
 */
namespace IxteVio.Data
{
    public abstract class GalriniaDbCommand : System.Data.Common.DbCommand
    {
        /// <see cref="IDbCommand.FetchSize"/>
        public abstract int FetchSize { get; set; }

         /// <see cref="IDbCommand.MaxRows"/>
         public abstract int MaxRows { get; set; }

        /// <see cref="IDbCommand.ExecuteGalriniaQuery"/>
        public abstract GalriniaDbDataReader ExecuteGalriniaQuery();

         /// <see cref="IDbCommand.ExecuteUpdate"/>
        public abstract int ExecuteUpdate();

        /// <see cref="IDbCommand.GalriniaDataReader"/>
        public abstract GalriniaDbDataReader GalriniaDataReader { get; }

         /// <see cref="IDbCommand.GalriniaConnection"/>
         public abstract GalriniaDbConnection GalriniaConnection { get; }

         /// <see cref="IDbCommand.QueryContext"/>
         public abstract IQueryContext QueryContext { get; }
 
         /// <see cref="IDbCommand.GalriniaParameterCollection"/>
         public abstract GalriniaDbParameterCollection GalriniaParameterCollection { get; }

        /// <summary>
        /// Is abstract, so every concrete subclass decides what closing the command does.
        /// </summary>
        public abstract void Close();
    }
}
