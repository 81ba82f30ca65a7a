/*
 * Closes out scenario runs that the service log still shows as unfinished. It reads the unfinished
 * scenarios once and does nothing if there are none. For each one it first appends a localized
 * cancellation notice to its open task's messages. Then it finishes all open scenarios with an
 * error in a single database call, and finally sends one Canceled notification per scenario. The
 * task lookup asks for unfinished tasks, so the notices are appended before the bulk finish.
 */
namespace ScriptManagerServer.Core.ScriptManagerServerCore {
  using System.Collections.Generic;
  using NLog;
  using ScriptManagerServer.Core.DBComponent;
  using ScriptManagerServer.Core.Types;

  internal class ScenarioFinisher {
    private readonly Logger _log;

    public static void FinishUnfinishedScenarios(Logger log) {
      new ScenarioFinisher(log).FinishScenarios();
    }

    private ScenarioFinisher(Logger log) {
      _log = log;
    }

    private void FinishScenarios() {
      List<UnfinishedScenarioServiceLogItemInfo> unfinishedScenarios =
        DBComponent.Instance.ServiceLog.GetAllUnfinishedScenarioInfo();
      // A null or empty list means nothing is touched, including notifications.
      if (unfinishedScenarios != null && unfinishedScenarios.Count > 0) {
        AddInfoMessageToUnfinishedTasks(unfinishedScenarios);
        FinishAllUnfinishedScenarios();
        SendNotification(unfinishedScenarios);
      }
    }

    private void FinishAllUnfinishedScenarios() {
      int scenariosCanceled;
      int tasksCanceled;
      // The counts returned by the database call are not used.
      DBComponent.Instance.ServiceLog.FinishWithErrorAllUnfinishedScenarios(out scenariosCanceled, out tasksCanceled);
    }

    private void SendNotification(IEnumerable<UnfinishedScenarioServiceLogItemInfo> unfinishedScenarios) {
      foreach (var item in unfinishedScenarios) {
        // Uses the scenario list read before finishing, so it still holds every scenario that was
        // closed.
        ScriptExecutor.ScriptExecutor.SendNotifyIfNeeded(item.ServerId, item.ScenarioId, item.ScenarioExecRowdId, true, ServiceLogScenarioError.Canceled, "Unfinished", _log);
      }
    }

    private void AddInfoMessageToUnfinishedTasks(IEnumerable<UnfinishedScenarioServiceLogItemInfo> unfinishedScenarios) {
      foreach (var item in unfinishedScenarios) {
        UnfinishedTaskServiceLogItemInfo unfinishedTask =
          DBComponent.Instance.ServiceLog.GetAllUnfinishedTaskInfo(item.ScenarioExecRowdId);

        // Scenarios with no open task get no notice but are still finished and notified.
        if (unfinishedTask != null) {
          string messages = unfinishedTask.TaskMessages;
          // A null text becomes the notice alone; otherwise the notice goes after a newline, e.g.
          // "Step failed" becomes "Step failed\n" plus the notice.
          if (messages == null) {
            messages = GetInfoMessage();
          } else {
            messages += "\n" + GetInfoMessage();
          }
          DBComponent.Instance.ServiceLog.UpdateTaskMessages(unfinishedTask.ExecTaskRowId, messages);
        }
      }
    }

    private string GetInfoMessage() {
      string message = DBComponent.Instance.GetString("SCENARIO_EXECUTION_CANCELED_UNEXPECTEDLY");
      string appName = DBComponent.Instance.GetString("FULL_APP_NAME");
      // The localized template gets the application name through its format placeholder, and
      // WrapMessageTags then wraps the result.
      string s = string.Format(message, appName);
      string formatted = HelpersFunc.WrapMessageTags(s, true);
      return formatted;
    }
  }
}
