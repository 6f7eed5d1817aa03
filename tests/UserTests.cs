/*
 * Checks UserDAO account CRUD, login and password change, login history, and the condition and
 * detail searches. Users come from AddUser, with optional hash, role and admin flag. Name matching
 * differs by method: GetUserByUsername is case-sensitive, while CheckExist, UserLogin and
 * GetUserByCondition ignore case. Writes return 1 on success and -1 for an unknown ID.
 */
using System;
using CRM.DataAccess.DAOs;
using CRM.DataAccess.Entities;
using Xunit;

namespace CRM.DataAccess.Tests
{
    public class UserTests : DatabaseTest
    {
        [Fact]
        public void UserAccounts()
        {
            // An empty user table gives null.
            Assert.Null(new UserDAO().ListAll());
            USER admin = AddUser("Admin", roleID: 7);
            USER clerk = AddUser("clerk", roleID: 8);
            var dao = new UserDAO();
            Assert.Equal(2, dao.ListAll().Count);
            Assert.Equal("clerk", dao.GetUserByID(clerk.ID).USER_NAME);
            Assert.Equal(admin.ID, dao.GetUserByUsername("Admin").ID);
            // Exact-name lookup is case-sensitive, so "ADMIN" finds nothing.
            Assert.Null(dao.GetUserByUsername("ADMIN"));
            // Only the clerk has role 8.
            Assert.Equal(clerk.ID, Assert.Single(dao.GetUserByRoleID(8)).ID);
            // Unlike GetUserByUsername, CheckExist ignores case.
            Assert.Equal(1, dao.CheckExist("ADMIN"));
            Assert.Equal(0, dao.CheckExist("nobody"));

            clerk.PRIMARY_EMAIL = "new@example.com";
            Assert.Equal(1, new UserDAO().UpdateUser(clerk));
            Assert.Equal(-1, new UserDAO().UpdateUser(new USER { ID = 99, DATE_ENTERED = Now, DATE_MODIFIED = Now }));
            Assert.Equal("new@example.com", new UserDAO().GetUserByID(clerk.ID).PRIMARY_EMAIL);

            // After delete, only the clerk is listed.
            Assert.Equal(1, new UserDAO().DeleteUser(admin.ID));
            Assert.Equal(clerk.ID, Assert.Single(new UserDAO().ListAll()).ID);
        }

        [Fact]
        public void LogIn()
        {
            USER admin = AddUser("Admin", "old-hash");
            AddUser("clerk", "old-hash");
            var dao = new UserDAO();
            // Login ignores the case of the user name but compares the hash exactly, so "OLD-HASH"
            // fails.
            Assert.Equal(admin.ID, dao.UserLogin("aDMIN", "old-hash").ID);
            Assert.Null(dao.UserLogin("admin", "OLD-HASH"));

            var login = new USERS_LOGINS { ID = Guid.NewGuid(), USER_NAME = "admin", LOGIN_DATE = Now, DATE_ENTERED = Now, DATE_MODIFIED = Now };
            Assert.Equal(1, dao.LoginHistory(login));
            // A separate Entities context confirms that the login row was stored.
            using (var db = new Entities.Entities())
                Assert.Equal("admin", Assert.Single(db.USERS_LOGINS).USER_NAME);

            // The password change affects only this user: the old hash stops working for admin,
            // but clerk keeps it.
            Assert.Equal(1, new UserDAO().ChangePassword(new USER { ID = admin.ID, USER_HASH = "new-hash" }));
            Assert.Equal(-1, new UserDAO().ChangePassword(new USER { ID = 99, USER_HASH = "new-hash" }));
            Assert.Null(new UserDAO().UserLogin("admin", "old-hash"));
            Assert.NotNull(new UserDAO().UserLogin("admin", "new-hash"));
            Assert.NotNull(new UserDAO().UserLogin("clerk", "old-hash"));
        }

        [Fact]
        public void UserDetails()
        {
            var role = new ROLE { ROLE_NAME = "Sales" };
            var group = new GROUP { GROUP_NAME = "East" };
            Seed(role, group);
            USER admin = AddUser("admin", admin: true, roleID: role.ID);
            AddUser("clerk", roleID: role.ID);
            var dao = new UserDAO();
            // Both users have the role, so filtering by it returns 2.
            Assert.Equal(2, dao.GetUserByCondition("", null, "", "", role.ID).Count);
            // "ADM" matches the user name as a case-insensitive substring.
            Assert.Equal(admin.ID, Assert.Single(dao.GetUserByCondition("ADM", null, "", "", null)).UserID);
            // The admin flag plus an email containing "admin@" leave only admin.
            Assert.Equal(admin.ID, Assert.Single(dao.GetUserByCondition("", true, "admin@", "", null)).UserID);
            Assert.Null(dao.GetUserByCondition("", null, "", "", role.ID + 1));

            USER_DETAIL detail = dao.GetUserDetailByID(admin.ID);
            Assert.Equal("Sales", detail.ROLE_NAME);
            // NAME is built as "Sur admin".
            Assert.Equal("Sur admin", detail.NAME);
            detail.PHONE_OFFICE = "555-0100";
            detail.GROUP_ID = group.ID;
            // UpdateUserDetail writes PHONE_OFFICE and GROUP_ID back to the USER row, and
            // GROUP_NAME is later resolved from the group.
            Assert.Equal(1, new UserDAO().UpdateUserDetail(detail));
            Assert.Equal(-1, new UserDAO().UpdateUserDetail(new USER_DETAIL { UserID = 99 }));

            USER user = new UserDAO().GetUserByID(admin.ID);
            Assert.Equal("555-0100", user.PHONE_OFFICE);
            Assert.Equal(group.ID, user.GROUP_ID);
            Assert.Equal("East", new UserDAO().GetUserDetailByID(admin.ID).GROUP_NAME);
        }
    }
}
