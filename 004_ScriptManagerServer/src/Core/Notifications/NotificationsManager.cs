/*
 * Keeps one process-wide manager that stores notifications in the database and pushes new and
 * removed notifications to connected clients. FireNotification creates the notification, either
 * updates the row with the same type, server name and Data key or adds a new one, and then sends
 * the notification to each registered callback. Clients register their duplex callback channel
 * through AddNotificationCallback and RemoveNotificationCallback. The callback list is shared and
 * guarded by _locker, and a client whose callback throws is dropped. Client API methods wrap
 * database calls in CallFunction, so failures come back as SmError.Error instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.ScriptManagerServerCore;

namespace ScriptManagerServer.Core.Notifications
{
    internal class NotificationsManager
    {
        #region Singleton

        private static readonly object _syncRoot = new object();
        private static NotificationsManager _instance;

        /// <summary>
        /// The outer null check avoids taking the lock once the instance exists; the inner one
        /// stops two threads that both saw null from creating two managers.
        /// </summary>
        public static NotificationsManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                            _instance = new NotificationsManager();
                    }
                }

                return _instance;
            }
        }

        private NotificationsManager()
        {
            _callbacks = new List<INotificationsCallback>();
            _locker = new object();
            _notificationCreator = new NotificationCreator();
            _log = ScriptManager.Helpers.Singleton<SMLog>.Instance.GetLogger(LogType.AgentNotifications);
        }

        #endregion

        #region FireNotification

        /// <summary>
        /// args must follow the layout NotificationCreator expects for notifType. Any exception is
        /// logged as a warning and not rethrown, so a failing notification does not stop the
        /// caller.
        /// </summary>
        public void FireNotification(NotificationType notifType, params object[] args)
        {
            _log.Info("New notification. Type: {0}", notifType);

            try
            {
                NotificationInfo notifInfo = _notificationCreator.CreateNotification(notifType, args);

                // The notification is stored before clients are told. A storage failure is logged
                // inside AddNotificationToDatabase and does not stop the broadcast.
                AddNotificationToDatabase(notifInfo);
                FireNewNotification(notifInfo);
            }
            catch (Exception ex)
            {
                _log.WarnException("Exception to create agent notification", ex);
            }
        }

       
        /// <summary>
        /// Finds the stored notification by type, server name and key data built from args. Only an
        /// id above zero is removed, and only then are clients told.
        /// </summary>
        public void RemoveNotification(NotificationType notifType, string serverName, params object[] args)
        {
            _log.Info("Remove notification. Type: {0}", notifType);

            try
            {
                string keyData = _notificationCreator.GetNotificationKeyData(notifType, args);
                int notificationId = DBComponent.DBComponent.Instance.GetNotificationId(notifType, serverName, keyData);

                if (notificationId > 0)
                {
                    DBComponent.DBComponent.Instance.RemoveNotification(notificationId);
                    FireRemoveNotification(notificationId);
                }
            }
            catch (Exception ex)
            {
                _log.WarnException("Exception to create agent notification", ex);
            }
        }

        /// <summary>
        /// Removes the database row only; connected clients are not sent a removal through their
        /// callbacks.
        /// </summary>
        public void RemoveNotification(int notificationId)
        {
            _log.Info("Remove notification. id = {0}", notificationId);

            try
            {
                DBComponent.DBComponent.Instance.RemoveNotification(notificationId);
            }
            catch (Exception ex)
            {
                _log.WarnException("Exception to remove notification", ex);
            }
        }



        /// <summary>
        /// GetNotificationId returning 0 means no matching row, so a row is added. Otherwise the
        /// existing id is copied onto ni and that row is updated, so a repeated notification
        /// overwrites the earlier one instead of adding a second.
        /// </summary>
        private void AddNotificationToDatabase(NotificationInfo ni)
        {
            try
            {
                int id = DBComponent.DBComponent.Instance.GetNotificationId(ni.Type, ni.ServerName, ni.Data);

                if (id == 0)
                {
                    DBComponent.DBComponent.Instance.AddNotification(ni);
                }
                else
                {
                    ni.Id = id;
                    DBComponent.DBComponent.Instance.UpdateNotification(ni);
                }
            }
            catch (Exception ex)
            {
                _log.ErrorException("Cannot add notification to database {0}. See database log for more details.",
                    ex);
            }
        }
        #endregion
        
        #region Callbacks
        /// <summary>
        /// Registered client callback channels; every access goes through lock(_locker).
        /// </summary>
        List<INotificationsCallback> _callbacks;
        object _locker;
        NotificationCreator _notificationCreator;
        NLog.Logger _log;

        /// <summary>
        /// Must run inside a WCF service operation, since the channel comes from
        /// OperationContext.Current. Outside one, Current is null, and CallFunction turns the
        /// resulting exception into SmError.Error. The Contains check stops a client that registers
        /// twice from receiving each notification twice.
        /// </summary>
        public SmError AddNotificationCallback()
        {
            SmError error = CallFunction(
                () =>
                {
                    INotificationsCallback callback = OperationContext.Current.GetCallbackChannel<INotificationsCallback>();
                    lock (_locker)
                    {
                        if (!_callbacks.Contains(callback))
                        {
                            _callbacks.Add(callback);
                        }
                    }

                    return SmError.Success;
                });

            return error;
        }

        public SmError RemoveNotificationCallback()
        {
            SmError error = CallFunction(
                () =>
                {
                    INotificationsCallback callback = OperationContext.Current.GetCallbackChannel<INotificationsCallback>();
                    lock (_locker)
                    {
                        if (_callbacks.Contains(callback))
                        {
                            _callbacks.Remove(callback);
                        }
                    }

                    return SmError.Success;
                });

            return error;
        }

        /// <summary>
        /// Walks the list from the end so that RemoveAt(j) on a failing callback does not shift
        /// entries still to be visited. Callbacks run while _locker is held, so registration and
        /// removal wait until the broadcast ends.
        /// </summary>
        private void FireNewNotification(NotificationInfo notification)
        {
            lock (_locker)
            {
                if (_callbacks.Count > 0)
                {
                    int j;

                    for (j = _callbacks.Count - 1; j >= 0; j--)
                    {
                        try
                        {
                            _callbacks[j].NewNotification(notification);
                        }
                        catch (Exception)
                        {
                            _callbacks.RemoveAt(j);
                        }
                    }
                }
            }
        }

        private void FireRemoveNotification(int notificationId)
        {
            lock (_locker)
            {
                if (_callbacks.Count > 0)
                {
                    int j;

                    for (j = _callbacks.Count - 1; j >= 0; j--)
                    {
                        try
                        {
                            _callbacks[j].NotificationRemoved(notificationId);
                        }
                        catch (Exception)
                        {
                            _callbacks.RemoveAt(j);
                        }
                    }
                }
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Any exception from func becomes SmError.Error; otherwise the function's own result is
        /// returned.
        /// </summary>
        private static SmError CallFunction(Func<SmError> func)
        {
            SmError error = SmError.Success;

            try
            {
                error = func.Invoke();

            }
            catch (Exception)
            {
                error = SmError.Error;
            }

            return error;
        }

        #endregion

        #region Client API methods

        /// <summary>
        /// The lambda writes to a local because C# does not let a lambda capture an out parameter.
        /// If the database call throws, stats comes back null along with SmError.Error.
        /// </summary>
        public SmError GetUnreadInfoStats(out UnreadNotificationsStat stats)
        {
            UnreadNotificationsStat statsLocal = null;
            SmError error = CallFunction(
                () =>
                    {
                        statsLocal = DBComponent.DBComponent.Instance.GetUnreadNotificatinosStats();

                        return SmError.Success;
                    });
            stats = statsLocal;

            return error;
        }

        public SmError GetAllNotifications(out List<NotificationInfo> allNotifications)
        {
            List<NotificationInfo> notifications = null;

            SmError error =
                CallFunction(() =>
                                 {
                                     notifications = DBComponent.DBComponent.Instance.GetAllNotifications();
                                     return SmError.Success;
                                 });

            allNotifications = notifications;

            return error;
        }

        /// <summary>
        /// Works like RemoveNotification(int) but reports failure as SmError.Error instead of
        /// logging it. Clients are not sent a removal.
        /// </summary>
        public SmError DeleteNotification(int notifId)
        {
            SmError error = CallFunction(
                () =>
                    {
                        DBComponent.DBComponent.Instance.RemoveNotification(notifId);
                        return SmError.Success;
                    });

            return error;
        }

        #endregion
    }
}
