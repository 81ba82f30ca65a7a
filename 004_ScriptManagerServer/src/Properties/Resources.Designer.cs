//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx: the T-SQL scripts kept in Properties/SQL/*.sql.
//------------------------------------------------------------------------------

namespace ScriptManagerServer.Properties {
    using System;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ScriptManagerServer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   T-SQL scripts read by SQLScriptsMaster, each under a [ScriptName = "..."] line (SQL\SQLServerScripts.sql).
        /// </summary>
        internal static string SQLServerScripts {
            get {
                return ResourceManager.GetString("SQLServerScripts", resourceCulture);
            }
        }

        /// <summary>
        ///   Stand-in script for the Ola Hallengren object CommandExecute (SQL\Ola2008_CommandExecute.sql).
        /// </summary>
        internal static string Ola2008_CommandExecute {
            get {
                return ResourceManager.GetString("Ola2008_CommandExecute", resourceCulture);
            }
        }

        /// <summary>
        ///   Stand-in script for the Ola Hallengren object CommandLog (SQL\Ola2008_CommandLog.sql).
        /// </summary>
        internal static string Ola2008_CommandLog {
            get {
                return ResourceManager.GetString("Ola2008_CommandLog", resourceCulture);
            }
        }

        /// <summary>
        ///   Stand-in script for the Ola Hallengren object DatabaseBackup (SQL\Ola2008_DatabaseBackup.sql).
        /// </summary>
        internal static string Ola2008_DatabaseBackup {
            get {
                return ResourceManager.GetString("Ola2008_DatabaseBackup", resourceCulture);
            }
        }

        /// <summary>
        ///   Stand-in script for the Ola Hallengren object DatabaseIntegrityCheck (SQL\Ola2008_DatabaseIntegrityCheck.sql).
        /// </summary>
        internal static string Ola2008_DatabaseIntegrityCheck {
            get {
                return ResourceManager.GetString("Ola2008_DatabaseIntegrityCheck", resourceCulture);
            }
        }

        /// <summary>
        ///   Stand-in script for the Ola Hallengren object IndexOptimize (SQL\Ola2008_IndexOptimize.sql).
        /// </summary>
        internal static string Ola2008_IndexOptimize {
            get {
                return ResourceManager.GetString("Ola2008_IndexOptimize", resourceCulture);
            }
        }

        /// <summary>
        ///   Stand-in script for the Ola Hallengren object CommandExecute (SQL\OlaCurrent_CommandExecute.sql).
        /// </summary>
        internal static string OlaCurrent_CommandExecute {
            get {
                return ResourceManager.GetString("OlaCurrent_CommandExecute", resourceCulture);
            }
        }

        /// <summary>
        ///   Stand-in script for the Ola Hallengren object CommandLog (SQL\OlaCurrent_CommandLog.sql).
        /// </summary>
        internal static string OlaCurrent_CommandLog {
            get {
                return ResourceManager.GetString("OlaCurrent_CommandLog", resourceCulture);
            }
        }

        /// <summary>
        ///   Stand-in script for the Ola Hallengren object DatabaseBackup (SQL\OlaCurrent_DatabaseBackup.sql).
        /// </summary>
        internal static string OlaCurrent_DatabaseBackup {
            get {
                return ResourceManager.GetString("OlaCurrent_DatabaseBackup", resourceCulture);
            }
        }

        /// <summary>
        ///   Stand-in script for the Ola Hallengren object DatabaseIntegrityCheck (SQL\OlaCurrent_DatabaseIntegrityCheck.sql).
        /// </summary>
        internal static string OlaCurrent_DatabaseIntegrityCheck {
            get {
                return ResourceManager.GetString("OlaCurrent_DatabaseIntegrityCheck", resourceCulture);
            }
        }

        /// <summary>
        ///   Stand-in script for the Ola Hallengren object IndexOptimize (SQL\OlaCurrent_IndexOptimize.sql).
        /// </summary>
        internal static string OlaCurrent_IndexOptimize {
            get {
                return ResourceManager.GetString("OlaCurrent_IndexOptimize", resourceCulture);
            }
        }
    }
}
