using System.Windows.Forms;
using RentaDor.DataGateway;
using RentaDor.Entity;
using RentaDor.Security;
using Xunit;

namespace RentaDor.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, so tests that rebuild the shared
    /// database never overlap.
    /// </summary>
    [Collection("Database")]
    public class UsersTests
    {
        public UsersTests()
        {
            // xUnit builds a new instance for every test, so each test starts from fresh data
            // signed in as admin.
            TestData.FreshDatabase();
            Global.LoggedInUserName = "admin";
        }

        private static bool validate(string userName, string password)
        {
            using (IBridaliaMembershipProvider provider = new BridaliaMembershipProvider(CommonHelper.GetLoggerInstance))
                return provider.ValidateUser(userName, password);
        }

        private static void createMate()
        {
            using (var form = new UpSertUserForm())
            {
                form.FormConnectionString = UpSertUserForm.ConnectionString.NewUser;
                Assert.Null(form.SaveUser("mate", "First Mate", "mate@vessel.test", RentaDorUserRole.Standard, "sea1", "sea1"));
            }
        }

        [Fact]
        public void CreatedUserSignsInWithItsPassword()
        {
            bool updated = false;
            using (var form = new UpSertUserForm())
            {
                form.OnDataUpdated += (s, e) => updated = true;
                form.FormConnectionString = UpSertUserForm.ConnectionString.NewUser;
                // The padded name is saved trimmed: the user signs in below as "mate".
                Assert.Null(form.SaveUser(" mate ", "First Mate", "mate@vessel.test", RentaDorUserRole.Standard, "sea1", "sea1"));
            }
            Assert.True(updated);
            Assert.True(validate("mate", "sea1"));
            Assert.False(validate("mate", "sea2"));
            using (var login = new LoginForm())
                Assert.Null(login.SignIn("mate", "sea1"));
        }

        [Fact]
        public void DuplicateEmptyOrUnconfirmedUserIsRefused()
        {
            createMate();
            using (var form = new UpSertUserForm())
            {
                form.FormConnectionString = UpSertUserForm.ConnectionString.NewUser;
                Assert.Contains("already exists", form.SaveUser("mate", "Other", "", RentaDorUserRole.Administrator, "x", "x"));
                // An empty user name, an empty password and a mismatched confirmation are each
                // refused.
                Assert.NotNull(form.SaveUser("", "Nobody", "", RentaDorUserRole.Standard, "x", "x"));
                Assert.NotNull(form.SaveUser("bosun", "Bosun", "", RentaDorUserRole.Standard, "", ""));
                Assert.NotNull(form.SaveUser("bosun", "Bosun", "", RentaDorUserRole.Standard, "b1", "b2"));
            }
            Assert.True(validate("mate", "sea1"));
            // None of the refused saves created the bosun.
            Assert.False(validate("bosun", "b1"));
        }

        [Fact]
        public void EditChangesRoleAndKeepsUserName()
        {
            createMate();
            using (var form = new UpSertUserForm())
            {
                // The stored user is loaded before switching the form to update mode.
                form.GetUserInfo("mate");
                form.FormConnectionString = UpSertUserForm.ConnectionString.UpdateUser;
                // Empty password fields on update keep the stored password, as the last assertion
                // shows.
                Assert.Null(form.SaveUser("mate", "Chief Mate", "chief@vessel.test", RentaDorUserRole.Administrator, "", ""));
            }
            Assert.Equal(RentaDorUserRole.Administrator, CommonHelper.GetUserRole("mate"));
            using (IBridaliaMembershipLinqProvider provider = new BridaliaMembershipLinqProvider(CommonHelper.GetLoggerInstance))
                Assert.Equal("Chief Mate", provider.GetUser("mate").FullName);
            Assert.True(validate("mate", "sea1"));
        }

        [Fact]
        public void DeletedUserIsGoneAndCannotSignIn()
        {
            createMate();
            using (var form = new UsersForm())
            {
                form.Show();
                DataGridView grid = TestData.Find<DataGridView>(form, "dgvUsers");
                TestData.Pump(() => grid.Rows.Count == 1); // Shown lists the users.
                grid.Rows[0].Selected = true;
                // Exactly one confirmation box appears, and answering Yes deletes the selected
                // row.
                Assert.Equal(new[] { "Do you want to delete user : mate" },
                    TestData.AnswerMessageBoxes(() => TestData.Find<Button>(form, "bttnDelete").PerformClick(), DialogResult.Yes));
                Assert.Equal(0, grid.Rows.Count);
            }
            Assert.False(validate("mate", "sea1"));
        }

        [Fact]
        public void ChangePasswordChecksOldAndConfirmation()
        {
            createMate();
            using (var users = new UsersForm())
            {
                users.Show();
                DataGridView grid = TestData.Find<DataGridView>(users, "dgvUsers");
                TestData.Pump(() => grid.Rows.Count == 1);
                // The sixth column holds the link text that opens the password change.
                Assert.Equal("Change Password", grid.Rows[0].Cells[5].FormattedValue);
            }
            // The administrator sets another user's password without knowing the old one.
            using (var form = new ChangePasswordForm("mate"))
            {
                Assert.Null(form.ChangePassword("", "wave2", "wave2"));
            }
            Assert.True(validate("mate", "wave2"));
            using (var form = new ChangePasswordForm("admin"))
            {
                // Changing one's own password needs the right old password and a matching
                // confirmation.
                Assert.NotNull(form.ChangePassword("wrong", "new1", "new1"));
                Assert.NotNull(form.ChangePassword("admin", "new1", "new2"));
                // Both refused attempts leave the old password in place.
                Assert.True(validate("admin", "admin"));
                Assert.Null(form.ChangePassword("admin", "new1", "new1"));
            }
            Assert.True(validate("admin", "new1"));
            Assert.False(validate("admin", "admin"));
        }
    }
}
