/*
 * Shared base for resolvers matched by simple name: a subclass supplies the file lookup in
 * Resolve, while name matching and the ToString text come from here.
 */
using System;
using System.Diagnostics.Contracts;
using System.Reflection;
using FENVITEC.IP.Services.Interfaces.CustomAssemblyResolver;

namespace FENVITEC.IP.Fenlevex.CustomAssemblyResolver {
    abstract class AssemblyResolverBase : IAssemblyResolver {
        protected AssemblyResolverBase(string name) {
            AssemblyName = name;
        }

        protected string AssemblyName { get; private set; }
        protected abstract string ResolutionType { get; }

        public bool IsApplicable(string name) {
            string[] tokens = name.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if ( tokens.Length >= 1 )
                return tokens[0].Trim().Equals(AssemblyName, StringComparison.InvariantCultureIgnoreCase);
            return false;
        }

        public abstract Assembly Resolve(string folder);

        public override string ToString () {
			return string.Format ("{0}, {1}", AssemblyName, ResolutionType);
			}
		}
	}
