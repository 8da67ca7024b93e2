/*
 * Creates Oracle.ManagedDataAccess OracleParameter objects at run time through DynInvoker, which
 * loads that assembly once in the static constructor. OracleAdministratorScripts passes the
 * returned objects as bound parameters to its SQL queries.
 */
using System;
using System.Data;
using Callemex;

namespace GARRALIN.Security.Accessor
{
    internal class OracleParameterBuilder
    {
        private static readonly DynInvoker Invoker;
        static OracleParameterBuilder()
        {
            Invoker = new DynInvoker("Oracle.ManagedDataAccess.dll");
        }

        public static object BuildParameter(string name, object value)
        {
            // No references to Oracle.ManagedDataAccess are wanted here, so the parameter is created dynamically
            var parameter = Invoker.CreateInstance("OracleParameter");

            // DbType is parsed from the CLR type name: a string gives DbType.String and an int
            // gives Int32. A null value throws, and so does a type whose name matches no DbType
            // member.
            DynInvoker.SetProperty(
                parameter, "DbType",
                (DbType)Enum.Parse(typeof(DbType), value.GetType().Name));

            DynInvoker.SetProperty(
                parameter, "Value", value);

            DynInvoker.SetProperty(
                parameter, "ParameterName", name);

            return parameter;
        }
    }
}
