/*
 * Links a bug to a user by two Guid IDs, with the usual audit columns and a DELETED flag.
 * Properties are simple accessors over private fields. The class holds no navigation references,
 * so reaching the bug or the user takes a separate lookup by BUG_ID or USER_ID.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;

    public class BUGS_USERS
    {
        /// <summary>
        /// The class generates no value for this Guid key, so a new row needs an ID assigned by the
        /// caller or by database configuration.
        /// </summary>
        private System.Guid _ID;
        private System.Boolean _DELETED;
        private Nullable<System.Guid> _CREATED_BY;
        private System.DateTime _DATE_ENTERED;
        private Nullable<System.Guid> _MODIFIED_USER_ID;
        private System.DateTime _DATE_MODIFIED;
        private Nullable<System.DateTime> _DATE_MODIFIED_UTC;
        private System.Guid _BUG_ID;
        private System.Guid _USER_ID;

        public System.Guid ID { get => _ID; set => _ID = value; }
        public System.Boolean DELETED { get => _DELETED; set => _DELETED = value; }
        public Nullable<System.Guid> CREATED_BY { get => _CREATED_BY; set => _CREATED_BY = value; }
        public System.DateTime DATE_ENTERED { get => _DATE_ENTERED; set => _DATE_ENTERED = value; }
        public Nullable<System.Guid> MODIFIED_USER_ID { get => _MODIFIED_USER_ID; set => _MODIFIED_USER_ID = value; }
        public System.DateTime DATE_MODIFIED { get => _DATE_MODIFIED; set => _DATE_MODIFIED = value; }
        public Nullable<System.DateTime> DATE_MODIFIED_UTC { get => _DATE_MODIFIED_UTC; set => _DATE_MODIFIED_UTC = value; }
        public System.Guid BUG_ID { get => _BUG_ID; set => _BUG_ID = value; }
        public System.Guid USER_ID { get => _USER_ID; set => _USER_ID = value; }
    }
}
