using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("Advantech Motion Component")]
[assembly: AssemblyDescription("Advantech Motion ActiveX Component used in Visual Studio .NET IDE.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Advantech")]
[assembly: AssemblyProduct("Advantech Motion Component")]
[assembly: AssemblyCopyright("Advantech Automation Corporation 2007-2012")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("5C3D0C16-89BE-4CE2-AF71-50801FBC7C5E")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("1.2.8.0")]
