using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.ScriptExecutor
{
    // Запуск сценария по его ID.
    internal interface IScenarioLauncher
    {
        // Запустить сценарий заданного ID.
        // false — сценарий не стартовал, сообщение в errorMessage.
        bool StartScenario(int scenarioId, bool startBySchedule, out string errorMessage);
    }

}
