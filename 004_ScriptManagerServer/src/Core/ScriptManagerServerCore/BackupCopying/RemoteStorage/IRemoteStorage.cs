using System;
using System.Collections.Generic;
using System.IO;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage
{
    // абстракция над одним подключенным удаленным хранилищем.
    // все относительные пути считаются внутри папки подключения.
    interface IRemoteStorage : IDisposable
    {
        // имя хранилища для вывода
        string DisplayName { get; }

        // папка подключения для вывода в отчетах
        string DisplayRootFolder { get; }

        // открыть с проверкой корневой папки
        RemoteStorageInfo Open(bool ensureRootFolder);

        // создать папку по относительному пути
        void EnsureFolder(string relativeFolder);

        // список файлов папки с относительными путями
        List<RemoteFileInfo> ListFiles(string relativeFolder, bool recursive);

        // загрузить поток в файл по относительному пути.
        // progress - вызывается с числом уже переданных байт.
        // isCancelled - если вернуло true, операция прерывается
        bool Upload(Stream source, long length, string relativePath, Action<long> progress, Func<bool> isCancelled);

        // удалить файл по относительному пути
        void Delete(string relativePath);
    }

    // отзыв доступов на самом удаленном хранилище
    interface IRevocableStorage
    {
        // true, если отзыв затрагивает доступы всего аккаунта хранилища
        bool RevokesWholeAccount { get; }

        // отозвать по возможности все доступы, действующие для хранилища.
        // detail - итоговое состояние, для отчета.
        RemoteStorageRevokeResult Revoke(out string detail);
    }
}
