// Stand-in for the version file of the solution that the patcher deploys.
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("SampleApp")]
[assembly: AssemblyProduct("SampleApp")]
[assembly: ComVisible(false)]

// [assembly: AssemblyVersion("1.0.*")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
