/*
 * Declared from Trace to Error, so underlying values rise from 0 to 4.
 */
namespace ScriptManagerServer.Core
{
  /// <summary>Уровни журнала selnoren.log.</summary>
  internal enum SelnorenLogLevel
  {
    Trace,
    Debug,
    Info,
    Warning,
    Error
  }
}
