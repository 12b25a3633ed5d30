namespace RentaDor.DataGateway
{
    /// <summary>
    /// Passed to GatewaysHelper.GetConnectionString; the VmailDB context is opened with
    /// EntityFramwork.
    /// </summary>
    public enum ConnectionStringType
    {
        EntityFramwork,
        Slq
    }
}
