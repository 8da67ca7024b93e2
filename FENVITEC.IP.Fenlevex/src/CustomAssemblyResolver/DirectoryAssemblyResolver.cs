/*
 * Resolves assemblies found as .dll or .exe files in one subdirectory of a base directory.
 * IsApplicable probes the disk and remembers the matching path, and Resolve loads that remembered
 * path. Resolve must therefore directly follow a successful IsApplicable on the same instance.
 */
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System;
using FENVITEC.IP.Services.Interfaces.CustomAssemblyResolver;

namespace FENVITEC.IP.Fenlevex.CustomAssemblyResolver
{
	public class DirectoryAssemblyResolver : IAssemblyResolver
	{
		private readonly string _binPath;
		private readonly string _directoryPath;
		private string _currentAssemblyFilePath;

		public DirectoryAssemblyResolver(string binPath, string subDirectoryPath)
		{
			_binPath = binPath;
			_directoryPath = subDirectoryPath;
		}

		public bool IsApplicable(string name)
		{
			string[] tokens = name.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			if ( tokens.Length < 1 )
				return false;
			var assemblyFile = Path.Combine(_binPath, _directoryPath, tokens[0]);
			foreach ( var extension in new[] { ".dll", ".exe" } )
			{
				_currentAssemblyFilePath = assemblyFile + extension;
				if ( File.Exists(_currentAssemblyFilePath) )
				{
					Trace.WriteLine("Resolving " + name + " to " + _currentAssemblyFilePath, nameof(DirectoryAssemblyResolver));
					return true;
				}
			}
			_currentAssemblyFilePath = null;
			return false;
		}

		/// <summary>
		/// Ignores its argument. Load errors are traced and give null, and the remembered path is
		/// cleared either way.
		/// </summary>
		public Assembly Resolve(string notUsed)
		{
			try
			{
				var assembly = Assembly.LoadFrom(_currentAssemblyFilePath);
				Trace.WriteLine("Loaded " + _currentAssemblyFilePath + " with assembly full name " + assembly.FullName, nameof(DirectoryAssemblyResolver));
				return assembly;
			}
			catch ( Exception e )
			{
				Trace.TraceError(string.Format("{0}: Error loading {1}\r\n   {2}", nameof(DirectoryAssemblyResolver), _currentAssemblyFilePath, e));
			}
			finally
			{
				_currentAssemblyFilePath = null;
			}
			return null;
		}
	}
}
