/*
 * Manages user accounts in a SQLite AppUsers table with ADO.NET commands and named parameters,
 * opening a new connection from the Slq connection string in every method. Supplied passwords pass
 * through SSTCryptographer.Encrypt before they are compared or written, so a match depends on
 * Encrypt producing the same text for the same input as when the password was stored. Each write
 * runs inside a transaction. Every method catches failures, logs them through the optional logger
 * and returns false, null or an empty string instead of throwing. Listing maps rows to
 * RentaDorUser objects and substitutes -1, empty strings or 0 for null columns.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using FalconMegaSolutions.Logger;
using RentaDor.Entity;
namespace RentaDor.DataGateway
{
    internal class BridaliaMembershipProvider : IBridaliaMembershipProvider, IDisposable
	{
        private bool disposed = false;
        private ILoggerProvider logger = null;
        public BridaliaMembershipProvider(ILoggerProvider logger)
        {
            this.logger = logger;
        }

        ~BridaliaMembershipProvider()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true); 
        }

        /// <summary>
        /// Only marks the instance disposed; each method opens and closes its own connection, so no
        /// connection outlives a call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
		{
			if(!disposed)
			{
				disposed = true;
			}
		}

        /// <summary>
        /// Succeeds only when a row matches both the user name and the encrypted old password, so a
        /// wrong old password changes nothing and returns false.
        /// </summary>
        bool IBridaliaMembershipProvider.ChangePassword(string username, string oldPassword, string newPassword)
        {
            // Starts false and becomes true only when the update reports a changed row; both catch
            // blocks set it back to false.
            bool returnResult = false;
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(
                    GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    cn.Open();
                    string sqlCommand =
                            string.Format(
                                "update AppUsers set password=@np" +
                                " where username = @un and password = @op");
                    using (SQLiteTransaction trn = cn.BeginTransaction())
                    {
                        SQLiteCommand cmd = new SQLiteCommand(sqlCommand, cn);
                        try
                        {
                            cmd.Parameters.AddWithValue("@un", username);
                            cmd.Parameters.AddWithValue("@op", SSTCryptographer.Encrypt(oldPassword));
                            cmd.Parameters.AddWithValue("@np", SSTCryptographer.Encrypt(newPassword));
                            // ExecuteNonQuery returns the number of rows changed: for example 1
                            // for a matching user, and 0 for an unknown name or a wrong old
                            // password.
                            int result = cmd.ExecuteNonQuery();
                            cmd.Dispose();
                            if (result > 0) returnResult = true;
                        }
                        catch (Exception ex)
                        {
                            if (logger != null) logger.LogError("UpdateUserInformation", ex);
                            returnResult = false;
                        }
                        // The inner catch has already logged a failed update and set the result to
                        // false; the transaction is then committed and the connection closed on
                        // the same path.
                        trn.Commit();
                        cmd.Dispose();
                    }
                    cn.Close();
                }
            }
            catch (Exception ex)
            {
                // This outer catch handles failures outside the command itself, such as opening
                // the connection or starting the transaction.
                if (logger != null) logger.LogError("UpdateUserInformation", ex);
                returnResult = false;
            }
            return returnResult;
        }

        /// <summary>
        /// Sets a new password without checking the old one; returns true only if at least one row
        /// has this user name.
        /// </summary>
        bool IBridaliaMembershipProvider.ChangePasswordByForce(string username, string newPassword)
        {
            bool returnResult = false;
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(
                    GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    cn.Open();
                    string sqlCommand =
                            string.Format(
                                "update AppUsers set password=@np where username = @un");
                    using (SQLiteTransaction trn = cn.BeginTransaction())
                    {
                        SQLiteCommand cmd = new SQLiteCommand(sqlCommand, cn);
                        try
                        {
                            cmd.Parameters.AddWithValue("@un", username);
                            cmd.Parameters.AddWithValue("@np", SSTCryptographer.Encrypt(newPassword));
                            int result = cmd.ExecuteNonQuery();
                            cmd.Dispose();
                            if (result > 0) returnResult = true;
                        }
                        catch (Exception ex)
                        {
                            if (logger != null) logger.LogError("UpdateUserInformation", ex);
                            returnResult = false;
                        }
                        trn.Commit();
                        cmd.Dispose();
                    }
                    cn.Close();
                }
            }
            catch (Exception ex)
            {
                if (logger != null) logger.LogError("UpdateUserInformation", ex);
                returnResult = false;
            }
            return returnResult;
        }

        /// <summary>
        /// Overwrites the full name, e-mail address and role of the named user.
        /// </summary>
        bool IBridaliaMembershipProvider.UpdateUserInformation(string userName, string fullName, string emailAddress, int userRoleValue)
        {
            bool returnResult = false;
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(
                    GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    cn.Open();
                    string sqlCommand = 
                            string.Format(
                                "update AppUsers set fullname=@fn," +
                                "\r\nemailaddress=@em, userRole=@ur where username = @un");
                    using (SQLiteTransaction trn = cn.BeginTransaction())
                    {
                        SQLiteCommand cmd = new SQLiteCommand(sqlCommand, cn);
                        try
                        {
                            cmd.Parameters.AddWithValue("@fn", fullName);
                            cmd.Parameters.AddWithValue("@un", userName);
                            cmd.Parameters.AddWithValue("@em", emailAddress);
                            cmd.Parameters.AddWithValue("@ur", userRoleValue);
                            // The row count is not read, so the result is true whenever the
                            // statement runs, including when no user has that name; false only
                            // means an exception was caught and logged.
                            cmd.ExecuteNonQuery();
                            cmd.Dispose(); 
                            returnResult = true;
                        }
                        catch (Exception ex)
                        {
                            if (logger != null) logger.LogError("UpdateUserInformation", ex);
                            returnResult = false;
                        }
                        trn.Commit();
                        cmd.Dispose();
                    }
                    cn.Close();
                }
            }
            catch (Exception ex)
            {
                if (logger != null) logger.LogError("UpdateUserInformation", ex);
                returnResult = false;
            }
            return returnResult;
        }

        /// <summary>
        /// Reports true as soon as the delete statement runs, even if no row matched the user name;
        /// false only means an exception was caught and logged.
        /// </summary>
        bool IBridaliaMembershipProvider.DeleteUser(string username)
        {
            bool returnResult = false;
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(
                    GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    cn.Open();
                    string sqlCommand =
                        string.Format(
                            "delete from AppUsers where username = @un");
                    using (SQLiteTransaction trn = cn.BeginTransaction())
                    {
                        SQLiteCommand cmd = new SQLiteCommand(sqlCommand, cn);
                        try
                        {
                            cmd.Parameters.AddWithValue("@un", username);
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                            returnResult = true;
                        }
                        catch (Exception ex)
                        {
                            if (logger != null) logger.LogError("DeleteUser", ex);
                            returnResult = false;
                        }
                        trn.Commit();
                    }
                    cn.Close();
                }
            }
            catch (Exception ex)
            {
                if (logger != null) logger.LogError("DeleteUser", ex);
                returnResult = false;
            }
            return returnResult;
        }

        /// <summary>
        /// Counts the rows that have this user name and the encrypted password; any count above 0
        /// validates the user. On an error the result stays false after logging, so a store failure
        /// looks the same to the caller as a bad password.
        /// </summary>
        bool IBridaliaMembershipProvider.ValidateUser(string username, string password)
        {
            bool returnResult = false;
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(
                    GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    cn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand("select count(userid) from AppUsers where username=@un and password=@p", cn))
                    {
                        cmd.Parameters.AddWithValue("@un", username);
                        cmd.Parameters.AddWithValue("@p", SSTCryptographer.Encrypt(password));
                        // ExecuteScalar returns the count as an object, which Convert.ToInt32
                        // turns into an int; for example 1 for one matching row gives true, and 0
                        // gives false.
                        returnResult = (Convert.ToInt32(cmd.ExecuteScalar()) > 0);
                    }
                    cn.Close();
                }
            }
            catch (Exception ex)
            { 
                if (logger != null) logger.LogError("IBridaliaMembershipProvider.ValidateUser", "Error accured while validating username:" + username , ex);
            }
            return returnResult;
        }

        string IBridaliaMembershipProvider.GetPassword(string username, string answer)
        {
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(
                    GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    cn.Open();
                    SQLiteCommand cmd = new SQLiteCommand("select * from AppUsers", cn);
                    try
                    {
                        SQLiteDataReader sqlLiteReader = cmd.ExecuteReader();
                        while (sqlLiteReader.Read())
                        {
                        }
                        sqlLiteReader.Dispose();
                        cmd.Dispose();
                    }
                    catch (Exception ex)
                    {
                        if (logger != null) logger.LogError("GetAllAddressBookItems", ex);
                    }
                    cn.Close();
                }
            }
            catch (Exception) { }
            return string.Empty;
        }

        /// <summary>
        /// Lists every user whose role is not 1, ordered by user name and then full name. Returns
        /// null if anything fails, after logging, and an empty list if the query succeeds with no
        /// rows, so callers must handle both.
        /// </summary>
        List<RentaDorUser> IBridaliaMembershipProvider.GetAllUsersButNotSystemUsers()
        {
            #region GetAllUsersButNotSystemUsers
            List<RentaDorUser> fullUsers = null;
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(
                      GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    cn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(
                        "select userid, fullname, username, emailaddress, userrole, " +
                        "\r\nCreatedOn from AppUsers where  userrole <> 1 " +
                        "\r\norder by username, fullname asc", cn))
                    using (SQLiteDataReader sqlLiteReader = cmd.ExecuteReader())
                    {
                        fullUsers = new List<RentaDorUser>();
                        while (sqlLiteReader.Read())
                        {
                            RentaDorUser user = new RentaDorUser();
                            // Null checks use column ordinals while values are read by name, so
                            // the select list must keep the order userid, fullname, username,
                            // emailaddress, userrole, CreatedOn.
                            user.UserID = !sqlLiteReader.IsDBNull(0) ? int.Parse(sqlLiteReader["userid"].ToString()) : -1;
                            user.FullName = !sqlLiteReader.IsDBNull(1) ? sqlLiteReader["fullname"].ToString() : string.Empty;
                            user.UserName = !sqlLiteReader.IsDBNull(2) ? sqlLiteReader["username"].ToString() : string.Empty;
                            user.EmailAddress = !sqlLiteReader.IsDBNull(3) ? sqlLiteReader["emailaddress"].ToString() : string.Empty;
                            user.UserRoleValue = !sqlLiteReader.IsDBNull(4) ? int.Parse(sqlLiteReader["userrole"].ToString()) : -1;
                            // CreatedOn is parsed as a long Unix timestamp; a null value becomes
                            // 0.
                            user.CreatedOnUnix = !sqlLiteReader.IsDBNull(5) ? long.Parse(sqlLiteReader["CreatedOn"].ToString()) : 0;
                            fullUsers.Add(user);
                        }
                    }
                    cn.Close();
                }
            }
            catch (Exception ex)
            {
                if (logger != null) logger.LogError("IBridaliaMembershipProvider.GetAllUsers", ex);
            }
            return fullUsers;
            #endregion
        }
	}
}
