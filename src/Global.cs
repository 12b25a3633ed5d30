namespace RentaDor
{
    /// <summary>
    /// Values shared by the whole program while it runs.
    /// </summary>
    internal static class Global
    {
        public static string DatabaseFileName = "VMail.db";

        /// <summary>
        /// Set by the sign-in form after a good sign-in.
        /// </summary>
        public static string LoggedInUserName;

        /// <summary>
        /// A received message whose subject holds this text carries mailbox limits, not mail.
        /// </summary>
        public static string SettingsEmailSubject = "BRIDALIA-VMAIL-SETTINGS";
    }
}
