using ScriptManagerServer;
using System.ServiceModel;
using System.Windows.Forms;
using System.ServiceModel.Description;

[System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThrough]
public class ScriptManagerNotificationsClient : DuplexClientBase<IScriptManagerNotifications>, IScriptManagerNotifications
{
    public ScriptManagerNotificationsClient(InstanceContext callbackInstance)
        : base(callbackInstance)
    {
    }
    public ScriptManagerNotificationsClient(InstanceContext callbackInstance, string endpointConfigurationName)
        : base(callbackInstance, endpointConfigurationName)
    {
    }
    public ScriptManagerNotificationsClient(InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress)
        : base(callbackInstance, endpointConfigurationName, remoteAddress)
    {
    }
    public ScriptManagerNotificationsClient(InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
        : base(callbackInstance, endpointConfigurationName, remoteAddress)
    {
    }
    public ScriptManagerNotificationsClient(InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
        : base(callbackInstance, binding, remoteAddress)
    {
    }
    public ScriptManagerServer.LanguageCode GetUiLanguage()
    {
        return base.Channel.GetUiLanguage();
    }
    public ScriptManagerServer.SmError SetNotificationCallback()
    {
        return base.Channel.SetNotificationCallback();
    }
    public ScriptManagerServer.SmError ClearNotificationCallback()
    {
        return base.Channel.ClearNotificationCallback();
    }
    public ScriptManagerServer.SmError GetUnreadInfoStats(out ScriptManagerServer.UnreadNotificationsStat stats)
    {
        return base.Channel.GetUnreadInfoStats(out stats);
    }
    public ScriptManagerServer.SmError GetAllNotifications(out ScriptManagerServer.NotificationInfo[] allNotifications)
    {
        return base.Channel.GetAllNotifications(out allNotifications);
    }
    public ScriptManagerServer.SmError DeleteNotification(int notifId)
    {
        return base.Channel.DeleteNotification(notifId);
    }
    public void PingNotificationService()
    {
        base.Channel.PingNotificationService();
    }

    public string GetVersionFromDb()
    {
        return base.Channel.GetVersionFromDb();
    }
}
