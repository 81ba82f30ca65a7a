/*
 * Lazily creates one shared instance for each type argument T. The unlocked null check keeps later
 * reads lock-free, and the check inside the lock stops two racing threads from both creating an
 * instance.
 */
using System;

namespace ScriptManager.Helpers
{
    public class Singleton<T> where T : new()
    {
        protected Singleton() {}
        
        private static T _instance;
        private static object _syncRoot = new Object();

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            // A value-type T has a non-null default(T), so the instance becomes
                            // that default; reference types are built through the parameterless
                            // constructor.
                            _instance = default(T) != null
                                            ? default(T)
                                            : Activator.CreateInstance<T>();
                        }
                    }
                }

                return _instance;
            }
        }

	
    }
}
