namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// Code pages the service names when it reads or writes script and plan files; any other
    /// value is a code page id as it is.
    /// </summary>
    internal enum CodePageValue
    {
        /// <summary>
        /// Not a code page: the OEM code page of the installed UI culture.
        /// </summary>
        Script_Default = 0,
        /// <summary>
        /// DOS Cyrillic (the console code page of a Russian Windows).
        /// </summary>
        _866 = 866
    }
}
