using System.Collections.Generic;
using System.ServiceModel;
using ScriptManager;
using ScriptManagerServer;

namespace ScriptManagerServer
{
	#region Service Contracts

	#region Coming To Core

	#region Notifications

	/// <summary>
	/// Интерфейс колбеков для уведомлений
	/// </summary>
	public interface INotificationsCallback
	{
		/// <summary>
		/// Произошло новое событие
		/// </summary>
		[OperationContract( IsOneWay = true )]
		void NewNotification( NotificationInfo notification );

		/// <summary>
		/// Событие было прочитано
		/// </summary>
		[OperationContract( IsOneWay = true )]
		void NotificationRemoved( int idNotification );
	}

	/// <summary>
	/// Интерфейс для работы с нотификатором
	/// </summary>
	[ServiceContract( Namespace = "http://ScriptManagerServer" , SessionMode = SessionMode.Required , CallbackContract = typeof( INotificationsCallback ) )]
	public interface IScriptManagerNotifications
	{
		/// <summary>
		/// Получит язык, на котором работает Ui
		/// </summary>
		[OperationContract]
		LanguageCode GetUiLanguage();

		/// <summary>
		/// Регистрация callback-канала для работы с нотификацией
		/// </summary>
		[OperationContract]
		SmError SetNotificationCallback();

		/// <summary>
		/// Грохнуть существующий callback-канал
		/// </summary>
		[OperationContract]
		SmError ClearNotificationCallback();

		/// <summary>
		/// Получить статистику по количеству непрочитанных уведомлений
		/// </summary>
		[OperationContract]
		SmError GetUnreadInfoStats( out UnreadNotificationsStat stats );

		/// <summary>
		/// Получить все уведомления
		/// </summary>
		[OperationContract]
		SmError GetAllNotifications( out List<NotificationInfo> allNotifications );

		/// <summary>
		/// Удалить конкретную запись об уведомлении
		/// </summary>
		[OperationContract]
		SmError DeleteNotification( int notifId );

		/// <summary>
		/// Заставляет сервер обновить callback для того, чтобы избавиться зависших подключений
		/// </summary>
		[OperationContract]
		void PingNotificationService();

		/// <summary>
		/// Получить версию текущую версию установленного сервиса
		/// </summary>
		[OperationContract]
		string GetVersionFromDb();
	}

	#endregion

	#endregion

	#endregion

	#region Contracts

	#region Broken

	#region Backup

	/// <summary>
	/// Флаг сжатия бэкапа, необходимо для пользователя, если он не хочет сжатия независимо от общих настроек MsSQL
	/// </summary>
	public enum BackupCompressionFlag
	{
		/// <summary>
		/// Default leaves compression to the server-wide setting; the other two override it for
		/// this backup only.
		/// </summary>
		Default,
		Compress,
		NotCompress
	}

	#endregion

	#region DatabaseStatus

	/// <summary>
	/// Статус базы данных
	/// </summary>
	public enum DatabaseStatus
	{
		/// <summary>
		/// None is the zero value, so a status that was never set reads as None rather than Online.
		/// </summary>
		None,
		Online,
		Recovering,
		Offline,
		Restoring,
		Suspect,
		Emergency
	};


	/// <summary>
	/// Флаг запроса статуса базы данных
	/// </summary>
	public enum DatabaseStatusQuery
	{
		/// <summary>
		/// Морда запросила список баз данных со статусом только онлайн
		/// </summary>
		OnlineOnly,

		/// <summary>
		/// Морда запросила список баз данных со статусом онлайн или в процессе восстановления
		/// </summary>
		OnlineOrRecovering,

		/// <summary>
		/// Морда запросила список баз данных со статусом онлайн или в процессе восстановления
		/// или в процессе развертывания
		/// </summary>
		OnlineOrRecoveringOrRestoring
	};

	#endregion

	#region CallbackType

	/// <summary>
	/// The order of the members sets their numeric values; reordering or inserting changes every
	/// later value in any place that stores or sends them as numbers.
	/// </summary>
	internal enum CallbackType
	{
		ScenarioStarted,
		TaskStarted,
		TaskOutput,
		TaskDbStarted,
		TaskDbCompletion,
		TaskCompletion,
		ScenarioCompletion,
		MessageOutput,
		SqlTaskExecutionFinished,
		StartBackup,
		BackupProgress,
		FinishBackup,
		StartGeneratingRestoreBackupScript,
		FinishGeneratingRestoreBackupScript,
		StartRestoreBackup,
		RestoreBackupProgress,
		FinishRestoringBackup,

		/// <summary>
		/// This member is kept apart from the backup and restore group and has the last value; new
		/// members added after it keep the existing numbers.
		/// </summary>
		UpdateSqlServerExtensionFinished
	}

	#endregion

	#endregion

	#endregion
}
