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
            signInAndRun();
            // Under Mono the runtime's shutdown can wait forever on the X connection of the closed
            // windows, so the process is ended here.
            Environment.Exit(0);
        }

        private static void signInAndRun()
        {
            while (true)
            {
                using (LoginForm login = new LoginForm())
                {
                    if (login.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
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
                {
                    return;
                }
            }
        }
    }
}
