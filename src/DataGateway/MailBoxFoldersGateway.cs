/*
 * Reads and changes mailbox folder rows through an Entity Framework context, opening a fresh
 * VmailDB on the connection string from GatewaysHelper in each call, so no context or tracked
 * entity is shared between calls. Lookups select folders by mailbox id, folder id or folder type.
 * Writers load a row, edit it and save it within the same context, so change tracking picks up the
 * edits. Folder order is handled by reading the highest PositionIndex under a parent and by
 * swapping indexes between two folders. The only instance state is the optional logger and a
 * disposal flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LanteRen.Logger;
using RentaDor.Model;

namespace RentaDor.DataGateway
{
    /// <summary>
    /// Each method opens and disposes its own database context. Read and update failures are logged
    /// and reported as null, 0 or false. Folder creation, and the deletion of a mailbox's folders,
    /// which logs the failure, pass it to the caller instead.
    /// </summary>
    public class MailBoxFoldersGateway : IDisposable
    {
        /// <summary>
        /// Set once by Dispose(bool); the guard in that method is the only place that reads it.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// May be null; every catch block checks it before logging, so with a null logger errors
        /// are only reflected in the return value.
        /// </summary>
        private ILoggerProvider logger;

        public MailBoxFoldersGateway(ILoggerProvider logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Returns every folder row of every mailbox, or null rather than an empty list when the
        /// table has no rows or the query fails, so callers must check for null.
        /// </summary>
        public List<DboMailBoxFolder> GetAllMailBoxesFolders()
        {
            List<DboMailBoxFolder> records = null;
            try
            {
                using (var entityDB = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var list = from m in entityDB.DboMailBoxFolders select m;

                    // Any issues its own query before ToList fetches the rows, so a non-empty
                    // table costs two round trips.
                    if ((list != null) && list.Any())
                    {
                        records = list.ToList();
                    }
                }

            }
            catch (Exception e)
            {
                if (this.logger != null)
                    this.logger.LogError("GetAllMailBoxesFolders", e);
            }

            return records;
        }

        /// <summary>
        /// Has the same contract as the parameterless overload, filtered to one mailbox: it returns
        /// null when the mailbox has no folders or on error.
        /// </summary>
        public List<DboMailBoxFolder> GetAllMailBoxesFolders(long mailBoxId)
        {
            List<DboMailBoxFolder> records = null;
            try
            {
                using (var entityDB = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var list = from m in entityDB.DboMailBoxFolders
                               where m.MailBoxId == mailBoxId
                               select m;

                    if ((list != null) && list.Any())
                    {
                        records = list.ToList();
                    }
                }

            }
            catch (Exception e)
            {
                if (this.logger != null)
                    this.logger.LogError("GetAllMailBoxesFolders given by MailId:" + mailBoxId, e);
            }

            return records;
        }
        /// <summary>
        /// Returns the folder with the given key, or null when none matches or the query throws;
        /// the caller sees the two cases the same way.
        /// </summary>
        public DboMailBoxFolder GetMailBoxFolder(long folderID)
        {
            DboMailBoxFolder record = null;
            try
            {
                using (var entityDB = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    record = (from m in entityDB.DboMailBoxFolders
                                   where m.MailBoxFolderId == folderID
                                   select m).FirstOrDefault();
                }

            }
            catch (Exception e)
            {
                if (this.logger != null)
                    this.logger.LogError("GetMailBoxFolder given by folderID:" + folderID, e);
            }

            return record;
        }
        /// <summary>
        /// Finds a folder of the given type in a mailbox and returns its id, or 0 when none exists
        /// or on error. The enum is cast to long because FolderType is compared as a number.
        /// </summary>
        public long GetMailBoxFolderId(long mailBoxId, BridaliaMessageFolderType folderType)
        {
            long folderId = 0;
            try
            {
                using (var entityDB = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var folder = from m in entityDB.DboMailBoxFolders
                                 where m.MailBoxId == mailBoxId && m.FolderType == (long)folderType
                                 select m;

                    if ((folder != null) && folder.Any())
                    {
                        // The query has no ordering, so if several folders of this type share the
                        // mailbox, the database decides which one First returns.
                        folderId = folder.First().MailBoxFolderId;
                    }
                }

            }
            catch (Exception e)
            {
                if (this.logger != null)
                    this.logger.LogError("GetAllMailBoxesFolders given by MailId:" + mailBoxId, e);
            }

            return folderId;
        }
        /// <summary>
        /// Gives the highest PositionIndex among folders with the same mailbox, parent and type;
        /// hasRows tells an empty set apart from a real maximum of 0.
        /// </summary>
        public long GetMaxPositionIndex(long mailBoxId, long parentId, BridaliaMessageFolderType folderType, out bool hasRows)
        {
            long positionIndex = 0;
            hasRows = false;
            try
            {
                using (var entityDB = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    // PositionIndex is nullable, so Max over no rows yields null instead of
                    // throwing. Example: indexes 1, 3 and 2 give 3 with hasRows true; no matching
                    // rows give 0 with hasRows false.
                    var maxIndex = (from m in entityDB.DboMailBoxFolders
                                    where m.MailBoxId == mailBoxId && m.ParentFolderId == parentId && m.FolderType == (long)folderType
                                    select m.PositionIndex).Max();

                    if (maxIndex.HasValue)
                    {
                        hasRows = true;
                        positionIndex = maxIndex.Value;
                    }
                }

            }
            catch (Exception e)
            {
                // An error also leaves 0 and hasRows false, which looks the same as an empty set.
                if (this.logger != null)
                    this.logger.LogError("GetMaxPositionIndex given by MailId:" + mailBoxId, e);
            }

            return positionIndex;
        }
        /// <summary>
        /// Inserts a new folder with DisplayCount and TotalMessages at 0 and returns its generated
        /// key; failures here are not logged.
        /// </summary>
        public long CreateMailBoxFolder(long mailBoxId,
                                        long parentFolderID,
                                        string displayName,
                                        long positionIndex,
                                        BridaliaMessageFolderType folderType)
        {
            long folderId = 0;
            using (var entityDB = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
            {
                var mailBoxFolder = new DboMailBoxFolder()
                {
                    DisplayCount = 0,
                    DisplayName = displayName,
                    FolderType = (long)folderType,
                    MailBoxId = mailBoxId,
                    ParentFolderId = parentFolderID,
                    PositionIndex = positionIndex,
                    TotalMessages = 0
                };

                entityDB.DboMailBoxFolders.Add(mailBoxFolder);
                entityDB.SaveChanges();
                // The key is read after SaveChanges because Entity Framework copies the
                // store-generated id into the tracked entity on save.
                folderId = mailBoxFolder.MailBoxFolderId;
            }
            return folderId;
        }

        /// <summary>
        /// Renames one folder; false means either that no folder has that id or that the save
        /// failed.
        /// </summary>
        public bool UpdateMailBoxFolderName(long folderId, string displayName)
        {
            bool res = false;
            try
            {
                using (var entityDB = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var folder = (from f in entityDB.DboMailBoxFolders
                                  where f.MailBoxFolderId == folderId
                                  select f).FirstOrDefault();
                    if (folder != null)
                    {
                        // The entity is tracked by this context, so setting the property is enough
                        // for SaveChanges to write it.
                        folder.DisplayName = displayName;
                        entityDB.SaveChanges();
                        res = true;
                    }
                }
            }
            catch (Exception e)
            {
                if (this.logger != null)
                    this.logger.LogError("UpdateMailBoxFolderName given by folderId:" + folderId, e);
            }
            return res;
        }

        /// <summary>
        /// Overwrites the name and all three filter fields in one save. Each argument is written as
        /// given, so a null argument is stored as null rather than keeping the old value.
        /// </summary>
        public bool UpdateFilterMailBoxRule(long folderId, string displayName, string ruleSql, string filterAllRulesOperator, string commaSperatedFilterApplyOnFolder)
        {
            bool res = false;
            try
            {
                using (var entityDB = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var folder = (from f in entityDB.DboMailBoxFolders
                                  where f.MailBoxFolderId == folderId
                                  select f).FirstOrDefault();
                    if (folder != null)
                    {
                        folder.DisplayName = displayName;
                        folder.FilterRule = ruleSql;
                        folder.FilterALLRulesOperator = filterAllRulesOperator;
                        folder.FilterApplyOnFolders = commaSperatedFilterApplyOnFolder;
                        entityDB.SaveChanges();
                        res = true;
                    }
                }
            }
            catch (Exception e)
            {
                if (this.logger != null)
                    this.logger.LogError("UpdateFilterMailBoxRule given by folderId:" + folderId, e);
            }
            return res;
        }

        /// <summary>
        /// Exchanges the PositionIndex values of two folders in a single SaveChanges, so both rows
        /// are written together.
        /// </summary>
        public bool SwapPoistionIndex(long firstFolderId, long secondFolderId)
        {
            bool res = false;
            try
            {
                using (var entityDB = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var firstFolder = (from f in entityDB.DboMailBoxFolders
                                       where f.MailBoxFolderId == firstFolderId
                                       select f).FirstOrDefault();

                    if (firstFolder != null)
                    {
                        // Value throws if the first folder has no index; the catch then logs the
                        // error and the method returns false.
                        var tempFolderIndex = firstFolder.PositionIndex.Value;
                        var secondFolder = (from f in entityDB.DboMailBoxFolders
                                            where f.MailBoxFolderId == secondFolderId
                                            select f).FirstOrDefault();

                        if (secondFolder != null)
                        {
                            var folderIndex = secondFolder.PositionIndex.Value;
                            firstFolder.PositionIndex = folderIndex;
                            secondFolder.PositionIndex = tempFolderIndex;
                            entityDB.SaveChanges();
                        }

                        // True is returned whenever the first folder exists, even when the second
                        // is not found and nothing was saved.
                        res = true;
                    }
                }
            }
            catch (Exception e)
            {
                if (this.logger != null)
                    this.logger.LogError("UpdatePoistionIndex", e);
            }
            return res;
        }

        /// <summary>
        /// Removes every folder belonging to the mailbox in one save; a mailbox with no folders
        /// leads to no write.
        /// </summary>
        public void DeleteMailBoxFolders(long mailBoxId)
        {
            try
            {
                using (var entityDB = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var folders = (from m in entityDB.DboMailBoxFolders
                                   where m.MailBoxId == mailBoxId
                                   select m);

                    if (folders != null && folders.Any())
                    {
                        entityDB.DboMailBoxFolders.RemoveRange(folders);
                        entityDB.SaveChanges();
                    }
                }
            }
            catch (Exception e)
            {
                if (this.logger != null)
                    this.logger.LogError("DeleteMailBoxFolders given by MailId:" + mailBoxId, e);
                // The bare throw rethrows after logging and keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Deletes the folder with the given id and returns true only after the save succeeds; an
        /// unknown id or a failed delete returns false.
        /// </summary>
        public bool DeleteFolder(long folderId)
        {
            bool res = false;
            try
            {
                using (var entityDB = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var folder = (from m in entityDB.DboMailBoxFolders
                                  where m.MailBoxFolderId == folderId
                                  select m);

                    if (folder != null && folder.Any())
                    {
                        // RemoveRange takes the query itself, so the matching rows are loaded and
                        // marked deleted before SaveChanges runs.
                        entityDB.DboMailBoxFolders.RemoveRange(folder);
                        entityDB.SaveChanges();
                        res = true;
                    }
                }
            }
            catch (Exception e)
            {
                if (this.logger != null)
                    this.logger.LogError("DeleteFolder given by folderId:" + folderId, e);
                res = false;
            }
            return res;
        }
        
        /// <summary>
        /// Finalizer path; it passes false, so only the flag is touched.
        /// </summary>
        ~MailBoxFoldersGateway()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only sets the flag, since no context is kept between calls. Repeated calls have no
        /// further effect.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }
        

    }
}
