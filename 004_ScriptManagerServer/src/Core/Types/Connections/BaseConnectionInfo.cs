namespace ScriptManagerServer.Core.Types.Connections
{
    /// <summary>
    /// Server side of the connection settings: each kind is kept in the config DB as one
    /// parameter string (ConnectionTableHelper).
    /// </summary>
    public abstract partial class BaseConnectionInfo
    {
        public abstract void LoadParamsFromString(string paramsString);

        public abstract string GetParamsAsString();
    }
}
