using System.Threading;
using System.Timers;

namespace ScriptManager.GUI.Chat {
	/// <summary>
	///	class to manage all auto reconnect functionality
	/// </summary>
	class ReconnectionManager
    {
        /// <summary>
        /// The delay grows in straight steps of this size: 20, 40, 60 and so on, up to the cap. For
        /// example, after three failed ticks it is 80 seconds.
        /// </summary>
        const int INITIAL_RECONNECTION_INTERVAL = 20;//sec
        const int MAX_RECONNECTION_INTERVAL = 300;//sec

		/// <summary>
		/// re-connection action
		/// </summary>
        public enum ReconnectionAction
        {
			/// <summary>
			/// stop the timer
			/// </summary>
            ClearTimer,		
			/// <summary>
			/// there is no proper action so try again after same interval
			/// </summary>
            KeepInterval,	
			/// <summary>
			/// connection failed so interval is increased
			/// </summary>
            IncreaseInterval
        }

        private System.Timers.Timer mTimer;
		private int mReconnectionInterval;
		public delegate ReconnectionAction ReconnectHandlerDelegate();
		private readonly ReconnectHandlerDelegate ReconnectHandler;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="reconnectHandler">handler called when the reconnect timer elapses</param>
		public ReconnectionManager(ReconnectHandlerDelegate reconnectHandler)
		{
			ReconnectHandler = reconnectHandler;
            mTimer = null;
            mReconnectionInterval = INITIAL_RECONNECTION_INTERVAL;
		}

		/// <summary>
		/// Cancel reconnect timer if the connection is active
		/// </summary>
        public void CancelReconnect()
        {
            // CancelReconnect, SheduleReconnect and the timer callback share this lock.
            lock (this)
            {
                Stop();
                mReconnectionInterval = INITIAL_RECONNECTION_INTERVAL;
            }
        }

		/// <summary>
		/// Start or reset the timer
		/// </summary>
        public void SheduleReconnect()
        {
            lock (this)
            {
                // Scheduling always replaces the current timer, so repeated calls push the next
                // tick forward and never stack up.
                Stop();
                Start();
            }
        }

        private void Start()
        {
            // System.Timers.Timer repeats by default, so the handler keeps firing every interval
            // until it returns ClearTimer or IncreaseInterval.
            mTimer = new System.Timers.Timer(mReconnectionInterval * 1000);
            mTimer.Elapsed += OnReconnect;
            mTimer.Start();
        }

        private void Stop()
        {
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer.Elapsed -= OnReconnect;
				mTimer.Close();
                mTimer = null;
            }
        }

		/// <summary>
		/// re-connection event occurred
		/// </summary>
        void OnReconnect(object sender, ElapsedEventArgs e)
        {
            if (ReconnectHandler != null)
            {
                ReconnectionAction reconnectAction = ReconnectHandler();

                lock (this)
                {
                    // A tick from a timer that was already stopped or replaced changes nothing.
                    if (sender != mTimer)
                        return;

                    if (reconnectAction == ReconnectionAction.ClearTimer)
                    {
                        Stop();
                        mReconnectionInterval = INITIAL_RECONNECTION_INTERVAL;
                    }
                    else if (reconnectAction == ReconnectionAction.KeepInterval)
                    {
                        // The repeating timer stays as it is and fires again after the same interval.
                        return;
                    }
                    else if (reconnectAction == ReconnectionAction.IncreaseInterval)
                    {
                        // The interval is saved before Stop, then the timer is rebuilt with the longer
                        // delay, capped at 300 seconds. For example, 280 + 20 = 300, and every later
                        // increase stays at 300.
                        int interval = mReconnectionInterval;
                        Stop();
                        mReconnectionInterval = interval + INITIAL_RECONNECTION_INTERVAL;
                        if (mReconnectionInterval > MAX_RECONNECTION_INTERVAL)
                            mReconnectionInterval = MAX_RECONNECTION_INTERVAL;
                        Start();
                    }
                }
            }
        }
	};
}
