using System.ServiceProcess;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager
{
    public enum ScriptsExistingStatus
    {
        /// <summary>
        /// Ordered by coverage, so a larger value means more of the package was found.
        /// </summary>
        NoScriptsInstalled = 0,             // ни одного скрипта из пакета не обнаружено
        SomeScriptsInstalled = 1,           // часть скриптов из пакета обнаружено
        AllScriptsinstalled = 2             // все скрипты из пакета обнаружены
    }
}
