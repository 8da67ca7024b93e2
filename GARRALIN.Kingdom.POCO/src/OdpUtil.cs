using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.SqlServer;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace GARRALIN.Kingdom.POCO
{
    /// <summary>
    /// Registers the managed Oracle driver at run time, loads its assemblies and sets the Entity
    /// Framework configuration.
    /// </summary>
    public static class OdpUtil
    {
        public static void LoadOracleDriver()
        {
            const string ODP_NET_MANAGED_PROVIDER = "Oracle.ManagedDataAccess.Client";

            // Forces the provider table to be built, so the private field read next is already
            // filled.
            System.Data.Common.DbProviderFactories.GetFactoryClasses();

            // Create ODP DataRow 
            DataTable dataTable = (DataTable)typeof(DbProviderFactories).GetField("_providerTable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Drops any existing entry for the provider first; adding a second row with the same
            // invariant name would clash.
            foreach (DataRow row in dataTable.Rows)
            {
                if (string.Compare((string)row["InvariantName"], ODP_NET_MANAGED_PROVIDER, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase) == 0)
                {
                    dataTable.Rows.Remove(row);
                    // Stops at once because removing a row while enumerating would break the loop.
                    break;
                }
            }

            DataRow dataRowODP = dataTable.NewRow();

            dataRowODP["Name"] = "ODP.NET, Managed Driver";
            dataRowODP["InvariantName"] = "Oracle.ManagedDataAccess.Client";
            dataRowODP["Description"] = "Oracle Data Provider for .NET, Managed Driver";
            dataRowODP["AssemblyQualifiedName"] = "Oracle.ManagedDataAccess.Client.OracleClientFactory, Oracle.ManagedDataAccess, Version=4.122.1.0, Culture=neutral, PublicKeyToken=89b483f429c47342";

            dataTable.Rows.Add(dataRowODP);

            // Assemblies are looked up beside the assembly that calls this method.
            string codePath = System.IO.Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);

            //Load Primary Assembly First
            var assemblyNameOfOracle = new AssemblyName("Oracle.ManagedDataAccess") { Version = new System.Version("4.122.1.0") };
            assemblyNameOfOracle.SetPublicKeyToken(new AssemblyName("x, PublicKeyToken=89b483f429c47342").GetPublicKeyToken());
            assemblyNameOfOracle.CultureInfo = CultureInfo.InvariantCulture;
            assemblyNameOfOracle.CodeBase = Path.Combine(codePath, "Oracle.ManagedDataAccess.dll");

            // The driver is loaded before its Entity Framework companion, which depends on it.
            Assembly.Load(assemblyNameOfOracle);


            //Load Secondary Assembly
            var assemblyNameOfOracleEF = new AssemblyName("Oracle.ManagedDataAccess.EntityFramework") { Version = new System.Version("6.122.1.0") };
            assemblyNameOfOracleEF.SetPublicKeyToken(new AssemblyName("x, PublicKeyToken=89b483f429c47342").GetPublicKeyToken());
            assemblyNameOfOracleEF.CultureInfo = CultureInfo.InvariantCulture;
            assemblyNameOfOracleEF.CodeBase = Path.Combine(codePath, "Oracle.ManagedDataAccess.EntityFramework.dll");

            Assembly.Load(assemblyNameOfOracleEF);
             
            //Oracle requires a specific db config class that will emit the necessary provider dependancy statements
            DbConfiguration.SetConfiguration(Assembly.LoadFrom(Path.Combine(codePath, "GARRALIN.Kingdom.SDK.EntityDbConfig.dll")).CreateInstance("GARRALIN.Kingdom.SDK.EntityDbConfig.PocoDbConfig") as DbConfiguration);
        }
    }


    /// <summary>
    /// Picks the Oracle configuration if its assembly loads, else falls back to SQL Server.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class)]
    public sealed class OracleDbConfigTypeAttribute : DbConfigurationTypeAttribute
    {
        public OracleDbConfigTypeAttribute() : base(OracleConfigurationType) { }

        public static Type OracleConfigurationType
        {
            get
            {
                Type configurationType = null;


                try
                {
                    configurationType = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location), "GARRALIN.Kingdom.SDK.EntityDbConfig.dll")).CreateInstance("GARRALIN.Kingdom.SDK.EntityDbConfig.PocoDbConfig").GetType();
                }
                catch (System.Exception)
                {
                    return typeof(SqlDbConfiguration);
                }

                return configurationType;
            }
        }
    }


    /// <summary>
    /// SQL Server fallback with the default connection factory and provider services. A connection
    /// whose provider (in the configured connection string) is System.Data.SQLite.EF6 runs on
    /// SQLite instead.
    /// </summary>
    class SqlDbConfiguration : DbConfiguration
    {
        public SqlDbConfiguration()
        {
            SetDefaultConnectionFactory(new SqlConnectionFactory());
            SetProviderServices("System.Data.SqlClient", SqlProviderServices.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite.EF6", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            // The object contexts of the Kingdom SDK name SQLite by the invariant of its provider
            // for the Entity Framework of .NET 4; a context that shares their model runs on the
            // same SQLite provider here.
            SetProviderFactory("System.Data.SQLite.Linq", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite.Linq", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetProviderFactoryResolver(new SQLiteFactoryResolver());
        }

        /// <summary>
        /// A SQLite connection does not name its own factory, so it is given the SQLite one; any
        /// other connection keeps the usual lookup.
        /// </summary>
        private class SQLiteFactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                return connection is SQLiteConnection ? SQLiteProviderFactory.Instance : DbProviderFactories.GetFactory(connection);
            }
        }
    }
}
