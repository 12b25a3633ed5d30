using System;
using RentaDor.Entity;

namespace RentaDor.DataGateway
{
    /// <summary>
    /// Sign-in accounts over the entity model: implemented by BridaliaMembershipLinqProvider.
    /// </summary>
    public interface IBridaliaMembershipLinqProvider : IDisposable
    {
        RentaDorUser GetUser(string username);
        bool CreateUser(string username, string password, string email, int userRole, string fullName);
    }
}
