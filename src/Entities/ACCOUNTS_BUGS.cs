/*
 * Holds one row linking an account to a bug by their two Guid IDs, as a plain Entity Framework
 * entity with no behaviour of its own. Each property reads and writes its private field directly.
 * The class itself does no validation, fills in no defaults and never acts on DELETED.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;

    public class ACCOUNTS_BUGS
    {
        private System.Guid _ID;
        private System.Boolean _DELETED;
        private Nullable<System.Guid> _CREATED_BY;
        private System.DateTime _DATE_ENTERED;
        private Nullable<System.Guid> _MODIFIED_USER_ID;
        private System.DateTime _DATE_MODIFIED;
        private Nullable<System.DateTime> _DATE_MODIFIED_UTC;
        private System.Guid _ACCOUNT_ID;
        private System.Guid _BUG_ID;

        /// <summary>
        /// No attribute marks a key, so under Entity Framework's naming convention this ID property
        /// serves as the key unless the model configures another.
        /// </summary>
        public System.Guid ID { get => _ID; set => _ID = value; }
        public System.Boolean DELETED { get => _DELETED; set => _DELETED = value; }
        public Nullable<System.Guid> CREATED_BY { get => _CREATED_BY; set => _CREATED_BY = value; }
        public System.DateTime DATE_ENTERED { get => _DATE_ENTERED; set => _DATE_ENTERED = value; }
        public Nullable<System.Guid> MODIFIED_USER_ID { get => _MODIFIED_USER_ID; set => _MODIFIED_USER_ID = value; }
        public System.DateTime DATE_MODIFIED { get => _DATE_MODIFIED; set => _DATE_MODIFIED = value; }
        public Nullable<System.DateTime> DATE_MODIFIED_UTC { get => _DATE_MODIFIED_UTC; set => _DATE_MODIFIED_UTC = value; }
        public System.Guid ACCOUNT_ID { get => _ACCOUNT_ID; set => _ACCOUNT_ID = value; }
        public System.Guid BUG_ID { get => _BUG_ID; set => _BUG_ID = value; }
    }
}
