/*
 * Gives one shared, lazily created T per closed type; the second null check inside the lock stops
 * a repeat construction when threads race.
 */
namespace ScriptManager.Helpers
{
	using System;
	internal class Singleton<T> where T : new()
	{

		private static object _syncRoot = new Object();
		private static T _instance;

		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					lock (_syncRoot)
					{
						if (_instance == null)
							_instance = new T();
					}
				}

				return _instance;
			}
		}

		protected Singleton()
		{
		}
	}
}
