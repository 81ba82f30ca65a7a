/*
 * Contract for setting named string parameters and reading them all back as one string.
 */
namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    interface IStringParamsSupportable
    {
        void SetParam(string name, string value);
        string GetParamsAsString();
    }

}
