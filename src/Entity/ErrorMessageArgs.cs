using System;

namespace RentaDor.Entity
{
    /// <summary>
    /// Event data with only an error text; ErrorMessage is null unless set.
    /// </summary>
    public class ErrorMessageArgs : EventArgs
    {
        public string ErrorMessage { get; set; }
    }
}
