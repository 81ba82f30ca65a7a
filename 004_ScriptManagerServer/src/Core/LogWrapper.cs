using System;

using NLog;

namespace ScriptManagerServer.Core
{
  /// <summary>
  /// Sends messages to NLog by SelnorenLogLevel and does nothing when no logger is set. Levels other
  /// than the four handled are ignored.
  /// </summary>
  internal class LogWrapper
  {
    private readonly Logger _log;

    public LogWrapper(Logger log)
    {
      _log = log;
    }

    public Logger Logger { get { return _log; } }

    public void LogMsg(SelnorenLogLevel level, string format, params object[] args)
    {
      if (_log == null)
        return;

      if (level == SelnorenLogLevel.Debug)
      {
        _log.Debug(format, args);
      }
      else if (level == SelnorenLogLevel.Info)
      {
        _log.Info(format, args);
      }
      else if (level == SelnorenLogLevel.Warning)
      {
        _log.Warn(format, args);
      }
      else if (level == SelnorenLogLevel.Error)
      {
        _log.Error(format, args);
      }
    }

    public void LogException(SelnorenLogLevel level, string message, Exception e)
    {
      if (_log == null)
        return;

      if (level == SelnorenLogLevel.Debug)
      {
        _log.DebugException(message, e);
      }
      else if (level == SelnorenLogLevel.Info)
      {
        // Info, Warn and Error get the exception through an exception
        // overload.
        _log.InfoException(message, e);
      }
      else if (level == SelnorenLogLevel.Warning)
      {
        _log.WarnException(message, e);
      }
      else if (level == SelnorenLogLevel.Error)
      {
        _log.ErrorException(message, e);
      }
    }
  }
}
