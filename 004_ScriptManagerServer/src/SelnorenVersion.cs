using System;

namespace ScriptManagerServer
{
	/// <summary>
	/// Класс для хранения данных о версии. 
	/// </summary>
	class SelnorenVersion
	{
		// хранимая информация о версии
		public static readonly string VERSION = "3.1.0.4";

		/// <summary>
		/// Дата выпуска версии
		/// </summary>
		public static DateTime RELEASE_DATE { get { return new System.DateTime( 2026, 12, 2 ); } }
		
		/// <summary>
		/// Проверяет эквивалентность текущей версии с другой
		/// </summary>
		/// <param name="other">версия для сравнения</param>
		/// <returns>returns <c>false</c> если версии различаются</returns>
		public static bool EqualWith( string other )
		{
			Version current = new Version( VERSION );
			Version otherVersion = new Version( other );

			bool res = current.CompareTo( otherVersion ) == 0;
			return res;
		}
	}
}
