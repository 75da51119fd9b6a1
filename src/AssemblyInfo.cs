using System.Reflection;
using System.Runtime.CompilerServices;
using System.Resources;

// Information about this assembly is defined by the following attributes.
// Change them to the values specific to your project.

[assembly: AssemblyTitle("OprDUklient")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("BELDAVIK")]
[assembly: AssemblyProduct("OprDUklient")]
[assembly: AssemblyCopyright("bratalin")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: NeutralResourcesLanguage("en")]

// The assembly version has following format :
//
// Major.Minor.Build.Revision
//
[assembly: AssemblyVersion("1.0.0.0")]
