/*
 * Names the two query kinds used here: inserting or updating.
 */
using ScriptManagerServer.Core.DBComponent.TableHelpers;

namespace ScriptManagerServer.Core.DBComponent
{
    internal enum QueryType
    {
        Insert,
        Update
    }
}
