/*
 * Provides data access for users, login records and user details through an Entity Framework
 * context that exposes three table sets. Read methods build a LINQ query and run it inside
 * try/catch with ToList or FirstOrDefault, so an empty result and any exception both come back as
 * null. Write methods add rows, remove rows or copy values onto a tracked entity, then call
 * SaveChanges and report 1 or -1 instead of throwing. All methods share one context instance, so
 * entities loaded by tracked queries stay attached, and a later SaveChanges on the same instance
 * persists any edits made to them.
 */
namespace CRM.DataAccess.DAOs
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Validation;
    using System.Linq;
    using CRM.DataAccess.Entities;
    /// <summary>
    /// The class is itself the DbContext, so it is IDisposable and its change tracker keeps every
    /// entity loaded by the queries that do not use AsNoTracking.
    /// </summary>
    public class UserDAO : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework read the connection string named Entities from
        /// the application configuration and throw if that entry is absent.
        /// </summary>
        public UserDAO()
            : base("name=Entities")
        {
        }
        public DbSet<USER> USERS { get; set; }
        public DbSet<USERS_LOGINS> USERS_LOGINS { get; set; }
        /// <summary>
        /// Detail rows are searched by user name, email, office phone, admin flag and role, and are
        /// keyed by UserID for Find.
        /// </summary>
        public DbSet<USER_DETAIL> USER_DETAIL { get; set; }

        /// <summary>
        /// For admin shows all users
        /// </summary>
        /// <returns>List of user</returns>
        public List<USER> ListAll()
        {
            try
            {
                var q = from u in this.USERS
                        select u;
                var users = q.ToList();
                // An empty table gives null rather than an empty list, so callers must check for
                // null, and null also comes from the catch below, so no rows and a failure look
                // the same.
                if (users.Count > 0)
                    return users;
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lists all users by role
        /// </summary>
        /// <param name="ID">Role ID</param>
        /// <returns>List of users</returns>
        public List<USER> GetUserByRoleID(long ID)
        {
            // The query only executes at ToList, which is inside the try, so database errors are
            // caught.
            var q = from u in this.USERS where u.ROLE_ID == ID select u;
            try
            {
                var users = q.ToList();
                if (users.Count > 0)
                    return users;
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get user by ID;
        /// </summary>
        /// <param name="ID">User's ID</param>
        /// <returns>User Row</returns>
        public USER GetUserByID(long ID)
        {
            var q = from u in this.USERS where u.ID == ID select u;
            try
            {
                // All matching rows are loaded and the first is returned; with ID as the key that
                // is at most one row.
                var user = q.ToList();
                if (user.Count > 0)
                    return user[0];
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get user by Username
        /// </summary>
        /// <param name="Username">User Name</param>
        /// <returns>User Row</returns>
        public USER GetUserByUsername(string Username)
        {
            // The comparison runs in SQL, so its case sensitivity follows the column collation,
            // unlike CheckExist and UserLogin, which uppercase both sides.
            var q = from u in this.USERS 
                    where u.USER_NAME == Username 
                    select u;
            try
            {
                var user = q.ToList();
                if (user.Count > 0)
                    return user[0];
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Add new user
        /// </summary>
        /// <param name="user">This user add new</param>
        /// <returns>1: Successfull / -1: Error</returns>
        public int AddNewUser(USER user)
        {
            try
            {
                this.USERS.Add(user);
                // If SaveChanges throws, the user stays in the context in the Added state, so a
                // later SaveChanges on this instance would try to insert it again.
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Delete a user
        /// </summary>
        /// <param name="userID">User's ID</param>
        /// <returns>1: Successfull / -1: Error</returns>
        public int DeleteUser(long userID)
        {
            try
            {
                // RemoveRange enumerates the query, loading the matching users, and marks them
                // deleted; an ID with no match removes nothing and still returns 1.
                USERS.RemoveRange(from x in USERS where x.ID == userID select x);
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Update user detail
        /// </summary>
        /// <param name="userDe">User's detail</param>
        /// <returns>1: Successfull / -1: Error</returns>
        public int UpdateUserDetail(USER_DETAIL userDe)
        {
            try
            {
                // Find looks up by primary key value, checking entities already tracked by this
                // context before it queries the database.
                var exUserDe = this.USER_DETAIL.Find(userDe.UserID);
                if (exUserDe != null)
                {
                    // SetValues overwrites every property with a matching name, nulls included, so
                    // the caller must send a fully populated detail rather than only the changed
                    // fields.
                    this.Entry(exUserDe).CurrentValues.SetValues(userDe);
                    SaveChanges();
                    return 1;
                }

                else
                    return -1;
            }
            catch(DbEntityValidationException e)
            {
                foreach (var eve in e.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        // Each failing property and its message is written to trace output before
                        // -1 is returned.
                        System.Diagnostics.Trace.TraceInformation("Property: {0} Error: {1}", ve.PropertyName, ve.ErrorMessage);
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Update user
        /// </summary>
        /// <param name="user">User</param>
        /// <returns>1: Successfull / -1: Error</returns>
        public int UpdateUser(USER user)
        {
            try
            {
                // This uses the same pattern as UpdateUserDetail, but looks the row up by the user
                // ID.
                var eUser = USERS.Find(user.ID);
                if (eUser != null)
                {
                    this.Entry(eUser).CurrentValues.SetValues(user);
                    SaveChanges();
                    return 1;
                }
                else
                    return -1;
            }
            catch (DbEntityValidationException e)
            {
                foreach (var eve in e.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        System.Diagnostics.Trace.TraceInformation("Property: {0} Error: {1}", ve.PropertyName, ve.ErrorMessage);
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Change user password
        /// </summary>
        /// <param name="user">User</param>
        /// <returns>1: Successfull / -1: Error</returns>
        public int ChangePassword(USER user)
        {
            try
            {
                var exUser = USERS.Find(user.ID);
                if (exUser != null)
                {
                    // Only the modification time and the hash are taken; every other field of the
                    // passed user is ignored.
                    exUser.DATE_MODIFIED = DateTime.Now;
                    exUser.USER_HASH = user.USER_HASH;

                    // exUser is the tracked object, so the two assignments above already change
                    // it. SetValues then copies the entity onto itself.
                    this.Entry(exUser).CurrentValues.SetValues(exUser);
                    SaveChanges();
                    return 1;
                }
                else
                    return -1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Check existed username
        /// </summary>
        /// <param name="username">username</param>
        /// <returns>1: Existed / 0: Not Existed / -1: Error</returns>
        public int CheckExist(string username)
        {
            // Uppercasing both sides makes the match case-insensitive, so checking "admin" returns
            // 1 when "Admin" exists.
            var q = from u in USERS
                    where u.USER_NAME.ToUpper() == username.ToUpper()
                    select u;

            try
            {
                var users = q.ToList();
                if (users.Count > 0)
                    return 1;
                else
                    return 0;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// User login function
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="userhash">user hash</param>
        /// <returns>User else null</returns>
        public USER UserLogin(string username, string userhash)
        {
            // The name matches without regard to case, but the hash must match exactly as given;
            // the method compares the value it receives and does no hashing itself.
            var q = from u in USERS
                    where u.USER_NAME.ToUpper() == username.ToUpper() && u.USER_HASH == userhash
                    select u;
            try
            {
                var users = q.ToList();
                if (users.Count > 0)
                    return users[0];
                else
                    return null;

            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Login history
        /// </summary>
        /// <param name="userLogin">User login</param>
        /// <returns>1: Successfull / -1: Error</returns>
        public int LoginHistory(USERS_LOGINS userLogin)
        {
            try
            {
                // The login record is inserted with the same 1 or -1 result convention as
                // AddNewUser.
                USERS_LOGINS.Add(userLogin);
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }


        /// <summary>
        /// Get user by some condition
        /// </summary>
        public List<USER_DETAIL> GetUserByCondition(string UserName, bool? isAdmin, string primaryemail, string officephone, long? RoleID)
        {
            // A text filter is skipped when its argument is the empty string, and a nullable
            // filter is skipped when null because the column is then compared with itself; for
            // example, UserName "jo", isAdmin null and RoleID 3 return role-3 details whose name
            // contains "JO" in any case, whatever their admin flag.
            var q = from u in USER_DETAIL
                    where (UserName != "" ? u.USER_NAME.ToUpper().Contains(UserName.ToUpper()) : true) 
                    && (primaryemail != "" ? u.PRIMARY_EMAIL.ToUpper().Contains(primaryemail.ToUpper()) : true)
                    && (officephone != "" ? u.PHONE_OFFICE.ToUpper().Contains(officephone.ToUpper()) : true)
                    && u.IS_ADMIN == (isAdmin == null ? u.IS_ADMIN : isAdmin)
                    && u.ROLE_ID == (RoleID == null ? u.ROLE_ID : RoleID)
                    select u;
            try
            {
                // The results are detached, so edits to them are not saved directly; they are
                // persisted by passing the object to UpdateUserDetail, which copies its values
                // onto the tracked row.
                var users = q.AsNoTracking().ToList();
                if (users.Count > 0)
                    return users;
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get user detail by userID
        /// </summary>
        /// <param name="id">User ID</param>
        /// <returns>User detail</returns>
        public USER_DETAIL GetUserDetailByID(long id)
        {
            var q = from u in USER_DETAIL where u.UserID == id select u;
            try
            {
                // FirstOrDefault gives null when no detail exists, which callers cannot tell apart
                // from the null returned on error.
                return q.AsNoTracking().FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }
    }
}
