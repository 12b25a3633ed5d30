/*
 * Choices for a headers download operation, with -1 meaning unknown.
 */
namespace RentaDor.Entity
{
    public enum HeadersDownloadOperationOption
    {
        Unknown = -1,
        DeleteAndDownload = 1,
        DownloadAndHold = 2
    }
}
