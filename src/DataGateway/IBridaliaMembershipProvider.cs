using System;
using System.Collections.Generic;
using RentaDor.Entity;

namespace RentaDor.DataGateway
{
    /// <summary>
    /// Sign-in accounts over plain SQL: implemented by BridaliaMembershipProvider.
    /// </summary>
    public interface IBridaliaMembershipProvider : IDisposable
    {
        bool ChangePassword(string username, string oldPassword, string newPassword);
        /// <summary>
        /// Unlike ChangePassword, this takes no old password to check before setting the new one.
        /// </summary>
        bool ChangePasswordByForce(string username, string newPassword);
        bool UpdateUserInformation(string userName, string fullName, string emailAddress, int userRoleValue);
        bool DeleteUser(string username);
        bool ValidateUser(string username, string password);
        string GetPassword(string username, string answer);
        List<RentaDorUser> GetAllUsersButNotSystemUsers();
    }
}
