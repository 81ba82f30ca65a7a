/*
 * Keeps one WCF duplex client to the ScriptManager service and passes the service's callbacks on
 * to subscriber lists. The Server property builds the client on first use and reuses an open or
 * opening channel. It pings a newly created channel, rebuilds a faulted or closed one, and throws
 * ServerWrapperException when no usable proxy results. CreateIfNeeded registers the callback
 * channel in a retry loop. That loop maps each failure to a timed retry, a credentials dialog, a
 * message box, a launch of the configuration tool or process exit. Subscribers register per
 * callback interface through Subscibe and Unsubscibe, and each list is locked both while it
 * changes and while callbacks walk it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using PrinoBex.xService;

using ScriptManagerServer.Core.Types;
using ScriptManager.Properties;
using ScriptManager.Helpers;
using ScriptManager.GUI;
using Telerik.WinControls;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ScriptManager
{
  /// <summary>
  /// UseSynchronizationContext = false makes WCF raise these callbacks on its own threads, not on
  /// the UI thread, so subscribers that touch WinForms controls have to marshal to the UI thread
  /// themselves.
  /// </summary>
  [CallbackBehavior(UseSynchronizationContext = false)]
  public class ServerWrapper : Singleton<ServerWrapper>, IScriptManagerServerCallback
  {
    #region VARIABLES

    /// <summary>
    /// When true, ProcessException rethrows every error except NoConnectionWithService; when false
    /// it shows a Retry/Cancel box instead.
    /// </summary>
    public bool ThrowExceptionOnError = true;

    /// <summary>
    /// Reopen and the authorization path of CreateIfNeeded set this to null, and CreateIfNeeded
    /// builds a new client whenever it is null.
    /// </summary>
    private ScriptManagerServerClient _serverClient;

    /// <summary>
    /// Each list is also its own lock object. A callback holds that lock while it calls every
    /// subscriber, so adding or removing from another thread waits until delivery ends.
    /// </summary>
    private List<IScriptManagerScenariosCallback> _arrScenariosSubscribers = new List<IScriptManagerScenariosCallback>();
    private List<IScriptManagerBackupCallback> _arrBackupSubscribers = new List<IScriptManagerBackupCallback>();
    private List<ITaskExecutionCallback> _arrTaskExecuteSubscribers = new List<ITaskExecutionCallback>();
    private List<IServerCallback> _arrServerCallbackSubscribers = new List<IServerCallback>();

    /// <summary>
    /// Loaded from ServiceCredentialKeeper while no user name is held, or taken from the
    /// credentials dialog. SetCredentialsForServiceConnection applies them to each new client.
    /// </summary>
    private string _serviceUserDomainName;
    private string _serviceUserName;
    private string _servicePassword;
    /// <summary>
    /// True when stored credentials were found or the user ticked the keep option in the dialog; it
    /// becomes the dialog's initial choice.
    /// </summary>
    private bool _keepCredentials;
    #endregion

    #region Service callback

    /// <summary>
    /// Calls every scenario subscriber in registration order under the list lock. The scenario,
    /// backup, task-execution and server callbacks below follow the same pattern, each with its own
    /// list.
    /// </summary>
    public void ScenarioStarted(int scenatioId)
    {
      lock (_arrScenariosSubscribers)
      {
        foreach (IScriptManagerScenariosCallback sender in _arrScenariosSubscribers)
        {
          sender.ScenarioStarted(scenatioId);
        }
      }
    }

    public void TaskStarted(int scenatioId, int taskId, int lineNumber)
    {
      lock (_arrScenariosSubscribers)
      {
        foreach (IScriptManagerScenariosCallback sender in _arrScenariosSubscribers)
        {
          sender.TaskStarted(scenatioId, taskId, lineNumber);
        }
      }
    }

    public void TaskOutput(int scenatioId, int taskId, int lineNumber, string msg, bool isError)
    {
      lock (_arrScenariosSubscribers)
      {
        foreach (IScriptManagerScenariosCallback sender in _arrScenariosSubscribers)
        {
          sender.TaskOutput(scenatioId, taskId, lineNumber, msg, isError);
        }
      }
    }

    public void TaskCompletion(int scenatioId, int taskId, int lineNumber, ScriptManagerServer.SmError errorCode, string errorText)
    {
      lock (_arrScenariosSubscribers)
      {
        foreach (IScriptManagerScenariosCallback sender in _arrScenariosSubscribers)
        {
          sender.TaskCompletion(scenatioId, taskId, lineNumber, errorCode, errorText);
        }
      }
    }

    public void ScenarioCompletion(int scenatioId, ScriptManagerServer.SmError errorCode, string errorText)
    {
      lock (_arrScenariosSubscribers)
      {
        foreach (IScriptManagerScenariosCallback sender in _arrScenariosSubscribers)
        {
          sender.ScenarioCompletion(scenatioId, errorCode, errorText);
        }
      }
    }

    public void TaskDbStarted(int scenatioId, int taskId, int lineNumber, string dbName)
    {
      lock (_arrScenariosSubscribers)
      {
        foreach (IScriptManagerScenariosCallback sender in _arrScenariosSubscribers)
        {
          sender.TaskDbStarted(scenatioId, taskId, lineNumber, dbName);
        }
      }
    }

    public void TaskDbCompletion(int scenatioId, int taskId, int lineNumber, string dbName, ScriptManagerServer.SmError errorCode)
    {
      lock (_arrScenariosSubscribers)
      {
        foreach (IScriptManagerScenariosCallback sender in _arrScenariosSubscribers)
        {
          sender.TaskDbCompletion(scenatioId, taskId, lineNumber, dbName, errorCode);
        }
      }
    }

    public void StartBackup()
    {
      lock (_arrBackupSubscribers)
      {
        foreach (IScriptManagerBackupCallback sender in _arrBackupSubscribers)
        {
          sender.StartBackup();
        }
      }
    }

    public void BackupProgress(string message, bool isError)
    {
      lock (_arrBackupSubscribers)
      {
        foreach (IScriptManagerBackupCallback sender in _arrBackupSubscribers)
        {
          sender.BackupProgress(message, isError);
        }
      }
    }

    public void FinishBackup(ScriptManagerServer.SmError error)
    {
      lock (_arrBackupSubscribers)
      {
        foreach (IScriptManagerBackupCallback sender in _arrBackupSubscribers)
        {
          sender.FinishBackup(error);
        }
      }
    }

    public void StartGeneratingRestoreBackupScript()
    {
      lock (_arrBackupSubscribers)
      {
        foreach (IScriptManagerBackupCallback sender in _arrBackupSubscribers)
        {
          sender.StartGeneratingRestoreBackupScript();
        }
      }
    }

    public void FinishGeneratingRestoreBackupScript(ScriptManagerServer.SmError err, Int32 nBackupFiles)
    {
      lock (_arrBackupSubscribers)
      {
        foreach (IScriptManagerBackupCallback sender in _arrBackupSubscribers)
        {
          sender.FinishGeneratingRestoreBackupScript(err, nBackupFiles);
        }
      }
    }

    public void StartRestoreBackup()
    {
      lock (_arrBackupSubscribers)
      {
        foreach (IScriptManagerBackupCallback sender in _arrBackupSubscribers)
        {
          sender.StartRestoreBackup();
        }
      }
    }

    public void RestoreBackupProgress(string message, bool isError)
    {
      lock (_arrBackupSubscribers)
      {
        foreach (IScriptManagerBackupCallback sender in _arrBackupSubscribers)
        {
          sender.RestoreBackupProgress(message, isError);
        }
      }
    }

    public void FinishRestoringBackup(ScriptManagerServer.SmError error)
    {
      lock (_arrBackupSubscribers)
      {
        foreach (IScriptManagerBackupCallback sender in _arrBackupSubscribers)
        {
          sender.FinishRestoringBackup(error);
        }
      }
    }

    public void MessageOutput(string message, bool isError)
    {
      lock (_arrTaskExecuteSubscribers)
      {
        foreach (ITaskExecutionCallback sender in _arrTaskExecuteSubscribers)
        {
          sender.MessageOutput(message, isError);
        }
      }
    }

    public void SqlTaskExecutionFinished(ScriptManagerServer.SmError err)
    {
      lock (_arrTaskExecuteSubscribers)
      {
        foreach (ITaskExecutionCallback sender in _arrTaskExecuteSubscribers)
        {
          sender.SqlTaskExecutionFinished(err);
        }
      }
    }

    public void UpdateSqlServerExtensionFinished(int serverId, ScriptManagerServer.SmError result, OutputMessageInfo[] messages)
    {
      lock (_arrServerCallbackSubscribers)
      {
        foreach (IServerCallback sender in _arrServerCallbackSubscribers)
        {
          sender.UpdateSqlServerExtensionFinished(serverId, result, messages);
        }
      }
    }
    #endregion

    #region CONSTRUCTORS

    // destructor
    ~ServerWrapper()
    {
      // At exit the channel goes with the process.
      if (Environment.HasShutdownStarted)
        return;
      // Only an existing client is released here; none is built.
      if (_serverClient != null)
      { 
        try
        {
          _serverClient.Abort();
        }
        catch (Exception)
        {}
      }
    }

    #endregion

    #region PROPERTIES

    public ScriptManagerServerClient Server
    {
      get
      {
        ScriptManagerServerClient newProxy = null;

        // Makes sure a client exists; this can block in the retry loop, show dialogs or end the
        // process.
        CreateIfNeeded();

        CommunicationState channelState = _serverClient.InnerChannel.State;

        // An Opening channel is returned as it is, without a ping.
        if (channelState == CommunicationState.Opened || channelState == CommunicationState.Opening)
        {
          newProxy = _serverClient;
        }
        else if (channelState == CommunicationState.Created)
        {
          // A Created channel has not been used yet, so a Ping decides whether the service
          // answers.
          newProxy = CheckClient();
        }
        else if (channelState == CommunicationState.Faulted ||
                 channelState == CommunicationState.Closing ||
                 channelState == CommunicationState.Closed)
        {
          // A faulted, closing or closed channel cannot be reused, so Reopen aborts it and builds
          // a new client before the ping.
          Reopen();
          newProxy = CheckClient();
        }
        // Null comes only from a failed ping, and the caller gets the service-not-started message.
        if (newProxy == null)
        {
          throw new ServerWrapperException();
        }
        // Set on every read, after the state checks, so the ping above still runs under the
        // client's own timeout.
        _serverClient.InnerChannel.OperationTimeout = new TimeSpan(5, 0, 0);   // 5 hours instead of 1 minute
        return newProxy;
      }
      private set
      {
        _serverClient = value;
      }
    }

    #endregion

    #region OTHER METHODS
    /// <summary>
    /// Needs a client built by an earlier Server read. After Close the channel is Closed, and the
    /// next Server read rebuilds it through Reopen.
    /// </summary>
    public void CloseConnection()
    {
      _serverClient.Close();
    }

    /// <summary>
    /// Duplicates are not checked, so a subscriber added twice receives each callback twice;
    /// List.Remove drops one occurrence per call.
    /// </summary>
    public void Subscibe(IScriptManagerScenariosCallback subscriber)
    {
      lock (_arrScenariosSubscribers)
      {
        _arrScenariosSubscribers.Add(subscriber);
      }
    }

    public void Subscibe(IScriptManagerBackupCallback subscriber)
    {
      lock (_arrBackupSubscribers)
      {
        _arrBackupSubscribers.Add(subscriber);
      }
    }
    
    public void Subscibe(ITaskExecutionCallback subscriber)
    {
      lock (_arrTaskExecuteSubscribers)
      {
        _arrTaskExecuteSubscribers.Add(subscriber);
      }
    }
    
    public void Subscibe(IServerCallback subscriber)
    {
      lock (_arrServerCallbackSubscribers)
      {
        _arrServerCallbackSubscribers.Add(subscriber);
      }
    }

    public void Unsubscibe(IScriptManagerScenariosCallback subscriber)
    {
      lock (_arrScenariosSubscribers)
      {
        _arrScenariosSubscribers.Remove(subscriber);
      }
    }

    public void Unsubscibe(IScriptManagerBackupCallback subscriber)
    {
      lock (_arrBackupSubscribers)
      {
        _arrBackupSubscribers.Remove(subscriber);
      }
    }

    public void Unsubscibe(ITaskExecutionCallback subscriber)
    {
      lock (_arrTaskExecuteSubscribers)
      {
        _arrTaskExecuteSubscribers.Remove(subscriber);
      }
    }

    public void Unsubscibe(IServerCallback subscriber)
    {
      lock (_arrServerCallbackSubscribers)
      {
        _arrServerCallbackSubscribers.Remove(subscriber);
      }
    }
    #endregion
    #region PRIVATE METHODS


    /// <summary>
    /// Ping(0, false) serves as a liveness probe. Every exception type yields null, so the caller
    /// cannot tell a missing endpoint from other failures.
    /// </summary>
    private ScriptManagerServerClient CheckClient()
    {
      var result = _serverClient;
      try
      {
        _serverClient.Ping(0, false);
      }
      catch (EndpointNotFoundException)
      {
        result = null;
      }
      catch (Exception)
      {
        result = null;
      }
      return result;
    }
    /// <summary>
    /// Abort is used because a faulted channel cannot close gracefully. Errors from Abort are
    /// ignored, and the field is cleared so CreateIfNeeded builds a new client.
    /// </summary>
    private void Reopen()
    {
      if (_serverClient != null)
      {
        try
        {
          _serverClient.Abort();
        }
        catch (Exception)
        { }
        _serverClient = null;
      }
      CreateIfNeeded();
    }

    /// <summary>
    /// Builds the client with this object as its callback instance, applies credentials, then loops
    /// on SetCallBack until it succeeds or an error is handled. Each pass starts with done true,
    /// and catches that set it false ask for another try. While recreateClient still holds, a
    /// failed try sleeps 1 s and retries within the time window. Otherwise the error goes to
    /// ProcessException; on a retry or a failed authorization the field is nulled and the method
    /// recurses to build a new client.
    /// </summary>
    private ScriptManagerServerClient CreateIfNeeded()
    {
      if (_serverClient == null)
      {
        var instanceContext = new InstanceContext(this);
        _serverClient = new ScriptManagerServerClient(instanceContext);

        SetCredentialsForServiceConnection();

        // start marks the first attempt for the timed window; recreateClient is cleared by
        // failures that short retries cannot cure.
        bool done = false;
        DateTime start = DateTime.Now;
        bool recreateClient = true;
        bool authorizationFailed = false;

        while (!done)
        {
          done = true;
          ServiceWrapperException error = null;
          try
          {
            _serverClient.SetCallBack();
          }
          catch (AddressAccessDeniedException)
          {
            // Leaves done true, so there is no timed retry: ProcessException either rethrows the
            // error or asks Retry/Cancel.
            string text = string.Format(strings.ErrorRightsViolation, GetUserNameWithDomain());
            error = new ServiceWrapperException(text);
          }
          // Mono throws a refused connection as it is, not as EndpointNotFoundException.
          catch (Exception e) when (e is EndpointNotFoundException || e is System.Net.Sockets.SocketException)
          {
            // Refused or unreachable endpoint: ProcessException launches the configuration tool
            // and exits the process.
            error = new NoConnectionWithService();
            recreateClient = false;  
          }
          catch (ServerTooBusyException)
          {
            // Busy service: done stays true, so it goes straight to ProcessException, which treats
            // it like a missing connection.
            error = new NoConnectionWithService();
          }
          catch (AddressAlreadyInUseException)
          {
            // done is false but recreateClient is false, so there is no sleep; ProcessException
            // rethrows, exits on Cancel, or rebuilds the client after Retry.
            error = new ServiceWrapperException(strings.DorvaFenIsBusy);
            done = false;
            recreateClient = false;
          }
          catch (CommunicationObjectFaultedException e)
          {
            // The faulted client is replaced by a new one with the same callback instance and
            // credentials before the timed retry.
            _serverClient.Abort();
            _serverClient = new ScriptManagerServerClient(new InstanceContext(this));
            SetCredentialsForServiceConnection();
            error = new ServiceWrapperException(e + ": " + e.Message);
            done = false;
          }
          catch (Exception e)
          {
            done = false;
            // Security failures show a message and ask for new credentials. authorizationFailed
            // then makes the step after the catches rebuild the client with them; a cancelled
            // dialog exits with code 1.
            if (e is System.ServiceModel.Security.SecurityAccessDeniedException ||
                e is System.ServiceModel.Security.SecurityNegotiationException)
            {
              recreateClient = false;
              authorizationFailed = true;
              string messageText = strings.InvalidUserNameOrPass;
              if (e is System.ServiceModel.Security.SecurityAccessDeniedException)
              {
                messageText = string.Format(strings.UserNotMemeberOfDorvaFenGroup, GetUserNameWithDomain());
              }
              ChangeServiceCredits(messageText); 
            }
            else
            {
              error = new ServiceWrapperException(e + ": " + e.Message);
            }
          }
          if (!done)
          {
            if (recreateClient) // short run (max 10 sec)
            {
              if ((DateTime.Now - start).Seconds <= 10)
              {
                // Waits 1 s and goes back to the top. The same client is reused, except after
                // CommunicationObjectFaultedException, which has already swapped it.
                System.Threading.Thread.Sleep(1000);
                continue;
              }
            }
          }
          // Reached when no timed retry applies. A null error (success) returns false, so done
          // stays true and the loop ends.
          if (authorizationFailed || ProcessException(error))
          {
            authorizationFailed = false;
            // Clearing the field first makes the recursive call build and register a whole new
            // client, which picks up any credentials just entered.
            _serverClient = null;
            _serverClient = CreateIfNeeded();
            // The rebuilt client has registered its callback already.
            done = true;
          }
        }
      }
      return _serverClient;
    }

    private MainForm GetMainForm()
    {
      return (MainForm) Program.MainForm;
    }
    /// <summary>
    /// Returns true to ask for a rebuild and false for null input. NoConnectionWithService starts
    /// the configuration tool and ends the process. Other errors are rethrown when
    /// ThrowExceptionOnError is true; otherwise a Retry/Cancel box decides between true and exit
    /// code 0.
    /// </summary>
    private bool ProcessException(Exception e)
    {
      bool result = false;
      if (e != null)
      {
        if (e is NoConnectionWithService)
        {
          ConfigureConnectionToTheService();
          return true;
        }
        if (ThrowExceptionOnError)
        {
          throw e;
        }
        string message = e.Message + "\n\n" + strings.ClickYesToRetry;
        var answer = RadMessageBox.Show(message, strings.ErrorWord, MessageBoxButtons.RetryCancel, RadMessageIcon.Error);
        if (answer == DialogResult.Retry)
        {
          result = true;
        }
        else
        {
          Environment.Exit(0);
        }
      }
      return result;
    }

    private void ConfigureConnectionToTheService()
    {
      // Prepares the agent, starts the configuration executable from the current directory with
      // /log and a /portcfg argument built from this program's file name, then ends the process
      // with code 0.
      new SelnorenNotifAgentManipulation().PrepareToReconfigureAgent();
      Process p = new Process()
                      {
                        StartInfo =
                          {
                            FileName = Path.Combine(Environment.CurrentDirectory, "SelnorenConfig.exe"),
                            Arguments = "/log /portcfg=ua_" + Path.GetFileName(Application.ExecutablePath)
                          }
                      };
      p.Start();
      Environment.Exit(0);
    }

    /// <summary>
    /// Does nothing until a client with ClientCredentials exists. Stored credentials load only
    /// while no user name is held, so names typed in the dialog are not overwritten. With no user
    /// name the client keeps its default Windows credential, and the domain is set only when it is
    /// non-empty.
    /// </summary>
    private void SetCredentialsForServiceConnection()
    {
      if (_serverClient == null || _serverClient.ClientCredentials == null)
      {
        return;
      }
      if (string.IsNullOrEmpty(_serviceUserName))
      {
        ServiceCredentialKeeper.GetCredentials(out _serviceUserDomainName, out _serviceUserName, out _servicePassword);
        _keepCredentials = !string.IsNullOrEmpty(_serviceUserName);
      }
      if (!string.IsNullOrEmpty(_serviceUserName))
      {
        if (!string.IsNullOrEmpty(_serviceUserDomainName))
        {
          _serverClient.ClientCredentials.Windows.ClientCredential.Domain = _serviceUserDomainName;
        }
        _serverClient.ClientCredentials.Windows.ClientCredential.UserName = _serviceUserName;
        _serverClient.ClientCredentials.Windows.ClientCredential.Password = _servicePassword;
      }
    }
    
    /// <summary>
    /// Calls ShowSplash(false) while the error box and dialog are up. OK copies the four values
    /// back, calls ShowSplash(true), and saves or removes the stored credentials according to the
    /// keep option.
    /// </summary>
    private void ChangeServiceCredits(string errorMessage)
    {
      GetMainForm().ShowSplash(false);
      RadMessageBox.Show(errorMessage, strings.ErrorWord, MessageBoxButtons.OK,
          RadMessageIcon.Error);

      AskServiceCreditsForm askUserCreditsForm = new AskServiceCreditsForm();
      askUserCreditsForm.DomainName = _serviceUserDomainName;
      askUserCreditsForm.Username = _serviceUserName;
      askUserCreditsForm.Password = _servicePassword;
      askUserCreditsForm.KeepCredentials = _keepCredentials;

      DialogResult dlgRes = askUserCreditsForm.ShowDialog(Program.MainForm);
      bool ok = (dlgRes == DialogResult.OK);
      if (ok)
      {
        _serviceUserDomainName = askUserCreditsForm.DomainName;
        _serviceUserName = askUserCreditsForm.Username;
        _servicePassword = askUserCreditsForm.Password;
        _keepCredentials = askUserCreditsForm.KeepCredentials;
        
        GetMainForm().ShowSplash(true);

        if (askUserCreditsForm.KeepCredentials)
        {
          ServiceCredentialKeeper.SaveCredentials(_serviceUserDomainName, _serviceUserName, _servicePassword);
        }
        else
        {
          ServiceCredentialKeeper.RemoveCredentials();
        }
      }
      else
      {
        // cancel
        Environment.Exit(1);
      }
    }

    string GetUserNameWithDomain()
    {
      string localUser = Environment.UserDomainName + "\\" + Environment.UserName;
      if (!string.IsNullOrEmpty(_serviceUserName))
      {
        localUser = _serviceUserName;
        if (!string.IsNullOrEmpty(_serviceUserDomainName))
        {
          localUser = _serviceUserDomainName + "\\" + _serviceUserName;
        }
      }
      return localUser;
    }
    #endregion
  }


  #region EXCEPTIONS

  /// <summary>
  /// Thrown by Server when no usable proxy results; it carries the service-not-started text.
  /// </summary>
  public class ServerWrapperException : ServiceWrapperException
  {
    public ServerWrapperException()
      : base(strings.SrvErrorServiceNotStarted)
    {}
  }

  public class ServiceWrapperException : Exception
  {
    public ServiceWrapperException(string message)
      : base(message)
    {}
  }

  /// <summary>
  /// Has an empty message; ProcessException recognizes it by type and starts reconfiguration
  /// instead of showing it.
  /// </summary>
  public class NoConnectionWithService: ServiceWrapperException
  {
    public NoConnectionWithService()
      : base("")
    {}
  }
  
  #endregion
}
