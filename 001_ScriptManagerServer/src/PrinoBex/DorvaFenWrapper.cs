using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using PrinoBex;
using ScriptManagerServer;

namespace PrinoBex
{
    /// <summary>
    /// Обёртка над сервисом Selnoren.
    /// Обеспечивает взаимодействие сервиса Selnoren с вызывающим кодом в синхронном и ассинхронном режимах.
    /// </summary>
    /// <remarks>
    /// Ассинхронный режим - используется обработка событий 
    /// корректтно завершаемыми в клиентском вызывающем коде.
    /// </remarks>
    internal class DorvaFenWrapper : IScriptManagerNotificationsCallback
    {
        #region Public Properties

        /// <summary>
        /// Экземпляр объекта.
        /// </summary>
        public static DorvaFenWrapper Instance
        {
            get { return _instance; }
        }


        /// <summary>
        /// Событие - ошибка подключения к слжбе Selnoren.
        /// </summary>
        public event ErrorEventHandler OnError;


        /// <summary>
        /// Событие - получено новое уведомление с сервера Selnoren.
        /// </summary>
        public event NewNotificationEventHandler OnNewNotification;


        /// <summary>
        /// Событие - уведомлние удалено службой Selnoren.
        /// </summary>
        public event NotificationRemovedEventHandler OnNotificationRemoved;


        /// <summary>
        /// Проверяет и возвращает состояние сервиса Selnoren.
        /// </summary>
        public ScriptManagerNotificationsClient Service
        {
            get
            {
                ScriptManagerNotificationsClient dorvaFen = null;

                // CreateIfNeeded either leaves a non-null client with its callback registered,
                // throws FailedToConnectToDorvaFen, or ends the process. So _dorvaFen is
                // non-null below unless an exception escapes.
                CreateIfNeeded(true);

                System.ServiceModel.CommunicationState state = _dorvaFen.InnerChannel.State;
                if (state == System.ServiceModel.CommunicationState.Opened)
                {
                    dorvaFen = _dorvaFen;
                }
                else if (state == System.ServiceModel.CommunicationState.Opening)
                {
                    dorvaFen = _dorvaFen;
                }
                else if (state == System.ServiceModel.CommunicationState.Created)
                {
                    dorvaFen = CheckClient();
                }
                else if (state == System.ServiceModel.CommunicationState.Faulted)
                {
                    // Faulted, Closing and Closed clients cannot be reused. Reopen aborts the
                    // client, builds a new one and registers the callback again, and only then is
                    // it pinged.
                    Reopen();
                    dorvaFen = CheckClient();
                }
                else if (state == System.ServiceModel.CommunicationState.Closing)
                {
                    Reopen();
                    dorvaFen = CheckClient();
                }
                else if (state == System.ServiceModel.CommunicationState.Closed)
                {
                    Reopen();
                    dorvaFen = CheckClient();
                }

                // A failed ping also ends the process with exit code 0 after OnError is raised
                // with null arguments. Handlers must accept null ErrorEventArgs.
                if (dorvaFen == null)
                {
                    if (OnError != null)
                    {
                        OnError(this, null);
                    }

                    // Соединиться не удалось, будем считать что QB нет, выходим
                    Environment.Exit(0);
                }

                // The channel's OperationTimeout is reset to 5 hours on every access. It is set on
                // the _dorvaFen field, not on the returned local, and the two are the same
                // object whenever this line is reached.
                _dorvaFen.InnerChannel.OperationTimeout = new TimeSpan(5, 0, 0);
                return dorvaFen;
            }
        }

        #endregion

        #region Private, Protected, Internal Methods

        /// <summary>
        /// Проверка подключения к сервису Selnoren.
        /// </summary>
        /// <returns>Клиент службы Selnoren, либо null, если подключение не выполненно.</returns>
        private ScriptManagerNotificationsClient CheckClient()
        {
            ScriptManagerNotificationsClient result = _dorvaFen;

            try
            {
                // Any exception from the ping counts as "not connected". The client is not aborted
                // here, so a faulted channel is handled on the next Service access.
                _dorvaFen.PingNotificationService();
            }
            catch (System.ServiceModel.EndpointNotFoundException)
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
        /// Переоткрытие подключения к службе Selnoren.
        /// </summary>
        private void Reopen()
        {
            if (_dorvaFen != null)
            {
                try
                {
                    // Abort is used instead of Close because Close can throw or block on a faulted
                    // channel.
                    _dorvaFen.Abort();
                }
                catch (Exception)
                {
                    // пофиг
                }
                _dorvaFen = null;
            }

            CreateIfNeeded(true);
        }


        /// <summary>
        /// Инициализация объекта подключения к службе Selnoren.
        /// </summary>
        private void CreateIfNeeded(bool tryToReconnect = true)
        {
            if (_dorvaFen == null)
            {
                // The callback InstanceContext wraps this singleton, so the server's calls arrive
                // at NewNotification and NotificationRemoved on this instance.
                _dorvaFen = new ScriptManagerNotificationsClient(new System.ServiceModel.InstanceContext(this));
            }

            bool completedSuccessfully = false;
            DateTime start = DateTime.Now;

            bool showConnectionErrors = true;

            while (!completedSuccessfully)
            {
                completedSuccessfully = true;
                Exception exception = null;

                try
                {
                    _dorvaFen.SetNotificationCallback();
                }
                catch (System.ServiceModel.EndpointNotFoundException)
                {
                    // EndpointNotFoundException and ServerTooBusyException never return here,
                    // because OnNoConnectionWithService always ends the process. The loop
                    // therefore only continues for the other exception types.
                    OnNoConnectionWithService();
                }
                catch (System.ServiceModel.ServerTooBusyException)
                {
                    OnNoConnectionWithService();
                }
                catch (System.Net.Sockets.SocketException)
                {
                    // Mono throws a refused connection as it is, not as EndpointNotFoundException.
                    OnNoConnectionWithService();
                }
                catch (System.ServiceModel.AddressAlreadyInUseException ex)
                {
                    exception = ex;
                    completedSuccessfully = false;
                    showConnectionErrors = false;
                    tryToReconnect = false;
                }
                catch (System.ServiceModel.CommunicationObjectFaultedException ex)
                {
                    exception = ex;

                    // CloseConnection sets _dorvaFen to null, so the next retry runs on a new client.
                    CloseConnection();
                    _dorvaFen = new ScriptManagerNotificationsClient(new System.ServiceModel.InstanceContext(this));
                    completedSuccessfully = false;
                }
                catch (Exception ex)
                {
                    // Any other failure is retried under the same time limit. The last exception
                    // caught is the one passed to OnError.
                    completedSuccessfully = false;
                    exception = ex;
                }

                if(!completedSuccessfully && showConnectionErrors)
                {
                    // A failed SetNotificationCallback is retried once per second until
                    // failFastTimeLimitation (10) seconds have passed since start. For example, if
                    // it fails at 0 s, 1 s, … 10 s, the retry after 10.x s falls through to the
                    // reconnect step. AddressAlreadyInUseException clears showConnectionErrors, so
                    // it skips this wait and goes straight there.
                    if ((DateTime.Now - start).TotalSeconds <= failFastTimeLimitation)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                }

                if (!completedSuccessfully)
                {
                    _dorvaFen = null;

                    // Пробуем открыть подключение еще раз.
                    if (tryToReconnect)
                    {
                        // The single reconnect attempt passes false, so a nested failure cannot
                        // recurse again. If that nested call fails, it raises OnError and throws
                        // FailedToConnectToDorvaFen itself, and that exception propagates out
                        // through this call.
                        CreateIfNeeded(false);
                    }

                    // This point is reached with a null client when tryToReconnect was false:
                    // either this is already the nested call, or the exception was
                    // AddressAlreadyInUseException.
                    if (_dorvaFen == null)
                    {
                        if (OnError != null)
                        {
                            OnError(this, new ErrorEventArgs(exception));
                        }

                        throw new FailedToConnectToDorvaFen();
                    }
                }
            }
        }


        /// <summary>
        /// Starts SelnorenConfig.exe from the current working directory, not the executable's folder,
        /// when that file exists. It then always exits the process with code 0, so callers never
        /// regain control.
        /// </summary>
        private void OnNoConnectionWithService()
        {
            Process process = new Process();
            process.StartInfo.FileName = System.IO.Path.Combine(Environment.CurrentDirectory, "SelnorenConfig.exe");

            if (System.IO.File.Exists(process.StartInfo.FileName))
            {
                // The /portcfg value is "ua_" followed by this executable's file name, e.g.
                // "ua_Agent.exe" for a program started as Agent.exe.
                process.StartInfo.Arguments = "/log /portcfg=ua_" + System.IO.Path.GetFileName(Application.ExecutablePath);

                process.Start();
            }
            // Соединиться не удалось, будем считать что QB нет, выходим
            Environment.Exit(0);
        }

        #endregion


        /// <summary>
        /// The form is shown and then hidden so that its window handle is created. BeginInvoke on
        /// _hiddenForm needs that handle to marshal callbacks onto the thread that constructed the
        /// singleton.
        /// </summary>
        private DorvaFenWrapper()
        {
            // Создадим контекст для работы с гуем
            _hiddenForm = new Form {Opacity = 0d};
            _hiddenForm.Show();
            _hiddenForm.Hide();
        }


        /// <summary>
        /// Финализатор.
        /// </summary>
        ~DorvaFenWrapper()
        {
            if (_dorvaFen != null)
            {
                try
                {
                    // This is a best-effort unsubscribe while the object is being finalized. Its
                    // failures are ignored.
                    _dorvaFen.ClearNotificationCallback();
                }
                catch (Exception)
                {
                    // пофиг
                }
            }
        }


        public void CloseConnection()
        {
            if (_dorvaFen != null)
            {
                try
                {
                    // Close may throw on a faulted channel. The exception is written to the
                    // console, and the field is cleared in either case.
                    _dorvaFen.Close();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
                _dorvaFen = null;
            }
        }


        #region Private Members

        /// <summary>
        /// The instance is built on first use of the type. That first use must happen on the UI
        /// thread, because the constructor creates the marshalling form.
        /// </summary>
        private static readonly DorvaFenWrapper _instance = new DorvaFenWrapper();

        #endregion

        #region IScriptManagerNotificationsCallback Members

        /// <summary>
        /// Событие - получено новое уведомление с сервера Selnoren.
        /// </summary>
        /// <param name="notification">Уведомление, полученное с сервера Selnoren.</param>
        public void NewNotification(NotificationInfo notification)
        {
            if (OnNewNotification != null)
            {
                // The callback returns at once. Handlers run later, in order, on the hidden form's
                // thread through BeginInvoke, so a slow handler does not block the service call.
                // The handler list is read again when the delegate runs, so a handler removed by
                // then can lead to a NullReferenceException there.
                System.Threading.Tasks.Task.Factory.StartNew(
                    delegate 
                        {
                            _hiddenForm.BeginInvoke(new MethodInvoker(() =>
                                                                          {
                                                                              OnNewNotification(
                                                                                  this,
                                                                                  new NewNotificationEventArgs(notification));

                                                                          }
                                                         ));
                        }
                );
            }
        }


        /// <summary>
        /// Событие - уведомлние удалено службой Selnoren.
        /// </summary>
        /// <param name="idNotification">Идентификатор уведомления, который был удалён.</param>
        public void NotificationRemoved(int idNotification)
        {
            if (OnNotificationRemoved != null)
            {
                System.Threading.Tasks.Task.Factory.StartNew(
                    delegate 
                        {
                            _hiddenForm.BeginInvoke(new MethodInvoker(()=>
                                             {
                                                 OnNotificationRemoved(this, new NotificationRemovedEventArgs(idNotification));
                                             }
                                            ));
 
                        }
                );
            }
        }


        #endregion

        #region Private Fields and Consts

        private const int failFastTimeLimitation = 10;

        private ScriptManagerNotificationsClient _dorvaFen;
        private readonly SynchronizationContext _syncContext;
        private Form _hiddenForm;

        #endregion
    }

    #region Event Arguments

    /// <summary>
    /// Исключение - не удалось подключиться к службе Selnoren.
    /// </summary>
    internal class FailedToConnectToDorvaFen : Exception
    {
        public FailedToConnectToDorvaFen()
            :base()
        {
        }
    }


    /// <summary>
    /// Аргументы для события о ошибке.
    /// </summary>
    internal class ErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Создает экземпляр класса <see cref="ErrorEventArgs"></see>.
        /// </summary>
        /// <param name="exception"></param>
        public ErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }


        /// <summary>
        /// Информация об ошибке.
        /// </summary>
        public Exception Exception;
    }


    /// <summary>
    /// Аргументы для события о новом уведомлении.
    /// </summary>
    internal class NewNotificationEventArgs : EventArgs
    {
        /// <summary>
        /// Создает экземпляр класса <see cref="NewNotificationEventHandler"></see>.
        /// </summary>
        /// <param name="notificationInfo">Уведомление.</param>
        public NewNotificationEventArgs(NotificationInfo notificationInfo)
        {
            NotificationInfo = notificationInfo;
        }


        /// <summary>
        /// Уведомление.
        /// </summary>
        public NotificationInfo NotificationInfo;
    }


    /// <summary>
    /// Аргументы для события об удалении уведомления.
    /// </summary>
    internal class NotificationRemovedEventArgs : EventArgs
    {
        /// <summary>
        /// Создает экземпляр класса <see cref="NotificationRemovedEventArgs"></see>.
        /// </summary>
        /// <param name="notificationId">Идентификатор удаленного уведомления.</param>
        public NotificationRemovedEventArgs(int notificationId)
        {
            NotificationId = notificationId;
        }


        /// <summary>
        /// Идентификатор удаленного уведомления.
        /// </summary>
        public int NotificationId;
    }

    #endregion
}
