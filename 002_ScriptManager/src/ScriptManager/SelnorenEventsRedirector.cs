/*
 * Forwards notifications to registered UI callback objects through a lazily created, process-wide
 * singleton. The callbacks are grouped by interface: maintenance policies, tasks, main menu, stats
 * and settings, plus two parameterless chat events. Policy, stats and settings subscribers are
 * held in lists, and each broadcast reaches all of them in registration order. Tasks and the main
 * menu each hold a single subscriber that a later Subscribe replaces, and their forwarders do
 * nothing while none is set. No method removes a subscriber.
 */
using System.Collections.Generic;
using ScriptManager.Helpers;

namespace ScriptManager
{
    class SelnorenEventsRedirector
    {
        #region Singleton
        private static SelnorenEventsRedirector _instance;
        private static readonly object _syncRoot = new object();

        public static SelnorenEventsRedirector Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both saw null from each building an instance.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new SelnorenEventsRedirector();
                        }
                    }
                }
                return _instance;
            }
        }
        
        #endregion

        #region Maintenance policy callbacks

        /// <summary>
        /// Duplicates are kept, so a callback added twice is called twice per broadcast. A null
        /// entry is not filtered here and would throw NullReferenceException when a broadcast
        /// reaches it.
        /// </summary>
        private List<IMaintenancePolicyCallBack> _maintenancePolicySubscribers;

        public void Subscribe(IMaintenancePolicyCallBack subscriber)
        {
            this._maintenancePolicySubscribers.Add(subscriber);
        }


        /// <summary>
        /// The loops enumerate the live list. A callback that subscribes during a broadcast
        /// modifies the list, and the foreach then throws InvalidOperationException.
        /// </summary>
        public void PolicyActiveFlagChanged(int policyId, bool isActive)
        {
            foreach(IMaintenancePolicyCallBack callback in this._maintenancePolicySubscribers)
            {
                callback.ActiveFlagChanged(policyId, isActive);
            }
        }

        public void PolicyDatabasesChanged(int policyId)
        {
            foreach (IMaintenancePolicyCallBack callback in this._maintenancePolicySubscribers)
            {
                callback.DatabasesChanged(policyId);
            }
        }

        public void PolicyPropertiesChanged(int policyId)
        {
            foreach (IMaintenancePolicyCallBack callback in this._maintenancePolicySubscribers)
            {
                callback.PropertiesChanged(policyId);
            }
        }

        public void EditProperties(int policyId)
        {
            foreach (IMaintenancePolicyCallBack callback in this._maintenancePolicySubscribers)
            {
                callback.EditProperties(policyId);
            }
        }

        public void ChangePolicyDatabases(int policyId)
        {
            foreach (IMaintenancePolicyCallBack callback in this._maintenancePolicySubscribers)
            {
                callback.ChangeDatabases(policyId);
            }
        }
        #endregion

        #region Tasks callbacks

        /// <summary>
        /// Only one task subscriber is kept, and Subscribe overwrites the previous one.
        /// </summary>
        private ITasksCallBack _tasksSubscriber;

        public void Subscribe(ITasksCallBack subscriber)
        {
            this._tasksSubscriber = subscriber;
        }

        public void TasksChanged()
        {
            if (this._tasksSubscriber != null)
            {
                this._tasksSubscriber.TasksChanged();
            }
        }
        #endregion

        #region Application main menu callbacks

        private IMainMenuCallBack _appMenuSubscriber;

        public void Subscribe(IMainMenuCallBack subscriber)
        {
            this._appMenuSubscriber = subscriber;
        }

        public void ShowAppMenu()
        {
            if (this._appMenuSubscriber != null)
            {
                // Passes the screen cursor position as read at the moment of this call.
                this._appMenuSubscriber.ShowAppMenu(System.Windows.Forms.Cursor.Position);
            }
        }

        public void ShowMainWizard()
        {
            if (this._appMenuSubscriber != null)
            {
                this._appMenuSubscriber.StartMainWizard();
            }
        }

        public void CheckServerConnection()
        {
            if (this._appMenuSubscriber != null)
            {
                this._appMenuSubscriber.CheckServerConnection();
            }
        }

        public void CheckDatabaseStatus(ScriptManagerServer.Core.Types.ServerInfo serverInfo, string dbName)
        {
            if (this._appMenuSubscriber != null)
            {
                this._appMenuSubscriber.CheckDatabaseStatus(serverInfo, dbName);
            }
        }

        public void RebuildServersTree()
        {
            if (this._appMenuSubscriber != null)
            {
                this._appMenuSubscriber.RebuildServersTree();
            }
        }

        #endregion

        #region Stats callbacks

        /// <summary>
        /// Unlike the policy list, null subscribers are ignored here.
        /// </summary>
        private List<IStatsCallback> _statsSubsribers;

        public void Subscribe(IStatsCallback subscriber)
        {
            if (subscriber != null)
            {
                this._statsSubsribers.Add(subscriber);
            }
        }

        public void ServersCountChanged(int serverId, bool decrease)
        {
            foreach(IStatsCallback sub in this._statsSubsribers)
            {
                sub.ServersCountChanges(serverId, decrease);
            }
        }

        public void PoliciesCountChanged(int policyId, bool decrease)
        {
            foreach (IStatsCallback sub in this._statsSubsribers)
            {
                sub.PoliciesCountChanges(policyId, decrease);
            }
        }

        public void ScenariosCountChanged(int scenarioId, bool decrease)
        {
            foreach (IStatsCallback sub in this._statsSubsribers)
            {
                sub.ScenariosCountChanges(scenarioId, decrease);
            }
        }
        #endregion

        #region Settings

        public delegate void NewUnreadChatMessageEventHandler();
        public delegate void MarkAllChatMessagesAsReadEventHandler();

        /// <summary>
        /// Новое чат сообщение
        /// </summary>
        public event NewUnreadChatMessageEventHandler NewUnreadChatMessage;

        /// <summary>
        /// Необходимо очистить непрочитанные сообщения
        /// </summary>
        public event MarkAllChatMessagesAsReadEventHandler MarkAllChatMessagesAsRead;

        private List<ISettingsCallback> _settingsCallbackSubscribares;

        public void Subscribe(ISettingsCallback subscriber)
        {
            if (subscriber != null)
            {
                this._settingsCallbackSubscribares.Add(subscriber);
            }
        }

        /// <summary>
        /// Only this broadcast locks _syncRoot, the same object that guards instance creation.
        /// Subscribe does not take the lock, so adding a subscriber is not excluded while the loop
        /// runs.
        /// </summary>
        public void SettingsChanged()
        {
            lock (_syncRoot)
            {
                foreach (ISettingsCallback sub in this._settingsCallbackSubscribares)
                {
                    if (sub != null)
                    {
                        sub.SettingsChanges();
                    }
                }
            }
        }

        // Генерация события для сообщения чата :)
        public void OnNewUnreadChatMessage()
        {
            // Raises the event with no arguments, and does nothing when no handler is attached.
            if (NewUnreadChatMessage != null)
            {
                NewUnreadChatMessage();
            }
        }

        // Генерация события для сообщения чата :)
        public void OnMarkAllChatMessagesAsRead()
        {
            if (MarkAllChatMessagesAsRead != null)
            {
                MarkAllChatMessagesAsRead();
            }
        }
        #endregion
        /// <summary>
        /// Creates the three subscriber lists; the task and menu fields start null, which their
        /// forwarders check for.
        /// </summary>
        private SelnorenEventsRedirector()
        {
            this._maintenancePolicySubscribers = new List<IMaintenancePolicyCallBack>();
            this._settingsCallbackSubscribares = new List<ISettingsCallback>();
            this._statsSubsribers = new List<IStatsCallback>();
        }
    }
}
