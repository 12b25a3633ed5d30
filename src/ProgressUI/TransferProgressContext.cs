namespace RentaDor.ProgressUI
{
    /// <summary>
    /// The direction of the transfer the progress window reports.
    /// </summary>
    public enum TransferProgressContext
    {
        Upload,
        Download
    }
}
