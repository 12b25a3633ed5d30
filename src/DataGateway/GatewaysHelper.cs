/*
 * Builds connection strings for one SQLite database file under the database folder and offers
 * small helpers around it. These are a case-insensitive table-existence check, conversions between
 * bool and SQLite integers, and loading the messages matched by a filter folder. The filter path
 * reads the folder's stored rule through the folders gateway, rewrites it with FormatSql, then
 * passes the SQL and the folder list to the messages gateway.
 */
using System;
using System.Collections.Generic;
using RentaDor.Entity;
using RentaDor.Model;

namespace RentaDor.DataGateway
{
    /// <summary>
    /// Helper methods for the data gateways
    /// </summary>
    internal static class GatewaysHelper
    {
        /// <summary>
        /// Get connection string of V-Mail data.
        /// </summary>
        public static string GetConnectionString(ConnectionStringType connectionStringType)
        {
            // Both forms point at the same file; the Entity Framework form wraps it in model
            // metadata and the SQLite EF6 provider, while the Slq form enables pooling and sets
            // FailIfMissing=false so opening creates the file if absent.
            if (connectionStringType == ConnectionStringType.EntityFramwork)
                return string.Format("metadata=res://*/Model.VmailModel.csdl|res://*/Model.VmailModel.ssdl|res://*/Model.VmailModel.msl;provider=System.Data.SQLite.EF6;provider connection string=data source={0}", System.IO.Path.Combine(CommonHelper.GetDatabaseFolderPath, Global.DatabaseFileName));
            else if (connectionStringType == ConnectionStringType.Slq)
                return string.Format("Data Source={0};Pooling=true;FailIfMissing=false", System.IO.Path.Combine(CommonHelper.GetDatabaseFolderPath, Global.DatabaseFileName));

            // Reached only for an enum value that matches neither branch.
            throw new System.Exception("BRIDALIA connection string type not defined. Connection String can not be empty");
        }

        public static bool IsTableExists(string tableName)
        {
            // A null or empty name returns false without opening a connection.
            if (string.IsNullOrEmpty(tableName))
            {
                return false;
            }
            int tableExists = 0;
            try
            {
                using (System.Data.SQLite.SQLiteConnection dbconnection = new System.Data.SQLite.SQLiteConnection(GetConnectionString(ConnectionStringType.Slq)))
                {
                    dbconnection.Open();
                    // COLLATE NOCASE makes the match case-insensitive, so "Mails" finds a table
                    // named "mails"; the name is bound as a parameter, not spliced into the SQL.
                    using (System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(@"SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @name COLLATE NOCASE", dbconnection))
                    {
                        command.Parameters.AddWithValue("@name", tableName);
                        // COUNT(*) comes back as a long, and any count above zero means the table
                        // exists.
                        tableExists = Convert.ToInt32(command.ExecuteScalar());
                    }
                    dbconnection.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return tableExists > 0;
        }

        /// <summary>
        /// Parse bool to int for sqlite DB
        /// </summary>
        public static int ParseBoolToSqLiteInt(bool v)
        {
            return v ? 1 : 0;
        }

        /// <summary>
        /// Parse long from sqlite DB to bool
        /// </summary>
        public static bool ParseLongToBoolean(long v)
        {
            // Only positive values map to true, so 0 and negatives such as -1 give false.
            return (v > 0) ? true : false;
        }
        /// <summary>
        /// Get mail messages of a filter folder.
        /// </summary>
        /// <param name="filterFolderId"></param>
        public static List<BridaliaEmailMessageBase> GetMessageOfFilterFolder(long filterFolderId)
        {
            // Stays null, not an empty list, when the folder is missing or its rule or folder list
            // is empty.
            List<BridaliaEmailMessageBase> messages = null;
            // get the seach sql from the filter folder
            using (MailBoxFoldersGateway foldersGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            {
                DboMailBoxFolder filterfolder = foldersGateway.GetMailBoxFolder(filterFolderId);
                if (filterfolder != null && !string.IsNullOrEmpty(filterfolder.FilterRule) && !string.IsNullOrEmpty(filterfolder.FilterApplyOnFolders))
                {
                    string filterSql = filterfolder.FilterRule;

                    //ALL_OR ALL_AND sql string for human readability
                    //"%Mars%" for search only filed marker
                    filterSql = FormatSql(filterSql);

                    using (IMailsDbSqlGateway mailsGateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                    {
                        messages = mailsGateway.GetMailMessagesOfFilter(filterSql, filterfolder.FilterApplyOnFolders);
                    }
                }
            }
            return messages;
        }

        public static string FormatSql(string sql)
        {
            // Replacements run in order; for example Subject LIKE "%Mars%" ALL_OR x becomes
            // Subject LIKE Mars OR x, because removing %" and then "% strips the quoted percent
            // markers entirely.
            return sql.Replace("ALL_OR", "OR").Replace("ALL_AND", "AND").Replace("%\"", "").Replace("\"%", "");
        }
    }
}
