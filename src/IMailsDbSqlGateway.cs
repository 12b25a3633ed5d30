/*
 * Disposable gateway that runs caller-supplied SQL to return message lists, either for a filter or
 * for a search limited to chosen folders.
 */
using RentaDor.Entity;
using System;
using System.Collections.Generic;

namespace RentaDor
{
    interface IMailsDbSqlGateway: IDisposable
    {
        List<BridaliaEmailMessageBase> GetMailMessagesOfFilter(string sql, string filterLookIntoFolders);
        /// <summary>
        /// Callers may pass no SQLite parameters at all.
        /// </summary>
        List<BridaliaEmailMessageBase> GetSearchMailMessages(string sql, BridaliaMessageFolderType selectedFolderType, string lookIntoFolderIds, params System.Data.SQLite.SQLiteParameter[] parameters);
    }
}
