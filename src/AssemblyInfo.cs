#region Using Directives

using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#endregion

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("SCM854")]

[assembly: AssemblyVersion("1.0.6.0")]
[assembly: AssemblyFileVersionAttribute("1.0.6.0")]

#region Compact Framework

#if COMPACTFRAMEWORK

[assembly: ComVisible(false)]

#endif

#endregion
