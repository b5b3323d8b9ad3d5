using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Veltano.Floppy")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("VELTANO Bilgisayar")]
[assembly: AssemblyProduct("Veltano.Floppy")]
[assembly: AssemblyCopyright("Copyright © 2010")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]

[assembly: AssemblyVersion("1.0.2.82")]
[assembly: AssemblyFileVersion("1.0.2.82")]

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Veltano.Floppy.Tests")]
