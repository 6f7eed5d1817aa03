/*
 * Records a link between one account and one case through two Guid IDs plus audit columns. Every
 * accessor passes straight through to its backing field, so values reach the database exactly as
 * they were set, with nothing filled in by the class.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;

    public class ACCOUNTS_CASES
    {
        private System.Guid _ID;
        private System.Boolean _DELETED;
        private Nullable<System.Guid> _CREATED_BY;
        private System.DateTime _DATE_ENTERED;
        private Nullable<System.Guid> _MODIFIED_USER_ID;
        private System.DateTime _DATE_MODIFIED;
        private Nullable<System.DateTime> _DATE_MODIFIED_UTC;
        private System.Guid _ACCOUNT_ID;
        private System.Guid _CASE_ID;

        public System.Guid ID { get => _ID; set => _ID = value; }
        public System.Boolean DELETED { get => _DELETED; set => _DELETED = value; }
        public Nullable<System.Guid> CREATED_BY { get => _CREATED_BY; set => _CREATED_BY = value; }
        public System.DateTime DATE_ENTERED { get => _DATE_ENTERED; set => _DATE_ENTERED = value; }
        public Nullable<System.Guid> MODIFIED_USER_ID { get => _MODIFIED_USER_ID; set => _MODIFIED_USER_ID = value; }
        /// <summary>
        /// DATE_MODIFIED is a non-nullable DateTime, so if it is never set it holds
        /// DateTime.MinValue rather than null; only the UTC variant below can be null.
        /// </summary>
        public System.DateTime DATE_MODIFIED { get => _DATE_MODIFIED; set => _DATE_MODIFIED = value; }
        public Nullable<System.DateTime> DATE_MODIFIED_UTC { get => _DATE_MODIFIED_UTC; set => _DATE_MODIFIED_UTC = value; }
        public System.Guid ACCOUNT_ID { get => _ACCOUNT_ID; set => _ACCOUNT_ID = value; }
        public System.Guid CASE_ID { get => _CASE_ID; set => _CASE_ID = value; }
    }
}
