using System;

namespace RentaDor.Entity
{
    /// <summary>
    /// Event data pairing one message id with its isFavorite flag.
    /// </summary>
    public class MessageIsFavoriteAgrs : EventArgs
    {
        public long MessageID { get; set; }
        public bool isFavorite { get; set; }
    }
}
