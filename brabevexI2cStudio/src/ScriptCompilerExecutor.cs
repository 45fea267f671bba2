using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Compiles a small C# program from source code and runs it with administrator rights, as the
    /// scheduler settings use it to store the local scheduler's configuration. The program is
    /// written beside the studio, so it finds the same API assemblies.
    /// </summary>
    public class ScriptCompilerExecutor
    {
        private string m_exe_path;

        /// <summary>
        /// The C# source of the program (with a Main method)
        /// </summary>
        public string SourceCode { get; set; }

        /// <summary>
        /// Paths of the assemblies the program references
        /// </summary>
        public string[] ReferenceAssemblies { get; set; }

        /// <summary>
        /// The compiler's error texts of the last Compile, null before it
        /// </summary>
        public string[] Error { get; private set; }

        /// <summary>
        /// Compiles SourceCode into an executable; the errors go to Error.
        /// </summary>
        public void Compile()
        {
            m_exe_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "i2cstudio_" + Guid.NewGuid().ToString("N") + ".exe");

            CompilerParameters parameters = new CompilerParameters(ReferenceAssemblies ?? new string[0], m_exe_path);
            parameters.GenerateExecutable = true;
            parameters.GenerateInMemory = false;
            parameters.CompilerOptions = "/target:winexe";

            using (CodeDomProvider provider = CodeDomProvider.CreateProvider("CSharp"))
            {
                CompilerResults results = provider.CompileAssemblyFromSource(parameters, SourceCode);
                List<string> errors = new List<string>();
                foreach (CompilerError error in results.Errors)
                {
                    if (!error.IsWarning)
                    {
                        errors.Add(error.ToString());
                    }
                }
                Error = errors.ToArray();
            }
        }

        /// <summary>
        /// Runs the compiled program with administrator rights and waits until it has ended.
        /// </summary>
        public void ExecuteElevated()
        {
            ProcessStartInfo start_info = new ProcessStartInfo(m_exe_path);
            start_info.UseShellExecute = true;
            start_info.Verb = "runas";
            using (Process process = Process.Start(start_info))
            {
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Deletes the compiled program.
        /// </summary>
        public void Delete()
        {
            if (m_exe_path != null && File.Exists(m_exe_path))
            {
                File.Delete(m_exe_path);
            }
        }
    }
}
