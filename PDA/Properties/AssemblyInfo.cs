using System.Reflection;

[assembly: AssemblyTitle("PDA")]
[assembly: AssemblyProduct("PDA")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
