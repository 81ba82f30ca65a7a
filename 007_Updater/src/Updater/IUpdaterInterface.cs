using System.IO;
using Updater.Updates;

namespace Updater
{
    /// <summary>
    /// Представляет интерфейс для обновлен базы данных до указанной версии.
    /// 
    /// Если по информации из реестра базу данных требуется привести к актуальной версии, 
    /// то необходимо запустить цепочку обновлений.
    /// Для этого экземпляр IUpdaterInterface, приведенный к интерфейсу, 
    /// должны быть упорядочены в списке по возрастанию версии.
    /// 
    /// Вызывается метод GetVersion() каждого обновления. Если версия какого-либо обновления (метод GetVersion())
    /// является более поздней, относительно версии базы данных, то будет произведено обновление.
    /// 
    /// Обновление запускается с помощью метода UpdateDatabase(DbComponent dbComponent, StreamWriter log).
    /// Где DbComponent -- объект для работы с текущей БД, а StreamWriter -- объект для записи лога обновления.
    ///
    /// GetVersion names the version the database reaches once UpdateDatabase has run on the given
    /// connection and log.
    /// </summary>
    internal interface IUpdaterInterface
    {
        /// <summary>
        /// Возвращает версию, до которой производит обновление данный экземпляр
        /// </summary>
        /// <returns></returns>
        string GetVersion();

        /// <summary>
        /// Обновить текущую базу данных.
        /// </summary>
        /// <param name="dbComponent">объект для работы с БД</param>
        /// <param name="log">объект для записи лога обновления</param>
        void UpdateDatabase(DbComponent dbComponent, StreamWriter log);
    }
}
