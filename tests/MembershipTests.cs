/*
 * Runs the account membership service against a fresh SQLite database. It points DataDirectory at
 * a new temporary folder and builds aspnetdb.sqlite there with the sqlite3 tool from the app's
 * App_Data/aspnetdb.sql. It then checks creating a user, refusing a duplicate name, validating old
 * and new passwords, changing a password, and refusing a password one character below the minimum
 * length.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Web.Security;
using LoggingDemo.Controllers;
using Xunit;

namespace LoggingDemo.Tests
{
    public class MembershipTests : WebApplication
    {
        [Fact]
        public void AccountsAreCreatedValidatedAndChanged()
        {
            var domain = AppDomain.CurrentDomain;
            var data = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid()).FullName;
            domain.SetData("DataDirectory", data);
            // The .appPath read here was set by the WebApplication static constructor, and
            // WaitForExit keeps the database from being used before the script has run.
            Process.Start("sqlite3", data + "/aspnetdb.sqlite \".read " + domain.GetData(".appPath") + "App_Data/aspnetdb.sql\"").WaitForExit();
            var service = new AccountMembershipService();

            Assert.Equal(MembershipCreateStatus.Success, service.CreateUser("ann", "secret1", "a@x.org"));
            Assert.Equal(MembershipCreateStatus.DuplicateUserName, service.CreateUser("ann", "secret2", "b@x.org"));
            Assert.True(service.ValidateUser("ann", "secret1"));
            Assert.False(service.ValidateUser("ann", "secret2"));
            Assert.True(service.ChangePassword("ann", "secret1", "secret3"));
            Assert.True(service.ValidateUser("ann", "secret3"));
            Assert.Equal(MembershipCreateStatus.InvalidPassword, service.CreateUser("bob", new string('x', service.MinPasswordLength - 1), "b@x.org"));
        }
    }
}
