namespace RentaDor.Entity
{
    /// <summary>
    /// The seeded admin has role 1, and the users list hides role 1, so 1 is the system role.
    /// </summary>
    public enum RentaDorUserRole
    {
        Standard = 0,
        System = 1,
        Administrator = 2
    }
}
