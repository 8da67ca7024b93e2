/*
 * Hooks the current AppDomain's AssemblyResolve event and answers failed loads by asking an
 * ordered list of resolvers. The list starts with fixed architecture-specific and
 * version-independent resolvers. SetupAppDomainResolver appends one directory resolver per probing
 * path read from the application configuration file, and RegisterAssemblyResolver appends further
 * ones. On each request the first resolver whose IsApplicable accepts the name decides the
 * outcome: either its assembly is returned, or a load failure is reported and thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

using FENVITEC.IP.Services.Interfaces.CustomAssemblyResolver;
using FENVITEC.Utils;

namespace FENVITEC.IP.Fenlevex.CustomAssemblyResolver
{
    public class CustomAssemblyResolver : ICustomAssemblyResolverService
    {
        /// <summary>
        /// Order matters: earlier entries are asked first, so these fixed resolvers take precedence
        /// over configured and registered ones.
        /// </summary>
        readonly List<IAssemblyResolver> assemblyResolvers = new List<IAssemblyResolver> {
            new ArchitectureSpecificAssemblyResolver("IxteVio.NET2"),
            new ArchitectureSpecificAssemblyResolver("Bytescout.PDF"),
            // All versions of AForge will be resolves at runtime by version independent resolvers
            new VersionIndependentAssemblyResolver("AForge"),
            new VersionIndependentAssemblyResolver("AForge.Imaging"),
            new VersionIndependentAssemblyResolver("AForge.Math")
        };

        public void RegisterAssemblyResolver(IAssemblyResolver resolver)
        {
            if ( resolver == null )
                throw new ArgumentNullException("resolver");
            // A resolver already in the list, by its own equality, is not added again.
            if ( !assemblyResolvers.Contains(resolver) )
                assemblyResolvers.Add(resolver);
        }

        public void SetupAppDomainResolver()
        {
            // Adds the probing resolvers before subscribing, so they are present for the very
            // first request.
            AddVersionIndependentProbingPathResolvers();
            AppDomain.CurrentDomain.AssemblyResolve += Resolve;
        }

        private void AddVersionIndependentProbingPathResolvers()
        {
            string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            try
            {
                if ( !String.IsNullOrWhiteSpace(config) && File.Exists(config) )
                {
                    XDocument doc = XDocument.Load(config);
                    // Reads privatePath from runtime/assemblyBinding/probing in the asm.v1
                    // namespace. A missing element gives an empty string and no resolvers, and any
                    // exception is traced without being rethrown.
                    string paths = doc
                                        .Element("configuration")
                                        ?.Element("runtime")
                                        ?.Element(XName.Get("assemblyBinding", "urn:schemas-microsoft-com:asm.v1"))
                                        ?.Element(XName.Get("probing", "urn:schemas-microsoft-com:asm.v1"))?.Attribute("privatePath").Value
                                        ?? "";
                    string binDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    // A privatePath of "lib;plugins" adds two resolvers, both rooted at this
                    // assembly's directory.
                    foreach ( var path in paths.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries) )
                    {
                        assemblyResolvers.Add(new DirectoryAssemblyResolver(binDir, path));
                    }
                }
            }
            catch ( Exception e )
            {
                Trace.TraceError(string.Format("{0}: Error adding version independent probing path resolvers.\r\n{1}", nameof(CustomAssemblyResolver), e));
            }
        }

        public Assembly Resolve(object sender, ResolveEventArgs args)
        {
            // assembly resolution in the applibrary method requires clean up. 
            // https://connect.microsoft.com/VisualStudio/feedback/details/636031/assembly-resolution-and-system-data-datasetextensions
            if ( args.Name.StartsWith("expression_host") )
                return null;

            try
            {
                string binPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if ( !string.IsNullOrEmpty(binPath) )
                {
                    foreach ( var assemblyResolver in assemblyResolvers )
                    {
                        // The first applicable resolver ends the search; later resolvers are not
                        // tried even if this one fails.
                        if ( assemblyResolver.IsApplicable(args.Name) )
                        {
                            var result = assemblyResolver.Resolve(binPath);
                            if ( result != null )
                                return result;
                            else
                            {
                                // Caught below, reported, then rethrown to the runtime.
                                throw new FileLoadException("Assembly not found.", args.Name);
                            }
                        }
                    }
                }
                // Returning null tells the runtime that this handler could not resolve the name.
                return null;
            }
            catch ( Exception ex )
            {
                ReportError(args.Name, ex);
                throw;
            }
        }

        private void ReportError(string name, Exception ex)
        {
            string innerMessage = string.Format("Error resolving assembly: {0}.", name);
            var handler = new TExceptionHandler(innerMessage, ex);
        }
    }
}
