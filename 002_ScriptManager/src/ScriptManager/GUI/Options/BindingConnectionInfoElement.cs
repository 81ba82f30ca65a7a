using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManager.GUI.Options
{
  /// <summary>
  /// One row of the connections list: ConnectionInfoCustomVisualItem reads "ConnectionInfo", "Title" and
  /// "DescrString" from it by name. Title and DescrString are read from the connection each time, so an
  /// edited connection shows its new values when the list is bound again.
  /// </summary>
  internal class BindingConnectionInfoElement
  {
    public BindingConnectionInfoElement(ConnectionInfo connectionInfo)
    {
      ConnectionInfo = connectionInfo;
    }

    public ConnectionInfo ConnectionInfo { get; private set; }

    public int ConnectionId
    {
      get { return ConnectionInfo.Id; }
    }

    public string Title
    {
      get { return ConnectionInfo.Name; }
    }

    public string DescrString
    {
      get { return ConnectionFormsHelper.GetDisplayDetails(ConnectionInfo); }
    }
  }
}
