using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using NLog;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    ///     Содержит вспомогательные функции.
    /// </summary>
    internal class HelpersFunc
    {
        /// <summary>
        ///     Тэг для обозначения начала блока ошибки
        /// </summary>
        public static readonly string ERR_MSG_OPEN_TAG = "<E>";

        /// <summary>
        ///     Тэг для обозначения конца блока ошибки
        /// </summary>
        public static readonly string ERR_MSG_CLOSE_TAG = "</E>";

        /// <summary>
        ///     Тэг для обозначения начала блока нормального сообщения
        /// </summary>
        public static readonly string NORM_MSG_OPEN_TAG = "<N>";

        /// <summary>
        ///     Тэг для обозначения конца блока нормального сообщения
        /// </summary>
        public static readonly string NORM_MSG_CLOSE_TAG = "</N>";

        /// <summary>
        ///     Тэг для обозначения начала блока ошибки.
        ///     Для некоторых агентов такое начало более предпочтительно
        /// </summary>
        public static readonly string ERR_MSG_OPEN_TAG_LOW = "<e>";

        /// <summary>
        ///     Тэг для обозначения конца блока ошибки
        ///     Для некоторых агентов такое начало более предпочтительно
        /// </summary>
        public static readonly string ERR_MSG_CLOSE_TAG_LOW = "</e>";

        /// <summary>
        ///     Тэг для обозначения начала блока нормального сообщения
        ///     Для некоторых агентов такое начало более предпочтительно
        /// </summary>
        public static readonly string NORM_MSG_OPEN_TAG_LOW = "<n>";

        /// <summary>
        ///     Тэг для обозначения конца блока нормального сообщения
        ///     Для некоторых агентов такое начало более предпочтительно
        /// </summary>
        public static readonly string NORM_MSG_CLOSE_TAG_LOW = "</n>";

        #region SQL Server

        /// <summary>
        /// Получить строку из БД по имени (для исполнителей заданий).
        /// </summary>
        /// <param name="dbStringName">Имя строки в БД SELNOREN.</param>
        /// <returns>Строка</returns>
        public static string GetString(string dbStringName)
        {
            var retString = DBComponent.DBComponent.Instance.GetString(dbStringName);

            return retString;
        }

        /// <summary>
        /// Получить строку из БД по её имени и сделать форматирование входных параметров
        /// </summary>
        /// <param name="dbStringName">Имя строки в БД SELNOREN</param>
        /// <param name="args">Входные параметры для форматирования</param>
        /// <returns>Отформатированная строка</returns>
        public static string GetString(string dbStringName, params object[] args)
        {
            var strToFormat = GetString(dbStringName);
            // The stored string must contain placeholders that match args, or string.Format
            // throws.
            var retStr = string.Format(strToFormat, args);

            return retStr;
        }

        /// <summary>
        /// Обработать строку, полученную от экстенсии SelnorenServerExtension.
        /// Метод будет удалять символы терминации строки, добавляемые агентом сервера.
        /// </summary>
        /// <param name="strFromSelnorenServerExtension">Строка из SelnorenServerExtension</param>
        /// <returns>Обработанная строка</returns>
        public static string ProcessStringFromExtension(string strFromSelnorenServerExtension)
        {
            if (strFromSelnorenServerExtension == null)
            {
                return (null);
            }

            // NUL characters are turned into spaces before trimming, so trailing padding
            // disappears.
            var processedString = strFromSelnorenServerExtension.Replace('\0', ' ').Trim();

            return (processedString);
        }

        #endregion

        #region Date/Time

        /// <summary>
        ///     Переводит переданную дату/вемя в строковый формат.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string ConvertDateToString(DateTime dt)
        {
            var ret = dt.ToString("G", CultureInfo.InstalledUICulture);

            return ret;
        }

        /// <summary>
        ///     Переводит переданную дату/вемя в строковый формат.
        ///     Если переданная структура пустая, то используется текущая дата/время.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string ConvertDateToString(DateTime? dt)
        {
            var ret = "";

            if (dt.HasValue)
            {
                ret = ConvertDateToString(dt.Value);
            }
            else
            {
                // A missing value is replaced by the current local time, not UTC.
                ret = ConvertDateToString(DateTime.Now);
            }

            return ret;
        }

        #endregion

        #region Version

        /// <summary>
        /// Функция сравнения версий.
        /// </summary>
        /// <param name="v1">Первая версия</param>
        /// <param name="v2">Вторая версия</param>
        /// <returns>Строка1 == строка2  - 0, Строка1 больше строки2  - Результат больше нуля, Строка1 меньше строки2  - Результат меньше нуля</returns>
        public static int CompareVersion(string v1, string v2)
        {
            // Version needs at least two dot-separated numeric parts. A value like "10" or null
            // throws.
            var ver1 = new Version(v1);
            var ver2 = new Version(v2);
            var ret = ver1.CompareTo(ver2);

            return ret;
        }

        #endregion

        /// <summary>
        /// Вернуть информацию о одном файле.
        /// </summary>
        internal static SELNORENFileInfo GetBackupFileInfo(CultureInfo cultureInfo, ServerInfo serverInfo, string fileName)
        {
            var filenames = new List<string> { fileName };

            var infos = GetBackupFilesInfo(cultureInfo, serverInfo, filenames);

            // Throws if the query returned no rows for this file.
            return infos[0];
        }

        /// <summary>
        /// Вернуть информацию о нескольких файлах, значения в списке расположены в порядке переданного
        /// списка найденных неизвестных имен файлов.
        /// </summary>
        /// <param name="cultureInfo">Информация о культуре</param>
        /// <param name="serverInfo">Определяет находится ли SQL Server локальный или нет, а также сам сервер</param>
        /// <param name="fileNames">Список имен файлов (полных, включая папку)</param>
        /// <param name="log">Объект класса Logger для записи логов</param>
        /// <returns>Информация о файлах, порядок значений в возвращенном списке сохранен, в соответствии с переданным</returns>
        internal static List<SELNORENFileInfo> GetBackupFilesInfo(CultureInfo cultureInfo, ServerInfo serverInfo,
                                                           List<string> fileNames, Logger log = null)
        {
            var retInfos = new List<SELNORENFileInfo>();

            // на вход передается список полных имен файлов, запрос информации выполняется через XpSelnorenFuncManager

            if (fileNames == null || fileNames.Count == 0)
            {
                // на вход не переданы имена файлов
                return retInfos;
            }

            var requestFields = new[] { "Filename", "Size", "ChangedDate" };
            // All names go to a single query as one comma-joined argument. The results follow the
            // order the query returns them in.
            var filenamesStr = string.Join(",", fileNames.ToArray());

            var filesInfo = XpSelnorenFuncManager.GetFilesInfoQuery(serverInfo, filenamesStr, requestFields, log);
            if (filesInfo != null && filesInfo.Count > 0)
            {

                foreach (var info in filesInfo)
                {
                    // ulong.MaxValue stands for "size unknown". It stays set when the Size field
                    // is empty. The date is parsed only when a size was read.
                    ulong fileSize = ulong.MaxValue;
                    var filename = info["Filename"] as string;
                    if (filename != null)
                    {
                        filename = filename.Trim().Replace("\0", "");
                    }
                    var size = info["Size"] as string;
                    var lastWriteDateTime = DateTime.MinValue;
                    {
                        if (!string.IsNullOrEmpty(size))
                        {
                            size = size.Trim().Replace("\0", "");

                            // A non-numeric size makes Convert.ToUInt64 throw, and the exception
                            // leaves this method.
                            fileSize = Convert.ToUInt64(size);

                            if (fileSize != ulong.MaxValue)
                            {
                                var date = info["ChangedDate"] as string;
                                if (!string.IsNullOrEmpty(date))
                                {
                                    date = date.Trim().Replace("\0", "");

                                    if (!string.IsNullOrEmpty(date))
                                    {
                                        // Only a date with no time part is accepted here. Any
                                        // other layout makes ParseExact throw.
                                        lastWriteDateTime = DateTime.ParseExact(date, "yyyy-MM-dd", cultureInfo);
                                    }
                                }
                            }
                        }
                    }

                    // добавляем результат в вернуляемый список данных
                    var info1 = new SELNORENFileInfo { ChangedDate = lastWriteDateTime, Filename = filename, Size = fileSize };
                    retInfos.Add(info1);
                }
            }

            return retInfos;
        }

        /// <summary>
        /// Проверяет, что пути равны, без учета регистра символов.
        /// Завершающие обратные слеши не учитываются.
        /// </summary>
        /// <param name="path">Первый путь</param>
        /// <param name="path2">Второй путь</param>
        /// <returns>Результат проверки.</returns>
        internal static bool PathsAreEqual(string path, string path2)
        {
            // Relative paths are resolved against the current directory. Trailing backslashes are
            // removed, so "C:\Backup\" equals "c:\backup".
            var dir1 = Path.GetFullPath(path).TrimEnd('\\');
            var dir2 = Path.GetFullPath(path2).TrimEnd('\\');

            return (string.Compare(dir1, dir2, StringComparison.InvariantCultureIgnoreCase) == 0);
        }

        /// <summary>
        /// Вернуть размер в виде строки.
        /// </summary>
        internal static string GetBytesAsString(long bytes)
        {
            var bytesStr = GetString("WORD_BYTES");
            var kbytesStr = GetString("WORD_KB");
            var mbytesStr = GetString("WORD_MB");
            var gbytesStr = GetString("WORD_GB");

            string ret;

            // Each unit starts at the next power of 1024. For example, 1536 gives "1.50" with the
            // KB word and 1048576 gives "1.00" with the MB word. Negative values fall into the
            // bytes branch. The constant 1024 * 1024 * 1024 still fits in int.
            if (bytes < 1024)
            {
                ret = string.Format("{0}{1}", bytes, bytesStr);
            }
            else if (bytes < 1024 * 1024)
            {
                double kbytes = bytes / 1024.0;
                ret = string.Format("{0:0.00}{1}", kbytes, kbytesStr);
            }
            else if (bytes < 1024 * 1024 * 1024)
            {
                double mbytes = bytes / 1024.0 / 1024;
                ret = string.Format("{0:0.00}{1}", mbytes, mbytesStr);
            }
            else
            {
                double gbytes = bytes / 1024.0 / 1024 / 1024;
                ret = string.Format("{0:0.00}{1}", gbytes, gbytesStr);
            }

            return ret;
        }

        /// <summary>
        /// Vернуть продолжительность в виде строки.
        /// </summary>
        internal static string GetDurationAsString(TimeSpan duration)
        {
            // формат выходной строки для разных значений duration:
            //     0:00:59 - 59 сек.
            //     0:19:59 - 19 мин. 59 сек.
            //     9:59:59 - 9 ч. 59 мин.

            var hourStr = GetStringOrDefault("WORD_HOUR_SHORT", "ч");
            var minStr = GetStringOrDefault("WORD_MIN_SHORT", "мин.");
            var secStr = GetStringOrDefault("WORD_SEC_SHORT", "сек.");

            // Rounding comes before the split. 0.4 s rounds to 0 and is shown as 1 second. 59.6 s
            // rounds to 60 and is shown as "1 мин. 0 сек.".
            var seconds = (long)Math.Round(duration.TotalSeconds);
            if (seconds < 1)    // если время выполнения меньше 1 секунды, показываем 1 секунду
                seconds = 1;

            // 1 час = 3600 секунд, 1 минута = 60 секунд
            var hours = seconds / 3600;
            // Worked example: 3725 s gives hours = 1, minutes = 125 / 60 = 2 and sec = 5, which
            // prints "1 ч 2 мин.". Seconds are dropped once there is at least one hour.
            var minutes = seconds % 3600 / 60;
            var sec = seconds % 60;

            if (hours > 0)
                return string.Format("{0} {1} {2} {3}", hours, hourStr, minutes, minStr);

            if (minutes > 0)
                return string.Format("{0} {1} {2} {3}", minutes, minStr, sec, secStr);

            return string.Format("{0} {1}", sec, secStr);
        }

        private static string GetStringOrDefault(string name, string fallback)
        {
            try
            {
                var value = GetString(name);

                // The built-in fallback is used when the lookup throws, returns an empty string,
                // or returns the requested name itself.
                return string.IsNullOrEmpty(value) || value == name ? fallback : value;
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        /// <summary>
        /// Вернуть строку, обрамленную тэгами для сообщения.
        /// </summary>
        /// <param name="str">Исходная строка.</param>
        /// <param name="isError">True - это сообщение об ошибке, False - иначе</param>
        /// <returns>Строка, обрамленная тэгами.</returns>
        public static string WrapMessageTags(string str, bool isError)
        {
            var strOpenTag = NORM_MSG_OPEN_TAG;
            var strCloseTeg = NORM_MSG_CLOSE_TAG;
            if (isError)
            {
                strOpenTag = ERR_MSG_OPEN_TAG;
                strCloseTeg = ERR_MSG_CLOSE_TAG;
            }

            var newStr = string.Format("{0}{1}{2}", strOpenTag, str, strCloseTeg);

            return newStr;
        }

        /// <summary>
        /// Удалить из строки тэги.
        /// </summary>
        /// <param name="line">Исходная строка.</param>
        /// <returns>Обработанная строка.</returns>
        public static string RemoveMessageTags(string line)
        {
            // Tags are removed anywhere in the line, not only at its ends. Both tag cases are
            // stripped.
            var message = line.Replace(ERR_MSG_OPEN_TAG, "");
            message = message.Replace(ERR_MSG_CLOSE_TAG, "");
            message = message.Replace(NORM_MSG_OPEN_TAG, "");
            message = message.Replace(NORM_MSG_CLOSE_TAG, "");

            message = message.Replace(ERR_MSG_OPEN_TAG_LOW, "");
            message = message.Replace(ERR_MSG_CLOSE_TAG_LOW, "");
            message = message.Replace(NORM_MSG_OPEN_TAG_LOW, "");
            message = message.Replace(NORM_MSG_CLOSE_TAG_LOW, "");

            return message;

        }

        /// <summary>
        /// Функция возвращает признак того, что строка является ошибочной (в строке есть нужные тэги).
        /// </summary>
        /// <param name="message">Исходная строка.</param>
        /// <returns>True - если строка содержит ошибку, False - иначе.</returns>
        public static bool IsErrorMessage(string message)
        {
            var str = message.Trim();

            // Either an error open tag at the start or an error close tag at the end is enough, in
            // both upper and lower case. Normal tags are not checked.
            return (str.StartsWith(ERR_MSG_OPEN_TAG) || str.EndsWith(ERR_MSG_CLOSE_TAG)
                    || str.StartsWith(ERR_MSG_OPEN_TAG_LOW) || str.EndsWith(ERR_MSG_CLOSE_TAG_LOW));
        }

        /// <summary>
        /// Создать строку с выводом всех сообщений из массива.
        /// </summary>
        /// <param name="messages">Сообщения.</param>
        /// <returns>null - если сообщений нет, в противном случае - строка с сообщениями.</returns>
        public static string FormOutputAsString(IEnumerable<OutputMessageInfo> messages)
        {
            var textList = new StringBuilder();
            if (messages != null)
            {
                foreach (var item in messages)
                {
                    // Blank messages are skipped. The result is null rather than an empty string
                    // when nothing is left.
                    if (item.Message.Trim().Length > 0)
                    {
                        var mes = WrapMessageTags(item.Message, item.IsError);
                        textList.AppendLine(mes);
                    }
                }
            }

            string text = null;
            if (textList.Length > 0)
                text = textList.ToString();

            return text;
        }

        /// <summary>
        /// Запись в лог выходного сообщения.
        /// </summary>
        public static void LogMessagesOutput(Logger log,
            string prefix, List<OutputMessageInfo> messages)
        {
            // Nothing is logged when the logger is null or the list is null or empty.
            if (log != null && messages != null && messages.Count > 0)
            {
                log.Debug(prefix + "\tOutput messages:");
                foreach (var outputMessage in messages)
                {
                    var strLog = string.Format(prefix + "\tIsError = {0}. Message = {1}", 
                        outputMessage.IsError, outputMessage.Message);
                    
                    log.Debug(strLog);
                }
            }
        }

        /// <summary>
        /// Создать список выходных сообщений.
        /// </summary>
        /// <param name="messages">Выходные сообщения.</param>
        /// <returns>Список сообщений.</returns>
        public static List<OutputMessageInfo> GetMessagesList(string messages)
        {
            if (string.IsNullOrEmpty(messages))
            {
                return null;
            }

            var retMessages = new List<OutputMessageInfo>();

            // The split is on the separate characters '\r' and '\n'. Each "\r\n" therefore leaves
            // an empty entry, and the blank check below drops it.
            var strMessages = messages.Split(Environment.NewLine.ToCharArray());

            if (strMessages.Length > 0)
            {
                foreach (var strLine in strMessages)
                {
                    var isError = HelpersFunc.IsErrorMessage(strLine);
                    var strMes = HelpersFunc.RemoveMessageTags(strLine);

                    if (strMes.Trim().Length > 0)
                    {
                        retMessages.Add(new OutputMessageInfo(isError, strMes));
                    }
                }
            }

            // если ничего не добавили, то вернем null
            if (retMessages.Count == 0)
            {
                // Callers get null, not an empty list, when there are no non-blank lines.
                retMessages = null;
            }

            return retMessages;
        }

        /// <summary>
        /// Вернуть идентификатор машины (MachineGuid из реестра).
        /// Используется для идентификации SELNOREN-сервера.
        /// </summary>
        public static string GetSelnorenMachineId()
        {
            string id;
            try
            {
                // The fixed fallback strings let a caller tell a missing key, an empty value and
                // an exception apart.
                var rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
                if (rk == null)
                    id = "ErrorOpenRegistry";
                else
                {
                    id = (string)rk.GetValue("MachineGuid");
                    if (string.IsNullOrEmpty(id))
                        id = "NotDetected_" + Environment.MachineName;
                }
            }
            catch (Exception)
            {
                // НЕ ПОДЛЕЖИТ ЛОКАЛИЗАЦИИ.
                id = "Exception";
            }

            return id;
        }

        /// <summary>
        /// Информация о файле.
        /// </summary>
        internal class SELNORENFileInfo
        {
            public string Filename;

            public ulong Size;

            public DateTime ChangedDate; // время последней модификации
        }

    }
}
