/*
 * Carries five settable values for one event report row; it has no logic or validation.
 */
namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    internal class EventReportInfo
    {
        public int Id { get; set; }
        public System.DateTime Created { get; set; }
        public int Event { get; set; }
        public string Data { get; set; }
        public int Attempt { get; set; }
    }
}
