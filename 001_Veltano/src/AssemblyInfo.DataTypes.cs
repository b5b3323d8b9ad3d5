using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("VELTANO.Core.Library.Common")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("4bf4d7bc-86fc-4997-b332-b79050827b16")]

// Information about this assembly is defined by the following attributes. 
// Change them to the values specific to your project.
[assembly: AssemblyDescription("Contains common utitilities")]

// The assembly version has the format "{Major}.{Minor}.{Build}.{Revision}".
[assembly: AssemblyVersion("1.0.2.82")]
[assembly: AssemblyCompany("VELTANO")]
[assembly: AssemblyProduct("DataTypes")]
[assembly: AssemblyCopyright("Copyright © Veltano 2010")]
[assembly: AssemblyTrademark("Veltano")]
[assembly: AssemblyCulture("")]
[assembly: CLSCompliant(true)]
