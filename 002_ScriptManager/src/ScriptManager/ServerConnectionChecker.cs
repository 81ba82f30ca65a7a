/*
 * Checks the connection status of every server in the list held by the shared ServerWrapper and
 * reports each result to one registered receiver. StartMonitoring stores the receiver and starts a
 * background task. That task waits 3 seconds, arms an hourly timer and runs a first pass. Each
 * pass walks the server list and starts one task per server, throttled by a counter of ten free
 * slots. Each check reports Checking first and then the final status with its hint.
 */
using System.Threading;
using System.Timers;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types;

namespace ScriptManager
{
  public class ServerConnectionChecker
  {
    private const int MAX_THREAD_AVAILABLE = 10;
    /// <summary>
    /// 60 * 60 * 1000 = 3,600,000 ms between timer-driven passes.
    /// </summary>
    private const int CHECK_SERVER_INTERVAL = 60 * 60 * 1000; // 1hour >= ms

    private static ServerConnectionChecker _instance;
    private static object _syncRoot = new object();

    public static ServerConnectionChecker Instance
    {
      get
      {
        if (_instance == null)
        {
          lock (_syncRoot)
          {
            if (_instance == null)
            {
              _instance = new ServerConnectionChecker();
            }
          }
        }

        return _instance;
      }
    }

    private IServerCheckerStatusReceiver _callback;
    /// <summary>
    /// Free check slots. A monitored check decrements it when it begins and increments it when it
    /// ends, so ten checks in flight bring it to 0.
    /// </summary>
    private int _threadsAvailable;

    private ServerConnectionChecker()
    {
      _threadsAvailable = MAX_THREAD_AVAILABLE;
    }

    public void StartMonitoring(IServerCheckerStatusReceiver callback)
    {
      _callback = callback;

      System.Threading.Tasks.Task.Factory.StartNew(InternalStartMonitoring);
    }

    public void GetServerStatus(ServerInfo serverInfo)
    {
      GetServerStatus(serverInfo, false);
    }

    private void InternalStartMonitoring()
    {
      Thread.Sleep(3000);
      StartRefreshTimer();
      RefreshServersStatuses();
    }

    private void StartRefreshTimer()
    {
      var timer = new System.Timers.Timer(CHECK_SERVER_INTERVAL);
      timer.Elapsed += new System.Timers.ElapsedEventHandler(Scheduled_RefreshServersStatuses);

      timer.Enabled = true;
      timer.Start();
    }

    private void Scheduled_RefreshServersStatuses(object sender, ElapsedEventArgs e)
    {
      RefreshServersStatuses();
    }

    private void RefreshServersStatuses()
    {
      ServerInfo[] servers;
      var result = Singleton<ServerWrapper>.Instance.Server.GetServerList(out servers);
      // On any other result the pass ends and no status is reported.
      if (result == ScriptManagerServer.SmError.Success)
      {
        for (int serverId = 0; serverId < servers.Length; serverId++)
        {
          // Blocks until a slot is free before each check starts; the 300 ms pause then spaces out
          // the task starts.
          WaitForAvailableThreads();
          GetServerStatus(servers[serverId], true);
          Thread.Sleep(300);
        }
      }
    }

    private void WaitForAvailableThreads()
    {
      var availableThreads = 0;
      // The local starts at 0 and the comparand is 0, so this copies the current _threadsAvailable
      // into the local. The loop polls every 500 ms until the copy is at least 1.
      Interlocked.CompareExchange(ref availableThreads, _threadsAvailable, 0);
      while (availableThreads < 1)
      {
        Thread.Sleep(500);

        availableThreads = 0;
        Interlocked.CompareExchange(ref availableThreads, _threadsAvailable, 0);
      }
    }
		
    /// <summary>
    /// With the default true, the method only schedules itself on a new task with false and
    /// returns, so callers never wait on the network call. The public overload passes false for
    /// changeThreadCounter, so on-demand checks leave the slot counter alone.
    /// </summary>
    private void GetServerStatus(ServerInfo serverInfo, bool changeThreadCounter, bool callRecursivellyFromNewThread = true)
    {
      if (callRecursivellyFromNewThread)
      {
        System.Threading.Tasks.Task.Factory.StartNew(() =>
          {
            GetServerStatus(serverInfo, changeThreadCounter, false);
          });
        return;
      }
      
      if (changeThreadCounter) { Interlocked.Decrement(ref _threadsAvailable); }

      // Checking status
      CallbackStatus(serverInfo.Id, ConnectionStatus.Checking);

      // Check server connectivity
      string hint;
      var status = Singleton<ServerWrapper>.Instance.Server.GetServerConnectionStatus(out hint, serverInfo);

      // Sending status
      CallbackStatus(serverInfo.Id, status, hint);

      if (changeThreadCounter) { Interlocked.Increment(ref _threadsAvailable); }
    }
	
    private void CallbackStatus(int serverId, ConnectionStatus connectionStatus, string errorMessage = null)
    {
      if (_callback != null)
      {
        _callback.SetServerStatus(serverId, connectionStatus, errorMessage);
      }
    }
	}
}
