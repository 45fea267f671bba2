/*
 * Gathers the application's file extensions and dialog filters, its document and
 * global-configuration paths, and an in-process registry of file names reserved for use.
 * Extensions builds its DocType map on first access. The reservation methods share one locked
 * list, which IsFileNameAvailable checks together with the disk.
 */
using System.Collections.Generic;
using System.IO;

namespace brabevex.I2cStudio
{
    class I2cStudioFiles
    {
        /// <summary>
        /// Fills the shared map once, under a lock on the map itself, with the four document types.
        /// The workspace, global-config and tracer-data extensions are not included. Callers
        /// receive the same mutable instance every time.
        /// </summary>
        public static Dictionary<DocType, string> Extensions
        {
            get
            {
                lock (m_extensions)
                {
                    if (m_extensions.Count == 0)
                    {
                        m_extensions.Add(DocType.MASTER, ExtensionMaster);
                        m_extensions.Add(DocType.TRACER, ExtensionTracer);
                        m_extensions.Add(DocType.NEGATIVE_TESTER, ExtensionNegativeTester);
                        m_extensions.Add(DocType.SCRIPT, ExtensionScript);
                    }
                }

                return m_extensions;
            }
        }

        /// <summary>
        /// A folder named "I2C Studio" in the user's Documents folder. It is computed on each
        /// access and not created here.
        /// </summary>
        public static string DocumentFolder
        {
            get
            {
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "I2C Studio");
            }
        }

        /// <summary>
        /// A fixed file path under the user's local application-data folder. No directory is
        /// created for it here.
        /// </summary>
        public static string GlobalConfigurationFile
        {
            get
            {
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"brabevex EDV Systementwicklung GmbH\I2C Studio\I2cStudio.i2cf");
            }
        }

        /// <summary>
        /// Directory.CreateDirectory also creates missing parent folders and does nothing when the
        /// folder already exists.
        /// </summary>
        public static void CreateDocumentFolder()
        {
            Directory.CreateDirectory(DocumentFolder);
        }

        static Dictionary<DocType, string> m_extensions = new Dictionary<DocType, string>();
        static List<string> m_used_file_names = new List<string>();

        /// <summary>
        /// A path is available only if no file exists there and it has not been marked as used.
        /// Matching is ordinal on the exact string, so two spellings of the same path count as
        /// different.
        /// </summary>
        public static bool IsFileNameAvailable(string path)
        {
            if (File.Exists(path))
            {
                return false;
            }

            lock (m_used_file_names)
            {
                if (m_used_file_names.Contains(path))
                {
                    return false;
                }
            }

            return true;
        }

        public static void MarkFileNameAsUsed(string path)
        {
            lock (m_used_file_names)
            {
                // Duplicates are allowed, and one MarkFileNameAsNotUsed call removes only one
                // entry, so a path marked twice stays reserved.
                m_used_file_names.Add(path);
            }
        }

        public static void MarkFileNameAsNotUsed(string path)
        {
            lock (m_used_file_names)
            {
                if (m_used_file_names.Contains(path))
                {
                    m_used_file_names.Remove(path);
                }
            }
        }

        /// <summary>
        /// Extensions carry no leading dot.
        /// </summary>
        public const string ExtensionMaster = "i2cm";
        public const string ExtensionTracer = "i2ct";
        public const string ExtensionNegativeTester = "i2cn";
        public const string ExtensionScript = "i2cs";
        public const string ExtensionWorkspace = "i2cw";
        public const string ExtensionGlobalConfig = "i2cf";
        public const string ExtensionTracerData = "i2cl";

        /// <summary>
        /// Filter strings use the file-dialog "description|pattern" form, and several can be joined
        /// with "|".
        /// </summary>
        public const string FilterMaster = "Master (*.i2cm)|*.i2cm";
        public const string FilterTracer = "Tracer (*.i2ct)|*.i2ct";
        public const string FilterNegativeTester = "Negative Tester (*.i2cn)|*.i2cn";
        public const string FilterScript = "Script (*.i2cs)|*.i2cs";
        public const string FilterWorkspace = "Workspace (*.i2cw)|*.i2cw";
        public const string FilterGlobalConfig = "Global Configuration (*.i2cf)|*.i2cf";
        public const string FilterTracerData = "Tracer Data (*.i2cl)|*.i2cl";
    }
}
