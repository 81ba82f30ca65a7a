namespace ScriptManagerServer
{
    /// <summary>
    /// Members follow declaration order and may be kept in service log records; add new ones only
    /// at the end.
    /// </summary>
    public enum ServiceLogScenarioError
    {
        Success,                    // Выполнен успешно
        CompletedWithError,         // Выполнен с ошибкой
        StopWithError,              // Выполнен с ошибкой (Остановлен)
        Canceled                    // Отменен пользователем
    }

    /// <summary>
    /// Same ordering rule as ServiceLogScenarioError: append new members at the end.
    /// </summary>
    public enum ServiceLogTaskError
    {
        Success,                    // Выполнен успешно
        Error,                      // Выполнен с ошибкой
        Canceled                    // Отменен пользователем
    }
}
