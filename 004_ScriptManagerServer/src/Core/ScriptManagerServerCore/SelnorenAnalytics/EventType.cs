/*
 * Telemetry event kinds, each pinned to an explicit numeric value.
 */
namespace ScriptManagerServer.Core.ScriptManagerServerCore.SelnorenAnalytics
{
    /// <summary>
    /// Тип события телеметрии.
    /// </summary>
    internal enum EventType
    {
        /// <summary>
        /// None is -1 so it stays apart from the real events, which are numbered from 0.
        /// </summary>
        None = -1,
        InstallationStarted = 0,
        InstallationFinished = 1,
        DeinstallationStarted = 2,
        DeinstallationFinished = 3,
        ServerRegistered = 4,
        TrialExpired = 5,
        LicenceActivated = 6,
        LicenceDeactivated = 7
    }
}
