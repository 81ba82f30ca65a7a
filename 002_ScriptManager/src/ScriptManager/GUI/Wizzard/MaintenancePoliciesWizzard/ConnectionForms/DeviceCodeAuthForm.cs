/*
 * Runs a device-code sign-in dialog. When shown, it asks the client for a code on a thread-pool
 * thread and passes the answer back to the UI thread. It then shows the verification URL and user
 * code, and a one-second timer polls the client for tokens at the interval the server gave. The
 * fields _code, _expiresAt, _lastPoll and _polling are written only on the UI thread; background
 * work receives the client and device code as locals and returns its results through SafeInvoke.
 * Success stores Tokens and closes with OK, while expiry, denial or a failed request reveal the
 * new-code button, which restarts the sequence.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ScriptManager.GUI.Custom;
using ScriptManager.Properties;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    /// <summary>
    /// Форма device flow авторизации: запрашивает код, показывает его пользователю с кнопками
    /// «Открыть браузер» и «Скопировать код», затем ждет подтверждения на сервере и закрывается с <see cref="DialogResult.OK"/>.
    /// Разрешение токенов находится в <see cref="Tokens"/>.
    /// </summary>
    public class DeviceCodeAuthForm : RadForm
    {
        /// <summary>
        /// Seconds added to the poll interval each time the server answers SlowDown; an interval of
        /// 5 becomes 10, then 15.
        /// </summary>
        private const int SLOW_DOWN_SECONDS = 5;

        private readonly IDeviceCodeAuthClient _client;

        private RadTextBox _tbUrl;
        private RadButton _btnOpen;
        private RadLabel _lblCode;
        private RadButton _btnCopy;
        private RadLabel _lblStatus;
        private RadButton _btnNewCode;
        private RadButton _btnCancel;
        private System.Windows.Forms.Timer _timer;

        /// <summary>
        /// Null whenever no code is active: before the first answer, during a new request and after
        /// expiry. timer_Tick relies on this to do nothing in those states.
        /// </summary>
        private DeviceCodeInfo _code;
        private DateTime _expiresAt;
        private DateTime _lastPoll;
        /// <summary>
        /// True while a PollToken call is in flight, so later ticks don't start a second one.
        /// </summary>
        private bool _polling;
        /// <summary>
        /// Lets SafeInvoke drop results that arrive from the background after the form has closed.
        /// </summary>
        private bool _closed;

        /// <summary>Токены, полученные после подтверждения доступа.</summary>
        public DeviceTokenInfo Tokens { get; private set; }

        /// <param name="client">Провайдер device flow: URL, код, опрос токена и метки формы.</param>
        public DeviceCodeAuthForm(IDeviceCodeAuthClient client)
        {
            if (client == null)
                throw new ArgumentNullException("client");

            _client = client;
            BuildForm();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The request starts here rather than in the constructor because SafeInvoke discards
            // callbacks until the window handle exists.
            RequestCode();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The timer is stopped and _closed is set before the base call, so pending background
            // callbacks are skipped.
            _timer.Stop();
            _closed = true;
            base.OnFormClosed(e);
        }

        #region Построение формы

        private void BuildForm()
        {
            SuspendLayout();

            Text = _client.Title;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 330);

            Icon icon = ConnectionFormsHelper.GetApplicationIcon();
            if (icon != null)
                Icon = icon;

            // 1. Открыть URL авторизации в браузере.
            RadLabel lblStep1 = new RadLabel { Text = _client.Step1Text, Location = new Point(12, 12), Size = new Size(436, 34), AutoSize = false };
            Controls.Add(lblStep1);

            // Starts with the client's default URL; OnCodeReceived replaces it with the URL from
            // the server.
            _tbUrl = new RadTextBox { Location = new Point(12, 50), Size = new Size(300, 24), ReadOnly = true, Text = _client.DefaultVerificationUrl };
            Controls.Add(_tbUrl);

            // The open and copy buttons stay disabled until a code arrives.
            _btnOpen = new RadButton { Text = strings.YandexAuth_OpenBrowser, Location = new Point(318, 49), Size = new Size(130, 26), Enabled = false };
            _btnOpen.Click += btnOpen_Click;
            Controls.Add(_btnOpen);

            // 2. Скопировать код подтверждения.
            RadLabel lblStep2 = new RadLabel { Text = strings.YandexAuth_Step2, Location = new Point(12, 86), Size = new Size(436, 20), AutoSize = false };
            Controls.Add(lblStep2);

            _lblCode = new RadLabel
            {
                Text = "",
                Location = new Point(12, 112),
                Size = new Size(300, 44),
                AutoSize = false,
                TextAlignment = ContentAlignment.MiddleCenter,
                Font = new Font("Consolas", 22F, FontStyle.Bold)
            };
            Controls.Add(_lblCode);

            _btnCopy = new RadButton { Text = strings.YandexAuth_Copy, Location = new Point(318, 121), Size = new Size(130, 26), Enabled = false };
            _btnCopy.Click += btnCopy_Click;
            Controls.Add(_btnCopy);

            // 3. Подтвердить доступ и дождаться ответа сервера.
            RadLabel lblStep3 = new RadLabel { Text = strings.YandexAuth_Hint, Location = new Point(12, 162), Size = new Size(436, 20), AutoSize = false };
            Controls.Add(lblStep3);

            _lblStatus = new RadLabel { Text = "", Location = new Point(12, 196), Size = new Size(436, 60), AutoSize = false };
            Controls.Add(_lblStatus);

            // Hidden until a request fails, the code expires or access is denied.
            _btnNewCode = new RadButton { Text = strings.YandexAuth_NewCode, Location = new Point(12, 290), Size = new Size(170, 26), Visible = false };
            _btnNewCode.Click += btnNewCode_Click;
            Controls.Add(_btnNewCode);

            _btnCancel = new RadButton { Text = strings.CancelWord, Location = new Point(358, 290), Size = new Size(90, 26), DialogResult = DialogResult.Cancel };
            Controls.Add(_btnCancel);
            CancelButton = _btnCancel;

            _timer = new System.Windows.Forms.Timer();
            // One-second ticks drive both the countdown and the poll throttle; real polls happen
            // only every _code.Interval seconds.
            _timer.Interval = 1000;
            _timer.Tick += timer_Tick;

            ConnectionFormsHelper.FinishBuild(this);
        }

        #endregion

        #region Запрос кода и опрос

        /// <summary>Запрашивает новый код, подменяет его в форме и запускает опрос токена. Прячет предыдущий статус и кнопку «Новый код».</summary>
        private void RequestCode()
        {
            // Stopping the timer and clearing _code first makes ticks during the new request
            // return immediately.
            _timer.Stop();
            _code = null;
            _btnNewCode.Visible = false;
            _btnOpen.Enabled = false;
            _btnCopy.Enabled = false;
            _lblCode.Text = "";
            SetStatus(_client.RequestingText, false);

            IDeviceCodeAuthClient client = _client;
            RunInBackground(delegate
            {
                DeviceCodeInfo info = null;
                string error = null;
                try
                {
                    info = client.RequestDeviceCode();
                }
                catch (Exception ex)
                {
                    // Only the message is kept; it is formatted into RequestErrorFormat on the UI
                    // thread.
                    error = ex.Message;
                }

                // Returns to the UI thread; the result is dropped if the form closed meanwhile.
                SafeInvoke(delegate
                {
                    if (info != null)
                        OnCodeReceived(info);
                    else
                    {
                        SetStatus(string.Format(_client.RequestErrorFormat, error), true);
                        _btnNewCode.Visible = true;
                    }
                });
            });
        }

        private void OnCodeReceived(DeviceCodeInfo info)
        {
            _code = info;
            // ExpiresIn is in seconds, so 300 sets a deadline five minutes from now.
            _expiresAt = DateTime.Now.AddSeconds(info.ExpiresIn);
            // Setting this to now delays the first poll by one full interval.
            _lastPoll = DateTime.Now;

            _tbUrl.Text = info.VerificationUrl;
            _lblCode.Text = info.UserCode;
            _btnOpen.Enabled = true;
            _btnCopy.Enabled = true;

            UpdateWaitingStatus();
            _timer.Start();
        }

        /// <summary>Раз в секунду обновляет обратный отсчет и при срабатывании <c>interval</c> запрашивает токен.</summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Returns early when no code is active or a poll is still running, so at most one
            // PollToken call is outstanding.
            if (_code == null || _polling)
                return;

            // Expiry is checked locally, so the dialog stops even if the server never answers
            // Expired.
            if (DateTime.Now >= _expiresAt)
            {
                OnExpired(strings.YandexAuth_Expired);
                return;
            }

            UpdateWaitingStatus();

            // With Interval 5 and a tick every second, a poll starts about every fifth tick.
            if ((DateTime.Now - _lastPoll).TotalSeconds < _code.Interval)
                return;

            _polling = true;
            // The interval counts from when a poll starts, not from when its answer arrives.
            _lastPoll = DateTime.Now;
            // The device code is read now, so a later change of _code doesn't affect this poll.
            string deviceCode = _code.DeviceCode;

            IDeviceCodeAuthClient client = _client;
            RunInBackground(delegate
            {
                DeviceTokenInfo tokens;
                string error;
                DevicePollResult result;

                try
                {
                    result = client.PollToken(deviceCode, out tokens, out error);
                }
                catch (Exception ex)
                {
                    tokens = null;
                    error = ex.Message;
                    // Exceptions are treated as Error, which shows a message but leaves the timer
                    // running; the next tick's countdown overwrites that message and polling
                    // continues.
                    result = DevicePollResult.Error;
                }

                SafeInvoke(delegate
                {
                    // Cleared on the UI thread, together with handling the result, so timer_Tick
                    // never sees a half-finished poll.
                    _polling = false;
                    OnPollResult(result, tokens, error);
                });
            });
        }

        private void OnPollResult(DevicePollResult result, DeviceTokenInfo tokens, string error)
        {
            switch (result)
            {
                case DevicePollResult.Success:
                    _timer.Stop();
                    Tokens = tokens;
                    SetStatus(strings.YandexAuth_Success, false);
                    // Setting DialogResult before Close lets the caller of ShowDialog read OK and
                    // then Tokens.
                    DialogResult = DialogResult.OK;
                    Close();
                    break;

                case DevicePollResult.SlowDown:
                    // _code can be null if the code expired or a new one was requested while this
                    // poll was running.
                    if (_code != null)
                        _code.Interval += SLOW_DOWN_SECONDS;
                    break;

                case DevicePollResult.Expired:
                    OnExpired(strings.YandexAuth_Expired);
                    break;

                case DevicePollResult.Denied:
                    // Denial stops polling but keeps the code and buttons; only a new code
                    // restarts the flow.
                    _timer.Stop();
                    SetStatus(string.Format(strings.YandexAuth_Denied, error), true);
                    _btnNewCode.Visible = true;
                    break;

                // Pending means keep waiting; the next tick decides when to poll again.
                case DevicePollResult.Pending:
                    break;

                default:
                    SetStatus(string.Format(strings.DeviceAuth_PollError, error), true);
                    break;
            }
        }

        private void OnExpired(string text)
        {
            _timer.Stop();
            _code = null;
            _btnOpen.Enabled = false;
            _btnCopy.Enabled = false;
            SetStatus(text, true);
            _btnNewCode.Visible = true;
        }

        private void UpdateWaitingStatus()
        {
            TimeSpan left = _expiresAt - DateTime.Now;
            // Clamped so the countdown never shows negative time.
            if (left < TimeSpan.Zero)
                left = TimeSpan.Zero;

            // Minutes followed by zero-padded seconds: 125 seconds left gives "2:05".
            SetStatus(string.Format(strings.YandexAuth_Waiting,
                string.Format("{0}:{1:00}", (int)left.TotalMinutes, left.Seconds)), false);
        }

        #endregion

        #region Вспомогательное

        private void SetStatus(string text, bool isError)
        {
            _lblStatus.Text = text;
            _lblStatus.ForeColor = isError ? Color.Red : SystemColors.ControlText;
        }

        /// <summary>Запускает работу в пуле потоков, сохранив текущую культуру интерфейса.</summary>
        private static void RunInBackground(MethodInvoker work)
        {
            // Captured on the calling thread so resources looked up on the worker, such as
            // exception messages, use the interface language.
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
            ThreadPool.QueueUserWorkItem(delegate
            {
                CultureInfo original = Thread.CurrentThread.CurrentUICulture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
                try
                {
                    work();
                }
                finally
                {
                    // Restored because pool threads are reused by other work.
                    Thread.CurrentThread.CurrentUICulture = original;
                }
            });
        }

        private void SafeInvoke(MethodInvoker action)
        {
            // BeginInvoke needs a live handle, so the callback is dropped once the form is closed,
            // disposed or has no handle yet.
            if (_closed || IsDisposed || !IsHandleCreated)
                return;

            try
            {
                // Queues the action without waiting, so the worker thread never blocks on the UI.
                BeginInvoke(action);
            }
            catch (Exception)
            {
                // Форма могла закрыться между проверкой и вызовом.
            }
        }

        #endregion

        #region Обработчики команд

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens whatever the URL box holds with the default handler; failures appear as a
                // red status.
                Process.Start(_tbUrl.Text);
            }
            catch (Exception ex)
            {
                SetStatus(ex.Message, true);
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(_lblCode.Text);
            }
            catch (Exception)
            {
                // Буфер обмена может быть занят другим процессом — пользователь продиктует код вручную.
            }
        }

        private void btnNewCode_Click(object sender, EventArgs e)
        {
            RequestCode();
        }

        #endregion
    }
}
