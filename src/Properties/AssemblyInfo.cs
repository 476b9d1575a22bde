using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Window Invert")]
[assembly: AssemblyDescription("Lays a colour filter over the foreground window by rules")]
[assembly: AssemblyCompany("windowinvert")]
[assembly: AssemblyProduct("Window Invert")]
[assembly: AssemblyCopyright("")]
[assembly: ComVisible(false)]
[assembly: Guid("6d1f0c52-6a35-4d57-9a43-3f6f0b2f7d11")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
