using System.CodeDom.Compiler;
using System.ServiceModel;
using ScriptManagerServer;

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
public interface IScriptManagerNotificationsCallback
{
  [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerNotifications/NewNotification")]
  void NewNotification(NotificationInfo notification);

  [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerNotifications/NotificationRemoved")]
  void NotificationRemoved(int idNotification);
}
