/*
 * Outcome of an Upload1C operation: succeeded, failed, or was canceled.
 */
using ScriptManagerServer.Core.DBComponent.TableHelpers;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
    enum Upload1CResult
    {
        Success,
        Error,
        Canceled
    }
}
