using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("integritydl")]
[assembly: AssemblyDescription("Downloads a copied link and checks the file's size and checksum")]
[assembly: AssemblyCompany("integritydl")]
[assembly: AssemblyProduct("integritydl")]
[assembly: AssemblyCopyright("")]
[assembly: ComVisible(false)]
[assembly: InternalsVisibleTo("integritydl.Tests")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
