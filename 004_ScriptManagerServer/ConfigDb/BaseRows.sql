-- Rows a fresh configuration database holds besides its tables (the shipped database's base rows),
-- added after `Updater.exe dbUpdate 3.1.0.4`: the ones the server's code reads or names.

-- Strings: every name the server's code reads (DBComponent.GetString and the callers built on it), Russian and
-- English with the placeholders the caller fills; the GUI language (Settings.LanguageCode) picks the column.
-- A name missing here is shown as the name itself, or as the code's Russian default where it gives one.
-- STANDALONE_QMBJOBS_POLICY_NAME comes with the Updater's step 1.8.0.0.

-- Names and words.
INSERT OR IGNORE INTO [Strings] ([Name], [Rus], [Eng]) VALUES
  ('SHORT_APP_NAME', 'SELNOREN', 'SELNOREN'),
  ('FULL_APP_NAME', 'SELNOREN', 'SELNOREN'),
  ('TASK_SYSTEM_FOLDER_NAME', 'Системные', 'System'),
  ('YESWORD', 'Да', 'Yes'),
  ('NOWORD', 'Нет', 'No'),
  ('WORD_BYTES', 'байт', 'bytes'),
  ('WORD_KB', 'КБ', 'KB'),
  ('WORD_MB', 'МБ', 'MB'),
  ('WORD_GB', 'ГБ', 'GB'),
  ('WORD_HOUR_SHORT', 'ч', 'h'),
  ('WORD_MIN_SHORT', 'мин.', 'min'),
  ('WORD_SEC_SHORT', 'сек.', 'sec');

-- Agent notifications.
INSERT OR IGNORE INTO [Strings] ([Name], [Rus], [Eng]) VALUES
  ('NOTIF_SCENARIO_FAILED', 'Задание «{0}» завершилось с ошибкой', 'Job ''{0}'' failed'),
  ('NOTIF_NEW_VERSION_FOUND', 'Доступна новая версия {0}: {1}', 'A new version of {0} is available: {1}'),
  ('NOTIF_LOW_DISK_SPACE', 'Диск {0}: свободно {1}, меньше порога {2}', 'Disk {0}: {1} free, below the limit of {2}'),
  ('NOTIF_TRIAL_DAYS_EXPIRED', 'Пробный период закончится через {0} дн.', 'The trial period ends in {0} days'),
  ('NOTIF_SUBSCR_DAYS_LEFT', 'Подписка закончится через {0} дн.', 'The subscription ends in {0} days'),
  ('NOTIF_EMAIL_SEND_FAILED', 'Отправка почтовых уведомлений не работает. Подробности - в настройках SELNOREN.', 'E-mail notifications are not being sent. See the SELNOREN settings for details.');

-- Running jobs and tasks; licence checks.
INSERT OR IGNORE INTO [Strings] ([Name], [Rus], [Eng]) VALUES
  ('ERR_SCENARIO_ALREADY_STARTED', 'Задание ''{0}'' уже выполняется', 'Job ''{0}'' is already running'),
  ('SCENARIO_EXECUTION_STOPED_BECAUSEOF_ERROR', 'Выполнение задания остановлено из-за ошибки:', 'The job was stopped because of an error:'),
  ('SCENARIO_EXECUTION_CANCELED_UNEXPECTEDLY', 'Выполнение прервано: служба {0} остановилась, пока задание выполнялось.', 'The run was cut short: the {0} service stopped while the job was running.'),
  ('LICENCE_VIOLATION_EXECUTION_SCENARIO_STOPED', 'Выполнение задания остановлено: у сервера нет действующей лицензии SELNOREN.', 'The job was stopped: the server has no valid SELNOREN licence.'),
  ('LICENCE_VIOLATION_TASK_CANNOT_BE_EXECUTED_WITH_LIMIT', 'Задача не выполнена: лицензия Express допускает одну активную политику обслуживания и не более 5 баз данных в ней. Подробнее: {0}', 'The task was not run: the Express licence allows one active maintenance policy with at most 5 databases in it. More: {0}'),
  ('LICENCE_SUPPORT_DATE_EXPIRED', 'Срок поддержки лицензии сервера истёк', 'The support period of the server''s licence has ended'),
  ('ERR_CANNOT_FOUND_STRING_MACROS_IN_SCRIPT', 'В скрипте указан строковый макрос, которого нет: {0}', 'The script names a string macro that does not exist: {0}'),
  ('VERIFY_BACKUP', 'Проверка архивной копии', 'Verifying the backup'),
  ('VERIFY_BACKUP_FAILED', 'Архивная копия базы данных {0} не прошла проверку', 'The backup of database {0} failed verification'),
  ('ERR_CANNOT_CONNECT_TO_FOLDER', 'SQL Server {1} не смог подключиться к папке {0} (подключение «{2}»).', 'SQL Server {1} could not connect to folder {0} (connection ''{2}'').');

-- Restoration plans and restores.
INSERT OR IGNORE INTO [Strings] ([Name], [Rus], [Eng]) VALUES
  ('CREATE_RESTORATION_PLAN_TASK_NAME', 'Создание плана восстановления', 'Create restoration plan'),
  ('CREATE_RESTORATION_PLAN_TITLE', 'Создание плана восстановления', 'Creating the restoration plan'),
  ('CREATE_RESTORATION_PLAN_DATABASES', 'Базы данных: {0}', 'Databases: {0}'),
  ('CREATE_RESTORATION_PLAN_FILE', 'Файл плана: {0}', 'Plan file: {0}'),
  ('CREATE_RESTORATION_PLAN_CHECK_BACKUP_FILE', 'Копировать недостающие архивные копии в папку плана: {0}', 'Copy missing backup files to the plan''s folder: {0}'),
  ('CREATE_RESTORATION_PLAN_PLACING_FILE', 'Запись файла плана восстановления', 'Writing the restoration plan file'),
  ('ERR_FAILED_TO_CREATE_RESTORATION_PLAN', 'План восстановления не создан: в него не вошла ни одна база данных.', 'The restoration plan was not created: no database was included in it.'),
  ('ERR_DB_DIDNOT_INCLUDE_IN_RESTORATION_PLAN', 'База данных «{0}» не включена в план восстановления: в папке плана есть не все её архивные копии.', 'Database ''{0}'' is not included in the restoration plan: not all of its backup files are in the plan''s folder.'),
  ('RESTORATION_PLAN_PATH', 'План восстановления: {0}', 'Restoration plan: {0}'),
  ('RESTORATION_PLAN_FILE_VERSION', 'Версия плана: {0}', 'Plan version: {0}'),
  ('RESTORATION_PLAN_SRC_SERVER_NAME', 'Исходный сервер: {0}', 'Source server: {0}'),
  ('RESTORATION_PLAN_SRC_SERVER_VERSION', 'Версия исходного сервера: {0}', 'Source server version: {0}'),
  ('RESTORATION_PLAN_CREATION_DATE', 'План создан: {0}', 'Plan created: {0}'),
  ('ERROR_FIND_FILE_FOR_RESTORATION_PLAN', 'Файл плана восстановления не найден: {0}', 'The restoration plan file was not found: {0}'),
  ('ERROR_LOAD_FILE_FOR_RESTORATION_PLAN', 'Не удалось прочитать план восстановления {0}: {1}', 'The restoration plan {0} could not be read: {1}'),
  ('ERR_RESTORATION_PLAN_VERSION_DIFFER', 'Версия файла плана восстановления не поддерживается: нужна версия {0}.', 'The restoration plan file''s version is not supported: version {0} is needed.'),
  ('ERR_RESTORATION_PLAN_SQL_VERSION_DIFFER', 'План восстановления создан на более новой версии SQL Server, чем у этого сервера.', 'The restoration plan was created on a newer version of SQL Server than this server''s.'),
  ('ERR_CANNOT_FOUND_DB_IN_RESTPLAN', 'Базы данных «{0}» нет в плане восстановления.', 'Database ''{0}'' is not in the restoration plan.'),
  ('ERR_RESTORATION_PLAN_BACKUP_FILE_NOT_FOUND', 'База данных «{0}» не включена в план восстановления: не найден файл архивной копии «{1}».', 'Database ''{0}'' is not included in the restoration plan: backup file ''{1}'' was not found.'),
  ('ERR_RESTORE_NO_BACKUPS_FOUND', 'Архивных копий базы данных «{0}» не найдено.', 'No backups of database ''{0}'' were found.'),
  ('ERR_RESTORE_LOG_CHAIN_BROKEN', 'Цепочка архивных копий журнала прервана перед «{0}»; база данных восстановлена на {1}.', 'The log backup chain is broken before ''{0}''; the database is restored to {1}.');

-- The SQL Server extension and Ola Hallengren's scripts.
INSERT OR IGNORE INTO [Strings] ([Name], [Rus], [Eng]) VALUES
  ('EXT_UPDATE_SUSPENDED', 'Обслуживание сервера остановлено: расширение не удалось обновить после {0} попыток. Попробуйте перегрузить службу MS SQL и повторить обновление из интерфейса программы на странице сервера.', 'Maintenance of the server is stopped: the extension could not be updated after {0} attempts. Try restarting the MS SQL service and repeat the update from the server''s page in the program.'),
  ('XP_SELNOREN_VER_MISMATCH_AFTER_UPDATE', 'После обновления версии не соответствуют: xp_Selnoren: {0}, версия файла: {1}', 'The versions differ after the update: xp_Selnoren: {0}, file version: {1}'),
  ('XP_SELNOREN_NEWEST_VER_ON_SERVER', 'На сервере {0} установлена более новая версия расширения xp_Selnoren ({1}), чем у службы SELNOREN ({2}). Обновите SELNOREN.', 'Server {0} has a newer version of the xp_Selnoren extension ({1}) than the SELNOREN service has ({2}). Update SELNOREN.'),
  ('CANNOT_DETECT_XP_SELNOREN_VER', 'Не удалось определить версию файла расширения {0}.', 'The version of the extension file {0} could not be determined.'),
  ('CANNOT_FIND_FILE', 'Файл не найден: {0}', 'File not found: {0}'),
  ('TASK_OLA_INCORRECT_SQL_VERSION_WARNING', 'Скрипты обслуживания Ola Hallengren не поддерживают эту версию SQL Server', 'Ola Hallengren''s maintenance scripts do not support this version of SQL Server');

-- Service access to the backup folder.
INSERT OR IGNORE INTO [Strings] ([Name], [Rus], [Eng]) VALUES
  ('SVC_ACCESS_LOCAL', 'Служба SELNOREN и SQL Server «{0}» работают на одном компьютере, доступ к папке архивных копий настраивать не требуется.', 'The SELNOREN service and SQL Server ''{0}'' run on the same computer: no access to the backup folder needs setting up.'),
  ('SVC_ACCESS_ERR_LOCAL_FOLDER', 'Папка архивных копий «{0}» не найдена на компьютере службы SELNOREN.', 'The backup folder ''{0}'' was not found on the computer of the SELNOREN service.'),
  ('SVC_ACCESS_ERR_NO_PATH', 'Служба SELNOREN и SQL Server работают на разных компьютерах, а путь к папке архивных копий со стороны службы не указан. Укажите его в параметрах копирования политики.', 'The SELNOREN service and SQL Server run on different computers, and the path to the backup folder on the service''s side is not given. Give it in the policy''s copying settings.'),
  ('SVC_ACCESS_ERR_CONNECT', 'Служба SELNOREN не смогла обратиться к папке «{0}» под учётной записью {1}: {2}', 'The SELNOREN service could not reach folder ''{0}'' as account {1}: {2}'),
  ('SVC_ACCESS_ERR_PROBE_CREATE', 'SQL Server не смог создать проверочный файл в папке архивных копий «{0}». {1}', 'SQL Server could not create a probe file in the backup folder ''{0}''. {1}'),
  ('SVC_ACCESS_ERR_PROBE_READ', 'Проверочный файл «{0}», созданный SQL Server, не найден службой SELNOREN по пути «{1}». Проверьте путь и права учётной записи {2}.', 'The probe file ''{0}'' created by SQL Server was not found by the SELNOREN service at path ''{1}''. Check the path and the rights of account {2}.'),
  ('SVC_ACCESS_ERR_PROBE_CONTENT', 'Проверочный файл «{0}» прочитан, но его содержимое не совпадает: путь «{1}» ведёт не в папку архивных копий политики.', 'The probe file ''{0}'' was read, but its content differs: path ''{1}'' does not lead to the policy''s backup folder.'),
  ('SVC_ACCESS_OK', 'Доступ проверен: файл-маркер, созданный SQL Server в папке «{0}», прочитан службой SELNOREN по пути «{1}».', 'Access checked: the marker file created by SQL Server in folder ''{0}'' was read by the SELNOREN service at path ''{1}''.'),
  ('SVC_ACCESS_ERR_MACHINEGUID', 'Не удалось определить, на одном ли компьютере работают служба SELNOREN и SQL Server: {0}', 'Could not determine whether the SELNOREN service and SQL Server run on the same computer: {0}');

-- Connections for backup copies: the connection test and the storages.
INSERT OR IGNORE INTO [Strings] ([Name], [Rus], [Eng]) VALUES
  ('REMOTE_STORAGE_TEST_OK', 'Подключено: {0}. Свободно {1} из {2}.', 'Connected: {0}. {1} free of {2}.'),
  ('REMOTE_STORAGE_TEST_OK_NOSPACE', 'Подключено: {0}.', 'Connected: {0}.'),
  ('REMOTE_STORAGE_ERR_NOT_SUPPORTED', 'Копирование в хранилища этого вида в текущей версии не поддерживается.', 'Copying to storages of this kind is not supported in this version.'),
  ('REMOTE_STORAGE_ERR_NOT_AUTHORIZED', 'Подключение «{0}» не авторизовано: нажмите «Подключить» в параметрах подключения.', 'Connection ''{0}'' is not authorized: press ''Connect'' in the connection''s settings.'),
  ('COPY_KIND_FOLDER', 'локальная или сетевая папка', 'local or network folder'),
  ('COPY_KIND_FTP', 'FTP/SFTP', 'FTP/SFTP'),
  ('COPY_KIND_GDRIVE', 'Google Диск', 'Google Drive'),
  ('COPY_KIND_YANDEX', 'Яндекс Диск', 'Yandex Disk'),
  ('RS_ERR_NETWORK', 'Хранилище недоступно: {0}', 'The storage cannot be reached: {0}'),
  ('RS_ERR_NO_SPACE', 'В хранилище недостаточно места для файла.', 'The storage has not enough space for the file.'),
  ('RS_ERR_API', 'Ошибка хранилища: {0}', 'Storage error: {0}'),
  ('RS_ERR_FTP_NO_HOST', 'В подключении не указан адрес сервера FTP.', 'The connection gives no FTP server address.'),
  ('RS_ERR_FTP_LOGIN', 'Сервер FTP отклонил имя пользователя или пароль.', 'The FTP server rejected the user name or password.'),
  ('RS_ERR_FTP_CERT', 'Сертификат сервера FTP не прошёл проверку: {0}. Если сервер использует самоподписанный сертификат, включите в подключении «принимать любой сертификат сервера».', 'The FTP server''s certificate failed the check: {0}. If the server uses a self-signed certificate, turn on ''accept any server certificate'' in the connection.'),
  ('RS_ERR_FTP_TLS', 'Не удалось установить защищённое соединение (TLS) с сервером FTP: {0}', 'Could not set up a secure (TLS) connection with the FTP server: {0}'),
  ('RS_ERR_FTP_DATA_CONNECT', 'Не удалось открыть канал данных с сервером FTP ({0}). Проверьте, что межсетевой экран разрешает исходящие подключения к диапазону портов пассивного режима сервера.', 'Could not open the data channel with the FTP server ({0}). Check that the firewall allows outgoing connections to the server''s passive mode port range.'),
  ('RS_ERR_FTP_TLS_REUSE', 'Сервер FTP требует возобновления TLS-сессии на канале данных, чего платформа .NET не умеет. Включите в подключении «данные без шифрования канала (PROT C)» — пароль останется защищённым, а файлы защитит шифрование файлов; либо отключите требование на сервере (для vsftpd — require_ssl_reuse=NO), либо используйте SFTP.', 'The FTP server requires the TLS session to be resumed on the data channel, which the .NET platform cannot do. Turn on ''data without channel encryption (PROT C)'' in the connection (the password stays protected, and file encryption protects the files), or turn the requirement off on the server (for vsftpd: require_ssl_reuse=NO), or use SFTP.'),
  ('RS_ERR_FTP_TLS_SHUTDOWN', 'Сервер FTP отверг переданный файл: канал данных закрыт без завершения TLS-сессии, а на этой версии .NET Framework (нужна 4.7 или новее) завершить её невозможно. Обновите .NET Framework на машине службы либо включите в подключении «данные без шифрования канала (PROT C)».', 'The FTP server rejected the transferred file: the data channel was closed without ending the TLS session, and this version of the .NET Framework (4.7 or later is needed) cannot end it. Update the .NET Framework on the service''s computer or turn on ''data without channel encryption (PROT C)'' in the connection.'),
  ('RS_WARN_FTP_TLS_SHUTDOWN', 'Внимание: на этой версии .NET Framework (нужна 4.7 или новее) TLS-сессия канала данных не завершается штатно. Сервер FTP может отмечать передачи как подозрительные, а при строгой проверке — отвергать их. Обновите .NET Framework на машине службы либо включите в подключении «данные без шифрования канала (PROT C)».', 'Warning: on this version of the .NET Framework (4.7 or later is needed) the TLS session of the data channel is not ended properly. The FTP server may mark transfers as suspicious and, with strict checking, reject them. Update the .NET Framework on the service''s computer or turn on ''data without channel encryption (PROT C)'' in the connection.'),
  ('RS_ERR_FTP_PROT_C_REFUSED', 'Сервер FTP требует шифрования канала данных и не принимает режим «данные без шифрования канала (PROT C)»: снимите этот флажок в подключении или разрешите режим на сервере (для vsftpd — force_local_data_ssl=NO). Ответ сервера: {0}', 'The FTP server requires an encrypted data channel and does not accept ''data without channel encryption (PROT C)'': clear that box in the connection or allow the mode on the server (for vsftpd: force_local_data_ssl=NO). The server''s answer: {0}'),
  ('RS_ERR_FTP_STATUS', 'Сервер FTP: {0}', 'FTP server: {0}'),
  ('RS_ERR_SFTP_NO_HOST', 'В подключении не указан адрес сервера SFTP.', 'The connection gives no SFTP server address.'),
  ('RS_ERR_SFTP_LOGIN', 'Сервер SFTP отклонил имя пользователя, пароль или ключ.', 'The SFTP server rejected the user name, password or key.'),
  ('RS_ERR_SFTP_KEY_FILE', 'Не удалось прочитать файл ключа «{0}»: {1}', 'Could not read the key file ''{0}'': {1}'),
  ('RS_ERR_SFTP_HOST_KEY', 'Ключ сервера SFTP не совпадает с запомненным в подключении: получен {0}, ожидался {1}. Если ключ сервера сменился законно, обновите отпечаток в подключении.', 'The SFTP server''s key differs from the one remembered in the connection: got {0}, expected {1}. If the server''s key was changed lawfully, update the fingerprint in the connection.'),
  ('RS_ERR_SFTP_PERMISSION', 'Сервер SFTP запретил доступ к «{0}»: {1}', 'The SFTP server denied access to ''{0}'': {1}'),
  ('RS_ERR_SFTP_NOT_FOUND', 'На сервере SFTP не найден путь «{0}»: {1}', 'Path ''{0}'' was not found on the SFTP server: {1}'),
  ('RS_ERR_SFTP_STATUS', 'Сервер SFTP, «{0}»: {1}', 'SFTP server, ''{0}'': {1}'),
  ('RS_GDRIVE_ROOT_FOLDER', 'Мой диск/SELNOREN', 'My Drive/SELNOREN'),
  ('RS_GDRIVE_SPACE_SHARED', 'Место общее для Диска, Gmail и Google Фото.', 'The space is shared by Drive, Gmail and Google Photos.'),
  ('RS_ERR_GDRIVE_REAUTH', 'Доступ подключения «{0}» к Google Диску отозван или больше не действует. Войдите в аккаунт Google заново в параметрах подключения.', 'The access of connection ''{0}'' to Google Drive was revoked or is no longer valid. Sign in to the Google account again in the connection''s settings.'),
  ('RS_ERR_GDRIVE_NOT_CONFIGURED', 'В этой версии SELNOREN не заданы параметры приложения Google, поэтому копирование на Google Диск недоступно. Обратитесь в поддержку.', 'This version of SELNOREN has no Google application settings, so copying to Google Drive is not available. Contact support.'),
  ('RS_ERR_GDRIVE_NO_SPACE', 'На Google Диске недостаточно места для файла. Место общее для Диска, Gmail и Google Фото.', 'Google Drive has not enough space for the file. The space is shared by Drive, Gmail and Google Photos.'),
  ('RS_ERR_GDRIVE_TRASH_SIZE', 'Сейчас в корзине Диска {0} - очистите её, чтобы освободить место.', 'The Drive''s trash now holds {0} - empty it to free space.'),
  ('RS_ERR_GDRIVE_RATE_LIMIT', 'Google Диск временно ограничил число запросов: {0}', 'Google Drive has limited the number of requests for a while: {0}'),
  ('RS_ERR_GDRIVE_FORBIDDEN', 'Google Диск отказал в доступе: {0}', 'Google Drive denied access: {0}'),
  ('RS_ERR_GDRIVE_NOT_FOUND', 'Google Диск: файл или папка не найдены. Ответ Google: {0}', 'Google Drive: file or folder not found. Google''s answer: {0}'),
  ('RS_ERR_GDRIVE_ROOT_READONLY', 'Нет прав на добавление файлов в папку SELNOREN на Google Диске.', 'No rights to add files to the SELNOREN folder on Google Drive.'),
  ('RS_ERR_GDRIVE_SIZE_MISMATCH', 'Google Диск сообщил размер {1} байт вместо {2}: файл передан не полностью, неполная копия удалена с Диска.', 'Google Drive reported a size of {1} bytes instead of {2}: the file was not transferred in full, and the partial copy was deleted from the Drive.'),
  ('RS_WARN_GDRIVE_ROOT_MISSING', 'Внимание: папка SELNOREN, в которую копировались файлы, удалена с Google Диска или находится в корзине. Копирование продолжится в папку SELNOREN в корне «Моего диска».', 'Warning: the SELNOREN folder the files were copied to was deleted from Google Drive or is in the trash. Copying goes on into a SELNOREN folder at the root of ''My Drive''.'),
  ('RS_WARN_GDRIVE_NO_DELETE', 'Внимание: нет прав на удаление в папке SELNOREN на Google Диске - устаревшие файлы не будут удаляться по сроку хранения.', 'Warning: no rights to delete in the SELNOREN folder on Google Drive - outdated files will not be deleted when their keeping period ends.'),
  ('RS_YANDEX_APP_FOLDER', 'Приложения/SELNOREN', 'Apps/SELNOREN'),
  ('RS_ERR_REAUTH', 'Яндекс отклонил токен подключения «{0}». Подключите Диск заново в параметрах подключения.', 'Yandex rejected the token of connection ''{0}''. Connect the Disk again in the connection''s settings.'),
  ('RS_ERR_TOO_LARGE', 'Файл превышает максимальный размер файла для тарифа Яндекс Диска.', 'The file is larger than the largest file size of the Yandex Disk plan.'),
  ('RS_ERR_NO_SPACE_TRASH', 'Корзина хранилища занимает {0} - очистите её, чтобы освободить место.', 'The storage''s trash takes {0} - empty it to free space.'),
  ('RS_ERR_LOCKED', 'Хранилище временно недоступно для загрузки (техническое обслуживание или превышен лимит трафика).', 'The storage cannot take uploads for a while (maintenance, or the traffic limit is exceeded).');

-- 1C infobase upload (.dt) task.
INSERT OR IGNORE INTO [Strings] ([Name], [Rus], [Eng]) VALUES
  ('UP1C_ERR_NO_PARAMS', 'Параметры задачи выгрузки не заданы.', 'The upload task''s parameters are not set.'),
  ('UP1C_CANCELED', 'Выгрузка прервана: выполнение сценария отменено.', 'Upload stopped: the job''s run was cancelled.'),
  ('UP1C_ERR_UNEXPECTED', 'Непредвиденная ошибка выгрузки: {0}', 'Unexpected upload error: {0}'),
  ('UP1C_ERR_NO_DESIGNER_MANUAL', 'Не найден конфигуратор по указанному пути: {0}', 'The designer was not found at the given path: {0}'),
  ('UP1C_PLATFORM_MANUAL', 'Платформа 1С: {0} (путь указан вручную)', '1C platform: {0} (path given by hand)'),
  ('UP1C_ERR_NO_PLATFORM', 'Платформа 1С версии {0} на этой машине не найдена.', '1C platform version {0} was not found on this computer.'),
  ('UP1C_ERR_NO_DESIGNER', 'Не найден {0} в каталоге платформы {1}. Нужен толстый клиент 1С:Предприятие.', '{0} was not found in the platform folder {1}. The 1C:Enterprise thick client is needed.'),
  ('UP1C_PLATFORM', 'Платформа 1С: {0}', '1C platform: {0}'),
  ('UP1C_SHARE_CONNECTED', 'Подключение к {0} под учётной записью {1}', 'Connected to {0} as account {1}'),
  ('UP1C_ERR_SHARE', 'Не удалось подключиться к {0} под учётной записью {1}: {2}', 'Could not connect to {0} as account {1}: {2}'),
  ('UP1C_ERR_NO_BASE_FOLDER', 'Не задан каталог файловой информационной базы.', 'The file infobase folder is not set.'),
  ('UP1C_ERR_BASE_FOLDER', 'Каталог информационной базы недоступен: {0}', 'The infobase folder cannot be reached: {0}'),
  ('UP1C_WARN_NO_1CD', 'В каталоге {0} нет файла {1} - это точно файловая информационная база?', 'Folder {0} has no file {1} - is this really a file infobase?'),
  ('UP1C_BASE_FILE', 'Информационная база: файловая, {0}', 'Infobase: file, {0}'),
  ('UP1C_ERR_NO_SERVER_BASE', 'Не задан сервер 1С или имя информационной базы.', 'The 1C server or the infobase name is not set.'),
  ('UP1C_BASE_SERVER', 'Информационная база: {0} на сервере {1}:{2}', 'Infobase: {0} on server {1}:{2}'),
  ('UP1C_ERR_NO_DT_PATH', 'Не задана папка или имя файла выгрузки.', 'The upload folder or file name is not set.'),
  ('UP1C_ERR_BAD_DT_NAME', 'Имя файла выгрузки пусто после подстановки макросов: {0}', 'The upload file name is empty after the macros are replaced: {0}'),
  ('UP1C_DT_FOLDER_CREATED', 'Создана папка выгрузки: {0}', 'Upload folder created: {0}'),
  ('UP1C_ERR_DT_FOLDER', 'Папка выгрузки недоступна: {0}. {1}', 'The upload folder cannot be reached: {0}. {1}'),
  ('UP1C_DT_FILE', 'Файл выгрузки: {0}', 'Upload file: {0}'),
  ('UP1C_ERR_DISCONNECT', 'Не удалось отключить пользователей: {0}', 'Could not disconnect the users: {0}'),
  ('UP1C_TRY_ANYWAY', 'В базе остались сеансы - выгрузка всё равно запускается.', 'Sessions are left in the infobase - the upload is started anyway.'),
  ('UP1C_FILE_COMMAND_WAIT', 'Ждем завершения команды отключения пользователей, не дольше {0} мин.', 'Waiting for the user disconnect command to finish, at most {0} min.'),
  ('UP1C_ERR_BUSY', 'База занята: конфигуратор не получил монопольный доступ.', 'The infobase is busy: the designer did not get exclusive access.'),
  ('UP1C_FILE_BUSY_RETRY', 'База занята. Следующая попытка через {0} с, ждать осталось {1:F0} мин.', 'The infobase is busy. Next try in {0} s, {1:F0} min of waiting left.'),
  ('UP1C_ERR_BUSY_GIVEUP', 'База занята, выгрузка не выполнена: время ожидания {0} мин вышло.', 'The infobase is busy, the upload was not done: the waiting time of {0} min is over.'),
  ('UP1C_ERR_BUSY_NOWAIT', 'База занята, выгрузка не выполнена: ожидание выхода пользователей не задано.', 'The infobase is busy, the upload was not done: no waiting for the users to leave is set.'),
  ('UP1C_RUN', 'Запуск конфигуратора: "{0}" {1}', 'Starting the designer: "{0}" {1}'),
  ('UP1C_WARN_JOB', 'Процесс конфигуратора не удалось связать со службой ({0}): если службу снять, он продолжит работать.', 'The designer''s process could not be tied to the service ({0}): if the service is stopped, it will keep running.'),
  ('UP1C_ERR_TIMEOUT', 'Превышено предельное время выгрузки ({0} мин), конфигуратор снят принудительно.', 'The upload''s time limit ({0} min) was exceeded, the designer was stopped by force.'),
  ('UP1C_DESIGNER_DONE', 'Конфигуратор завершился: код {0}, результат выгрузки {1}, за {2:F0} с', 'The designer finished: code {0}, upload result {1}, in {2:F0} s'),
  ('UP1C_ERR_LICENCE', 'Конфигуратор не получил лицензию 1С. Нужна лицензия, доступная учётной записи службы: программная «для всех пользователей компьютера», сетевой ключ или лицензия от сервера 1С.', 'The designer did not get a 1C licence. A licence open to the service''s account is needed: a software licence ''for all users of the computer'', a network key or a licence from the 1C server.'),
  ('UP1C_ERR_DENIED_FILE', 'База заблокирована, и код разрешения не подошёл. Код для входа берётся из команды разблокировки (ключ /UC) и должен совпадать с тем, которым блокирует команда отключения: у типовых конфигураций, если код не задан явно, это «КодРазрешения».', 'The infobase is locked, and the permission code did not fit. The code to log in with is taken from the unlock command (the /UC key) and must be the one the disconnect command locks with: in standard configurations, unless the code is set explicitly, it is ''КодРазрешения''.'),
  ('UP1C_ERR_DENIED', 'База заблокирована, и код разрешения задачи не подошёл: блокировку поставили другим кодом.', 'The infobase is locked, and the task''s permission code did not fit: the lock was set with another code.'),
  ('UP1C_ERR_DESIGNER', 'Выгрузка не выполнена.', 'The upload was not done.'),
  ('UP1C_ERR_NO_FILE', 'Конфигуратор отчитался об успехе, но файла выгрузки нет: {0}', 'The designer reported success, but there is no upload file: {0}'),
  ('UP1C_ERR_EMPTY_FILE', 'Файл выгрузки пуст: {0}', 'The upload file is empty: {0}'),
  ('UP1C_ERR_RENAME', 'Не удалось заменить файл {0}: {1}', 'Could not replace file {0}: {1}'),
  ('UP1C_DONE', 'Файл создан: {0}, {1:N1} МБ, выгрузка заняла {2:F0} с', 'File created: {0}, {1:N1} MB, the upload took {2:F0} s'),
  ('UP1C_FILE_NO_COMMAND', 'Команда отключения пользователей не задана: задача ждёт, пока они выйдут сами.', 'No user disconnect command is set: the task waits for the users to leave by themselves.'),
  ('UP1C_ERR_FILE_COMMAND', 'В команде отключения пользователей не удалось разобрать имя программы.', 'Could not make out the program name in the user disconnect command.'),
  ('UP1C_FILE_COMMAND', 'Отключение пользователей: {0}', 'Disconnecting users: {0}'),
  ('UP1C_WARN_JOB_CMD', 'Процесс команды не удалось связать со службой ({0}): если службу снять, он продолжит работать.', 'The command''s process could not be tied to the service ({0}): if the service is stopped, it will keep running.'),
  ('UP1C_ERR_FILE_COMMAND_RUN', 'Не удалось запустить команду отключения пользователей: {0}', 'Could not start the user disconnect command: {0}'),
  ('UP1C_FILE_COMMAND_DONE', 'Команда отключения пользователей завершилась через {0}, код {1}', 'The user disconnect command finished after {0}, code {1}'),
  ('UP1C_FILE_COMMAND_KILL', 'Процесс команды отключения ещё работает - снимаем его. Если конфигурация показала окно, она его и ждала.', 'The disconnect command''s process is still running - stopping it. If the configuration showed a window, that is what it was waiting for.'),
  ('UP1C_ERR_FILE_COMMAND_KILL', 'Не удалось снять процесс команды отключения: {0}', 'Could not stop the disconnect command''s process: {0}'),
  ('UP1C_FILE_WAIT_ONLY', 'Принудительное завершение работы пользователей выключено: задача ждёт, пока они выйдут сами.', 'Forced ending of the users'' work is off: the task waits for them to leave by themselves.'),
  ('UP1C_FILE_NO_RIGHTS', 'Не хватает прав: учётная запись службы не администратор этой машины, принудительно отключить пользователей не удастся. Задача будет только ждать их выхода.', 'Not enough rights: the service''s account is not an administrator of this computer, so the users cannot be disconnected by force. The task will only wait for them to leave.'),
  ('UP1C_FILE_NOT_LOCAL', 'Принудительное завершение работы пользователей недоступно: {0}. Принудительное отключение пользователей от файлов БД возможно с {1} (машина с DorvaFen). Ждём выхода пользователей и пытаемся выгрузить.', 'Forced ending of the users'' work is not available: {0}. Forcing the users off the infobase files is possible from {1} (the computer with DorvaFen). Waiting for the users to leave and trying to upload.'),
  ('UP1C_FILE_FORCE_READY', 'Принудительное завершение работы пользователей доступно: каталог базы на машине службы, права администратора есть.', 'Forced ending of the users'' work is available: the infobase folder is on the service''s computer, and there are administrator rights.'),
  ('UP1C_FILE_HOLDERS', 'БД удерживают: процессов {0}, открытых по сети файлов {1}', 'The infobase is held by: {0} processes, {1} files open over the network'),
  ('UP1C_FILE_FORCE_START', 'Время ожидания вышло: принудительно закрываем файлы базы и снимаем процессы 1С. Пользователи предупреждения не получат.', 'The waiting time is over: closing the infobase files and stopping the 1C processes by force. The users will get no warning.'),
  ('UP1C_FILE_CLOSED', '    закрыт файл {0} (пользователь {1})', '    closed file {0} (user {1})'),
  ('UP1C_ERR_FILE_CLOSE', '    не удалось закрыть {0}: {1}', '    could not close {0}: {1}'),
  ('UP1C_FILE_FOREIGN', '    файлы базы держит посторонний процесс {0} - он не снимается', '    the infobase files are held by a foreign process {0} - it is not stopped'),
  ('UP1C_FILE_KILLED', '    снят процесс {0}', '    stopped process {0}'),
  ('UP1C_ERR_FILE_KILL', '    не удалось снять {0}: {1}', '    could not stop {0}: {1}'),
  ('UP1C_FILE_NOTHING', 'Закрывать нечего: ни открытых по сети файлов, ни процессов 1С не нашлось.', 'Nothing to close: no files open over the network and no 1C processes were found.'),
  ('UP1C_FILE_NO_RM', 'Держателей базы среди процессов определить не удалось: {0}', 'Could not determine which processes hold the infobase: {0}'),
  ('UP1C_FILE_NO_NET', 'Открытые по сети файлы базы перечислить не удалось: {0}', 'Could not list the infobase files open over the network: {0}'),
  ('UP1C_FILE_UNLOCK', 'Разблокировка базы: {0}', 'Unlocking the infobase: {0}'),
  ('UP1C_FILE_UNLOCK_DONE', 'Разблокировка выполнена, код {0}, за {1:F0} с', 'Unlocked, code {0}, in {1:F0} s'),
  ('UP1C_ERR_FILE_UNLOCK', 'Команда разблокировки не выполнена: {0}. Она будет повторена при следующем запуске службы.', 'The unlock command failed: {0}. It will be repeated at the service''s next start.'),
  ('UP1C_ERR_FILE_RECOVERY', 'Не удалось записать команду разблокировки для восстановления: {0}', 'Could not store the unlock command for recovery: {0}'),
  ('UP1C_ERR_FILE_RECOVERY_DEL', 'Не удалось убрать запись о команде разблокировки: {0}', 'Could not remove the record of the unlock command: {0}'),
  ('UP1C_CLUSTER', 'Кластер: {0} ({1}:{2})', 'Cluster: {0} ({1}:{2})'),
  ('UP1C_LOCK_PREV', 'Прежнее состояние базы: запрет сеансов {0}, запрет регламентных заданий {1}', 'Former state of the infobase: session lock {0}, scheduled jobs lock {1}'),
  ('UP1C_LOCK_ALREADY', 'База уже заблокирована администратором: на время выгрузки ставится код из задачи, в конце вернутся его код и сообщение.', 'The infobase is already locked by the administrator: the task''s code is set for the time of the upload, and the administrator''s code and message come back at the end.'),
  ('UP1C_WARN_MESSAGE_ANSI', 'Сообщение пользователям не передаётся: в нём или в прежнем сообщении базы есть символы, которых нет в кодировке Windows для программ, не поддерживающих Юникод (кодовая страница {0}), и rac получил бы вместо них знаки «?». Блокировка ставится, сообщение базы остаётся прежним.', 'The message to the users is not passed on: it or the infobase''s former message has characters missing from the Windows code page for non-Unicode programs (code page {0}), and rac would get ''?'' signs instead of them. The lock is set, the infobase''s message stays as it was.'),
  ('UP1C_LOCK_RESTORED', 'Прежнее состояние базы возвращено: запрет сеансов {0}, запрет регламентных заданий {1}', 'The infobase''s former state is back: session lock {0}, scheduled jobs lock {1}'),
  ('UP1C_ERR_RESTORE', 'Не удалось вернуть прежнее состояние базы: {0}. Блокировка снимется при следующем запуске службы либо истечёт сама.', 'Could not bring back the infobase''s former state: {0}. The lock will be removed at the service''s next start or will expire by itself.'),
  ('UP1C_RAS_EXISTING', 'Используется работающий ras: {0}', 'Using the running ras: {0}'),
  ('UP1C_WARN_JOB_RAS', 'Процесс ras не удалось связать со службой ({0}): если службу снять, он продолжит работать.', 'The ras process could not be tied to the service ({0}): if the service is stopped, it will keep running.'),
  ('UP1C_RAS_STARTED', 'Запущен ras на {0}, агент кластера {1}', 'Started ras at {0}, cluster agent {1}'),
  ('UP1C_LOCK_SET_LATER', 'Блокировка назначена на {0:HH:mm:ss} (через {1} мин), период до {2:HH:mm:ss}. Регламентные задания: {3}', 'The lock is set for {0:HH:mm:ss} (in {1} min), lasting until {2:HH:mm:ss}. Scheduled jobs: {3}'),
  ('UP1C_LOCK_SET_NOW', 'Блокировка установлена сразу, период до {0:HH:mm:ss}. Регламентные задания: {1}', 'The lock is set at once, lasting until {0:HH:mm:ss}. Scheduled jobs: {1}'),
  ('UP1C_GRACE', 'Ждём, пока конфигурация закроет сеансы сама: до {0:HH:mm:ss}', 'Waiting for the configuration to close the sessions by itself: until {0:HH:mm:ss}'),
  ('UP1C_SESSIONS', 'Активных сеансов: {0}', 'Active sessions: {0}'),
  ('UP1C_SESSION', '    {0}', '    {0}'),
  ('UP1C_SESSION_TERMINATED', 'Завершён сеанс: {0}', 'Session ended: {0}'),
  ('UP1C_ERR_TERMINATE', 'Не удалось завершить сеанс {0}: {1}', 'Could not end session {0}: {1}'),
  ('UP1C_ERR_SESSIONS_LEFT', 'В базе остались сеансы: {0}', 'Sessions are left in the infobase: {0}'),
  ('UP1C_SESSION_LEFT', '    {0}', '    {0}'),
  ('UP1C_ERR_RECOVERY_SAVE', 'Не удалось записать сведения для восстановления блокировки: {0}', 'Could not store the data for restoring the lock: {0}'),
  ('UP1C_ERR_RECOVERY_DELETE', 'Не удалось убрать запись о блокировке: {0}', 'Could not remove the record of the lock: {0}');
-- Settings: record lifetimes (service log and backup history in months, database sizes in months), English.
UPDATE [Settings] SET [TimeOfLifeServiceLogRecords] = 3, [TimeOfLifeDbSizeRecords] = 12,
  [TimeOfLifeBackupHostoryRecords] = 6, [LanguageCode] = 0, [CheckUpdateWhenAppStarted] = 1;

-- Predefined tasks (System = 1): the backup tasks GetBackupTask looks up by BackupType (Full 0, Log 1,
-- Differential 2), and the hidden restoration-plan task (PredefinedDbIds.INVISIBLE_SYSTEM_CREATE_REST_PLAN_TASK_ID).
INSERT OR IGNORE INTO [Tasks] ([TaskID], [Name], [Type], [System], [FolderName], [BackupType], [ScriptUseDatabase]) VALUES
  (1, 'Full backup', 1, 1, 'System', 0, 1),
  (2, 'Transaction log backup', 1, 1, 'System', 1, 1),
  (3, 'Differential backup', 1, 1, 'System', 2, 1),
  (50, 'Create restoration plan', 5, 1, 'System', 0, 0);

-- Scenario 'Create backup for sysdb' (PredefinedDbIds.CREATE_BACKUP_FOR_SYSDB_SCENARIO_ID): the template
-- AddCreateBackupOfSysDbsScenario copies into a policy.
INSERT OR IGNORE INTO [Scenarios] ([ScenarioID], [Name], [MaintenancePolicyID]) VALUES (52, 'Create backup for sysdb', 0);
INSERT INTO [ScenariosTasks] ([ScenarioID], [TaskID], [LineNumber])
  SELECT 52, 1, 1 WHERE NOT EXISTS (SELECT 1 FROM [ScenariosTasks] WHERE [ScenarioID] = 52);

-- Schedules of the service's own jobs (ScheduleObjectType 2..7; Quartz cron strings): each row with the XML form and the
-- description that the GUI's schedule editor (ScheduleScenarioMainForm) stores for its trigger (the editor writes its
-- description into both columns). The editor's date fields hold 2026-12-02 (the release date), not the moment of editing.
-- The editor gives "every N minutes" within a day's window only, as one cron string an hour: those jobs run every N
-- minutes from 00:00 to the day's last run, with the editor's strings.
INSERT OR IGNORE INTO [Schedule] ([Enabled], [ObjectId], [ObjectType], [XmlForm], [HumanDescription_Rus], [HumanDescription_Eng]) VALUES
  (1, 1, 2, '<?xml version="1.0" encoding="utf-16"?>
<Schedule>
  <EnableSchedule>True</EnableSchedule>
  <ScheduleType>1</ScheduleType>
  <OneTimeStartDate>12/2/2026 12:00:00 AM</OneTimeStartDate>
  <OneTimeStartTime>12/9/2026 12:00:00 AM</OneTimeStartTime>
  <MainTemplate Type="Daily" />
  <DayTemplate Type="OnceADay">
    <Time>12/2/2026 3:00:00 AM</Time>
  </DayTemplate>
</Schedule>',
   'every day once', 'every day once'),
  (1, 1, 3, '<?xml version="1.0" encoding="utf-16"?>
<Schedule>
  <EnableSchedule>True</EnableSchedule>
  <ScheduleType>1</ScheduleType>
  <OneTimeStartDate>12/2/2026 12:00:00 AM</OneTimeStartDate>
  <OneTimeStartTime>12/9/2026 12:00:00 AM</OneTimeStartTime>
  <MainTemplate Type="Daily" />
  <DayTemplate Type="Periodically">
    <UnitType>1</UnitType>
    <EveryN>30</EveryN>
    <StartTime>1/1/1753 12:00:00 AM</StartTime>
    <EndTime>1/1/1753 11:30:00 PM</EndTime>
  </DayTemplate>
</Schedule>',
   'every day Every 30 minutes between 00:00:00 AM and 23:30:00 PM.', 'every day Every 30 minutes between 00:00:00 AM and 23:30:00 PM.'),
  (1, 1, 4, '<?xml version="1.0" encoding="utf-16"?>
<Schedule>
  <EnableSchedule>True</EnableSchedule>
  <ScheduleType>1</ScheduleType>
  <OneTimeStartDate>12/2/2026 12:00:00 AM</OneTimeStartDate>
  <OneTimeStartTime>12/9/2026 12:00:00 AM</OneTimeStartTime>
  <MainTemplate Type="Daily" />
  <DayTemplate Type="Periodically">
    <UnitType>1</UnitType>
    <EveryN>5</EveryN>
    <StartTime>1/1/1753 12:00:00 AM</StartTime>
    <EndTime>1/1/1753 11:55:00 PM</EndTime>
  </DayTemplate>
</Schedule>',
   'every day Every 5 minutes between 00:00:00 AM and 23:55:00 PM.', 'every day Every 5 minutes between 00:00:00 AM and 23:55:00 PM.'),
  (1, 1, 5, '<?xml version="1.0" encoding="utf-16"?>
<Schedule>
  <EnableSchedule>True</EnableSchedule>
  <ScheduleType>1</ScheduleType>
  <OneTimeStartDate>12/2/2026 12:00:00 AM</OneTimeStartDate>
  <OneTimeStartTime>12/9/2026 12:00:00 AM</OneTimeStartTime>
  <MainTemplate Type="Daily" />
  <DayTemplate Type="OnceADay">
    <Time>12/2/2026 2:00:00 AM</Time>
  </DayTemplate>
</Schedule>',
   'every day once', 'every day once'),
  (1, 1, 6, '<?xml version="1.0" encoding="utf-16"?>
<Schedule>
  <EnableSchedule>True</EnableSchedule>
  <ScheduleType>1</ScheduleType>
  <OneTimeStartDate>12/2/2026 12:00:00 AM</OneTimeStartDate>
  <OneTimeStartTime>12/9/2026 12:00:00 AM</OneTimeStartTime>
  <MainTemplate Type="Daily" />
  <DayTemplate Type="OnceADay">
    <Time>12/2/2026 12:00:00 PM</Time>
  </DayTemplate>
</Schedule>',
   'every day once', 'every day once'),
  (1, 1, 7, '<?xml version="1.0" encoding="utf-16"?>
<Schedule>
  <EnableSchedule>True</EnableSchedule>
  <ScheduleType>1</ScheduleType>
  <OneTimeStartDate>12/2/2026 12:00:00 AM</OneTimeStartDate>
  <OneTimeStartTime>12/9/2026 12:00:00 AM</OneTimeStartTime>
  <MainTemplate Type="Daily" />
  <DayTemplate Type="Periodically">
    <UnitType>1</UnitType>
    <EveryN>10</EveryN>
    <StartTime>1/1/1753 12:00:00 AM</StartTime>
    <EndTime>1/1/1753 11:50:00 PM</EndTime>
  </DayTemplate>
</Schedule>',
   'every day Every 10 minutes between 00:00:00 AM and 23:50:00 PM.', 'every day Every 10 minutes between 00:00:00 AM and 23:50:00 PM.');
INSERT INTO [ScheduleTriggers] ([ObjectId], [ObjectType], [TriggerString])
  SELECT * FROM (
    SELECT 1, 2, '0 0 3 * * ?' UNION ALL         -- DatabasesInfoRefresh: daily 03:00
    -- DisksInfoRefresh: every 30 minutes, 00:00-23:30
    SELECT 1, 3, '0 0/30 0 * * ?' UNION ALL SELECT 1, 3, '0 0/30 1 * * ?' UNION ALL SELECT 1, 3, '0 0/30 2 * * ?' UNION ALL SELECT 1, 3, '0 0/30 3 * * ?' UNION ALL
    SELECT 1, 3, '0 0/30 4 * * ?' UNION ALL SELECT 1, 3, '0 0/30 5 * * ?' UNION ALL SELECT 1, 3, '0 0/30 6 * * ?' UNION ALL SELECT 1, 3, '0 0/30 7 * * ?' UNION ALL
    SELECT 1, 3, '0 0/30 8 * * ?' UNION ALL SELECT 1, 3, '0 0/30 9 * * ?' UNION ALL SELECT 1, 3, '0 0/30 10 * * ?' UNION ALL SELECT 1, 3, '0 0/30 11 * * ?' UNION ALL
    SELECT 1, 3, '0 0/30 12 * * ?' UNION ALL SELECT 1, 3, '0 0/30 13 * * ?' UNION ALL SELECT 1, 3, '0 0/30 14 * * ?' UNION ALL SELECT 1, 3, '0 0/30 15 * * ?' UNION ALL
    SELECT 1, 3, '0 0/30 16 * * ?' UNION ALL SELECT 1, 3, '0 0/30 17 * * ?' UNION ALL SELECT 1, 3, '0 0/30 18 * * ?' UNION ALL SELECT 1, 3, '0 0/30 19 * * ?' UNION ALL
    SELECT 1, 3, '0 0/30 20 * * ?' UNION ALL SELECT 1, 3, '0 0/30 21 * * ?' UNION ALL SELECT 1, 3, '0 0/30 22 * * ?' UNION ALL SELECT 1, 3, '0 0-30/30 23 * * ?' UNION ALL
    -- EmailNotifications: every 5 minutes, 00:00-23:55
    SELECT 1, 4, '0 0/5 0 * * ?' UNION ALL SELECT 1, 4, '0 0/5 1 * * ?' UNION ALL SELECT 1, 4, '0 0/5 2 * * ?' UNION ALL SELECT 1, 4, '0 0/5 3 * * ?' UNION ALL
    SELECT 1, 4, '0 0/5 4 * * ?' UNION ALL SELECT 1, 4, '0 0/5 5 * * ?' UNION ALL SELECT 1, 4, '0 0/5 6 * * ?' UNION ALL SELECT 1, 4, '0 0/5 7 * * ?' UNION ALL
    SELECT 1, 4, '0 0/5 8 * * ?' UNION ALL SELECT 1, 4, '0 0/5 9 * * ?' UNION ALL SELECT 1, 4, '0 0/5 10 * * ?' UNION ALL SELECT 1, 4, '0 0/5 11 * * ?' UNION ALL
    SELECT 1, 4, '0 0/5 12 * * ?' UNION ALL SELECT 1, 4, '0 0/5 13 * * ?' UNION ALL SELECT 1, 4, '0 0/5 14 * * ?' UNION ALL SELECT 1, 4, '0 0/5 15 * * ?' UNION ALL
    SELECT 1, 4, '0 0/5 16 * * ?' UNION ALL SELECT 1, 4, '0 0/5 17 * * ?' UNION ALL SELECT 1, 4, '0 0/5 18 * * ?' UNION ALL SELECT 1, 4, '0 0/5 19 * * ?' UNION ALL
    SELECT 1, 4, '0 0/5 20 * * ?' UNION ALL SELECT 1, 4, '0 0/5 21 * * ?' UNION ALL SELECT 1, 4, '0 0/5 22 * * ?' UNION ALL SELECT 1, 4, '0 0-55/5 23 * * ?' UNION ALL
    SELECT 1, 5, '0 0 2 * * ?' UNION ALL         -- RemoveOldServiceLogRecords: daily 02:00
    SELECT 1, 6, '0 0 12 * * ?' UNION ALL        -- UpdateChecker: daily 12:00
    -- EventsReports: every 10 minutes, 00:00-23:50
    SELECT 1, 7, '0 0/10 0 * * ?' UNION ALL SELECT 1, 7, '0 0/10 1 * * ?' UNION ALL SELECT 1, 7, '0 0/10 2 * * ?' UNION ALL SELECT 1, 7, '0 0/10 3 * * ?' UNION ALL
    SELECT 1, 7, '0 0/10 4 * * ?' UNION ALL SELECT 1, 7, '0 0/10 5 * * ?' UNION ALL SELECT 1, 7, '0 0/10 6 * * ?' UNION ALL SELECT 1, 7, '0 0/10 7 * * ?' UNION ALL
    SELECT 1, 7, '0 0/10 8 * * ?' UNION ALL SELECT 1, 7, '0 0/10 9 * * ?' UNION ALL SELECT 1, 7, '0 0/10 10 * * ?' UNION ALL SELECT 1, 7, '0 0/10 11 * * ?' UNION ALL
    SELECT 1, 7, '0 0/10 12 * * ?' UNION ALL SELECT 1, 7, '0 0/10 13 * * ?' UNION ALL SELECT 1, 7, '0 0/10 14 * * ?' UNION ALL SELECT 1, 7, '0 0/10 15 * * ?' UNION ALL
    SELECT 1, 7, '0 0/10 16 * * ?' UNION ALL SELECT 1, 7, '0 0/10 17 * * ?' UNION ALL SELECT 1, 7, '0 0/10 18 * * ?' UNION ALL SELECT 1, 7, '0 0/10 19 * * ?' UNION ALL
    SELECT 1, 7, '0 0/10 20 * * ?' UNION ALL SELECT 1, 7, '0 0/10 21 * * ?' UNION ALL SELECT 1, 7, '0 0/10 22 * * ?' UNION ALL SELECT 1, 7, '0 0-50/10 23 * * ?')
  WHERE NOT EXISTS (SELECT 1 FROM [ScheduleTriggers] WHERE [ObjectType] > 1);
