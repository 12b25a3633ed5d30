/*
 * Reads and inserts application users through the VmailDB Entity Framework context, opening a
 * fresh context from the EntityFramwork connection string for each call and disposing it before
 * returning. GetUser maps a stored DboAppUser row to a RentaDorUser. CreateUser calls GetUser
 * first to reject a taken name, then adds a row whose password is kept only in encrypted form.
 * Apart from the optional logger, no state is shared between calls.
 */
using System;
using System.Linq;
using FalconMegaSolutions.Logger;
using RentaDor.Entity;
using RentaDor.Model;

namespace RentaDor.DataGateway
{
    public class BridaliaMembershipLinqProvider: IBridaliaMembershipLinqProvider, IDisposable
    {
        private bool disposed = false;
        private ILoggerProvider logger = null;
        public BridaliaMembershipLinqProvider(ILoggerProvider logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Returns null both when no row has exactly this user name and when the query throws. The
        /// error is logged only if a logger was given, so callers cannot tell the two cases apart.
        /// </summary>
        RentaDorUser IBridaliaMembershipLinqProvider.GetUser(string username)
        {
            RentaDorUser user = null;
            try 
	        {

                using (VmailDB db = new VmailDB(
                    GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    DboAppUser dboUser=  db.DboAppUsers.Where(u=>u.UserName == username).FirstOrDefault();
                    if (dboUser != null)
                    {
                        user = new RentaDorUser();
                        user.CreatedOnUnix = dboUser.CreatedOn;
                        user.EmailAddress = dboUser.EmailAddress;
                        user.FullName = dboUser.FullName;
                        user.UserID = dboUser.UserId;
                        user.UserName = dboUser.UserName;
                        // A null role in the store becomes -1, so callers always get a plain int.
                        user.UserRoleValue = dboUser.UserRole.HasValue ? dboUser.UserRole.Value : -1;
                    }
                }
	        }
	        catch (Exception ex)
	        {
                if (logger != null)
                {
                    logger.LogError("IBridaliaMembershipProvider.GetUser", "User Name: " + username, ex);
                }
	        }
            return user;
        }

        bool IBridaliaMembershipLinqProvider.CreateUser(string username, string password, string email, int userRole, string fullName)
        {
            bool returnResult = false;
            // If the lookup throws, GetUser logs the error and returns null, so this duplicate
            // check passes and the insert below is still attempted.
            RentaDorUser user = (this as IBridaliaMembershipLinqProvider).GetUser(username);
            if (user!=null && user.UserName == username)
            {
                throw new DuplicateRentaDorUserName(username + " already exists!");
            }
            // Unlike GetUser, errors here are not caught: a failure in SaveChanges reaches the
            // caller, and true is returned only after the save succeeds.
            using (VmailDB db = new VmailDB(
                    GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
            {
                DboAppUser dboUser = new DboAppUser();
                // CreatedOn holds a Unix timestamp built from local DateTime.Now; the password is
                // stored only in the form SSTCryptographer.Encrypt returns.
                dboUser.CreatedOn = CommonHelper.DateTimeToUnixTimeStamp(DateTime.Now);
                dboUser.EmailAddress = email;
                dboUser.FullName = fullName;
                dboUser.Password = SSTCryptographer.Encrypt(password);
                dboUser.UserName = username;
                dboUser.UserRole = userRole;

                db.DboAppUsers.Add(dboUser);
                db.SaveChanges();
                returnResult = true;
            }
            return returnResult;
        }

        ~BridaliaMembershipLinqProvider()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only sets the flag; the class keeps no context between calls, so there is nothing else
        /// to release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
		{
			if(!disposed)
			{
				disposed = true;
			}
		}
    }
}
