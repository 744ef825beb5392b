using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Web.UI;

[assembly: AssemblyVersion("0.0.0.0")]
[assembly: System.Runtime.Versioning.TargetFramework(".NETFramework,Version=v4.5", FrameworkDisplayName = ".NET Framework 4.5")]
