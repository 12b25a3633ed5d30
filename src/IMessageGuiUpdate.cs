/*
 * Callback for refreshing the display of one message, given its id.
 */
namespace RentaDor
{
    interface IMessageGuiUpdate
    {
        void Update(long messageId);
    }
}
