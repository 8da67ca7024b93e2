using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyVersion("5.3.0.27602")]
[assembly: AssemblyFileVersion("5.3.0.27602")]
[assembly: AssemblyCompany("Northwind Subsurface Co.")]
[assembly: AssemblyConfiguration("legacy")]
[assembly: AssemblyCopyright("Copyright © 2014 Northwind Subsurface Co. All rights reserved.")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyProduct("FENVITEC.IP.ImageAnalysis.FractureAnalysis.UI")]
[assembly: AssemblyTitle("FENVITEC.IP.ImageAnalysis.FractureAnalysis.UI")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyDelaySign(false)]
[assembly: ComVisible(false)]
[assembly: Guid("6c77992b-613b-4883-8e9c-e452c98c0cf2")]
