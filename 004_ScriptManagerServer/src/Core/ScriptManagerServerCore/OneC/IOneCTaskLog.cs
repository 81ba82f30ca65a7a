namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
    // контракт «куда писать строки диагностики»
    interface IOneCTaskLog
    {
        /// <summary>
        /// dbStringName names a message text; fallbackFormat is used with args as a format string
        /// when that text is absent.
        /// </summary>
        void Write(bool isError, string dbStringName, string fallbackFormat, params object[] args);
    }
}
