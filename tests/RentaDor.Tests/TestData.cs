using System;
using System.Collections.Generic;
using Xunit;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RentaDor.DataGateway;

namespace RentaDor.Tests
{
    /// <summary>
    /// Every test starts from an empty Data folder beside the test assembly, made the way the
    /// program makes it at start.
    /// </summary>
    internal static class TestData
    {
        public static void FreshDatabase()
        {
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            string folder = CommonHelper.GetDatabaseFolderPath;
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            DbScripts.CreateOrCheckDataBaseAndTables();
        }

        /// <summary>
        /// A mailbox on the local mail servers with the root and the five folders the Settings
        /// window makes for a new account; returns the mailbox id.
        /// </summary>
        public static long CreateMailBox(string displayName, string address, string password = "secret", MailProtocol protocol = MailProtocol.POP3, string signature = "")
        {
            long mailBoxId;
            using (var boxes = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
            {
                mailBoxId = boxes.UpSertMailBox(null, displayName, "Vessel", address, password, protocol, "127.0.0.1", 1110, "127.0.0.1", 2525, signature, 0, "admin");
            }
            using (var folders = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            {
                long rootId = folders.CreateMailBoxFolder(mailBoxId, 0, displayName, 0, BridaliaMessageFolderType.Root);
                folders.CreateMailBoxFolder(mailBoxId, rootId, "Inbox", 1, BridaliaMessageFolderType.Inbox);
                folders.CreateMailBoxFolder(mailBoxId, rootId, "Draft", 2, BridaliaMessageFolderType.Draft);
                folders.CreateMailBoxFolder(mailBoxId, rootId, "Compose", 3, BridaliaMessageFolderType.Compose);
                folders.CreateMailBoxFolder(mailBoxId, rootId, "Sent", 4, BridaliaMessageFolderType.Sent);
                folders.CreateMailBoxFolder(mailBoxId, rootId, "Trash", 5, BridaliaMessageFolderType.Trash);
            }
            return mailBoxId;
        }

        public static long FolderId(long mailBoxId, BridaliaMessageFolderType type)
        {
            using (var folders = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            {
                return folders.GetMailBoxFolderId(mailBoxId, type);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs action while a timer answers each message box it opens, in turn with the given
        /// answers and OK after them, as a user would; returns the texts of those boxes.
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action action, params DialogResult[] answers)
        {
            var pending = new Queue<DialogResult>(answers);
            var texts = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None).ToList())
                    {
                        // Mono's message box keeps its text in a private field.
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = pending.Count > 0 ? pending.Dequeue() : DialogResult.OK;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>
        /// Runs the window message loop for half a second, as a background job needs a moment to
        /// start, then until done is true; the test fails when that takes longer than the given
        /// seconds.
        /// </summary>
        public static void Pump(Func<bool> done, int seconds = 60)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            while (!done())
            {
                Assert.True(DateTime.Now < until, "timed out waiting for the job");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }

    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection
    {
    }
}
