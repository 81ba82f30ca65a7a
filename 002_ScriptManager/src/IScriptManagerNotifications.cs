using System.CodeDom.Compiler;
using System.ServiceModel;
using ScriptManagerServer;

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[ServiceContract(Namespace = "http://ScriptManagerServer", ConfigurationName = "IScriptManagerNotifications", CallbackContract = typeof (IScriptManagerNotificationsCallback), SessionMode = SessionMode.Required)]
public interface IScriptManagerNotifications
{
  [OperationContract(Action = "http://ScriptManagerServer/IScriptManagerNotifications/GetUiLanguage", ReplyAction = "http://ScriptManagerServer/IScriptManagerNotifications/GetUiLanguageResponse")]
  LanguageCode GetUiLanguage();

  [OperationContract(Action = "http://ScriptManagerServer/IScriptManagerNotifications/SetNotificationCallback", ReplyAction = "http://ScriptManagerServer/IScriptManagerNotifications/SetNotificationCallbackResponse")]
  SmError SetNotificationCallback();

  [OperationContract(Action = "http://ScriptManagerServer/IScriptManagerNotifications/ClearNotificationCallback", ReplyAction = "http://ScriptManagerServer/IScriptManagerNotifications/ClearNotificationCallbackResponse")]
  SmError ClearNotificationCallback();

  [OperationContract(Action = "http://ScriptManagerServer/IScriptManagerNotifications/GetUnreadInfoStats", ReplyAction = "http://ScriptManagerServer/IScriptManagerNotifications/GetUnreadInfoStatsResponse")]
  SmError GetUnreadInfoStats(out UnreadNotificationsStat stats);

  [OperationContract(Action = "http://ScriptManagerServer/IScriptManagerNotifications/GetAllNotifications", ReplyAction = "http://ScriptManagerServer/IScriptManagerNotifications/GetAllNotificationsResponse")]
  SmError GetAllNotifications(out NotificationInfo[] allNotifications);

  [OperationContract(Action = "http://ScriptManagerServer/IScriptManagerNotifications/DeleteNotification", ReplyAction = "http://ScriptManagerServer/IScriptManagerNotifications/DeleteNotificationResponse")]
  SmError DeleteNotification(int notifId);

  [OperationContract(Action = "http://ScriptManagerServer/IScriptManagerNotifications/PingNotificationService", ReplyAction = "http://ScriptManagerServer/IScriptManagerNotifications/PingNotificationServiceResponse")]
  void PingNotificationService();

  [OperationContract(Action = "http://ScriptManagerServer/IScriptManagerNotifications/GetVersionFromDb", ReplyAction = "http://ScriptManagerServer/IScriptManagerNotifications/GetVersionFromDbResponse")]
  string GetVersionFromDb();
}
