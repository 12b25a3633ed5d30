using System;
using System.Windows.Forms;
using RentaDor.DataGateway;

namespace RentaDor
{
    static class Program
    {
        /// <summary>
        /// Checks the database, then signs the user in; signing out brings the sign-in form back.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DbScripts.CreateOrCheckDataBaseAndTables();
            while (true)
            {
                using (LoginForm login = new LoginForm())
                {
                    if (login.ShowDialog() != DialogResult.OK)
                        return;
                }
                bool signedOut = false;
                BridaliaEmailClientMain main = new BridaliaEmailClientMain();
                main.OnSignOut += (s, e) =>
                {
                    signedOut = true;
                    main.Dispose();
                };
                Application.Run(main);
                if (!signedOut)
                    return;
            }
        }
    }
}
