namespace RentaDor.Entity
{
    /// <summary>
    /// What the user chose when the waiting mail is over the batch download limit.
    /// </summary>
    public enum DataSizeLimitOverActionResult
    {
        DownloadHeaders,
        Cancel,
        DownloadAll
    }
}
