/*
 * Keeps a lock-guarded list of client callback channels so server work can report back to
 * connected clients. Channels are added or removed either explicitly or, when no argument is
 * given, by taking the channel of the client whose call is being handled. GetCallbackImpl hands
 * out a wrapper bound to the caller's channel and to this manager. GetAllCallbacks gives that
 * wrapper a copy of the list for broadcasts, and the wrapper calls RemoveCallback when a channel
 * throws.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ScriptManagerServer.Callbacks;

namespace ScriptManagerServer
{
    class CallbackManager
    {
        /// <summary>
        /// Registered channels; every read or write goes through a lock on _locker, and the same
        /// channel can appear more than once because AddCallback does not check for it.
        /// </summary>
        private List<IScriptManagerServerCallback> _callbacks;
        private object _locker;

        /// <summary>
        /// Gives a new do-nothing callback on each call; nothing is registered in this manager.
        /// </summary>
        public static FakeServerCalback GetFakeCallCalback()
        {
            return new FakeServerCalback();
        }

        public CallbackManager()
        {
            _callbacks = new List<IScriptManagerServerCallback>();
            _locker = new object(); 
        }

        

        /// <summary>
        /// When called with no argument this must run inside a WCF operation, since the caller's
        /// channel is read from OperationContext.Current, which is null outside one.
        /// </summary>
        public void AddCallback(IScriptManagerServerCallback callback = null)
        {
            if (callback == null)
            { 
                //Получаем текущий контекст IScriptManagerServerCallback
                callback = GetCurrentCallerCallback();
            }

            lock (_locker)
            {
                if (callback != null)
                {
                    _callbacks.Add(callback);
                }
            }

        }
        public void RemoveCallback(IScriptManagerServerCallback callback = null)
        {
            lock(_locker)
            {
                if (callback == null)
                {
                    //Получаем текущий контекст IScriptManagerServerCallback
                    callback = GetCurrentCallerCallback();
                }

                // List.Remove drops only the first match, so a channel added twice stays
                // registered once.
                if (callback != null && _callbacks.Contains(callback))
                {
                    _callbacks.Remove(callback);
                }

            }

        }

        /// <summary>
        /// Получить обертку каллбэка
        /// </summary>
        public IScriptManagerServerCallback GetCallbackImpl(bool forSchedule)
        {
            IScriptManagerServerCallback callback1 = null;
            //В случае не Scedule работы получаем текущий калбэк --- для других случаев это не нужно
            if (!forSchedule)
            { 
                callback1 = GetCurrentCallerCallback();
            }
             
            //Создаем обертку для калбэка
            ScriptManagerServerCallbackWrapper wrappedCallback = new ScriptManagerServerCallbackWrapper(forSchedule ? null : callback1, this);

            //Возвращаем 
            return wrappedCallback;
        }

      
        //Вернуть все каллбэки
        public IScriptManagerServerCallback[] GetAllCallbacks()
        {
            IScriptManagerServerCallback[] strCallbacks = null;

            lock (_locker)
            {
                // An empty list yields null rather than an empty array, so callers must check for
                // null.
                if (_callbacks.Count > 0)
                {
                    strCallbacks = new IScriptManagerServerCallback[this._callbacks.Count];
                    // Copying under the lock lets callers loop over the result without holding the
                    // lock, even while RemoveCallback changes the list.
                    _callbacks.CopyTo(strCallbacks);
                }        
            }

            return strCallbacks;
        }



        private IScriptManagerServerCallback GetCurrentCallerCallback()
        {
            //Получаем текущий контекст IScriptManagerServerCallback
            var callback = OperationContext.Current.GetCallbackChannel<IScriptManagerServerCallback>();
            return callback;
        }
    }
}
