using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General information about the LorneRel assembly (shown in the About box).
[assembly: AssemblyTitle("LorneRel")]
[assembly: AssemblyDescription("MCS motion controller setup")]
[assembly: AssemblyProduct("LorneRel")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Tests")]
