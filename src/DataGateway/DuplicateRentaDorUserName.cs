using System;

namespace RentaDor.DataGateway
{
    /// <summary>
    /// Adds nothing to Exception beyond taking the message text.
    /// </summary>
    public class DuplicateRentaDorUserName : Exception
    {
        public DuplicateRentaDorUserName(string message) : base(message)
        {
        }
    }
}
