using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("I2C Studio")]
[assembly: AssemblyDescription("")]
// Read by ToolMethods.GetAssemblyConfiguration as "key=value,key=value": a release build with no
// "expires" key, so VerifyExpirationDate finds no expiration date.
[assembly: AssemblyConfiguration("release=true")]
[assembly: AssemblyCompany("brabevex EDV Systementwicklung GmbH")]
[assembly: AssemblyProduct("I2C Studio")]
[assembly: AssemblyCopyright("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
