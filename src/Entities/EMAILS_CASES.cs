/*
 * Represents one link row between an email and a case, identified by EMAIL_ID and CASE_ID. It also
 * holds the shared audit columns: deletion flag, creator, modifier, entry time and modification
 * times. Each property is a bare get/set over its private field, so whatever is assigned is stored
 * unchanged, and no navigation references are exposed.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    
    public class EMAILS_CASES
    {
        private System.Guid _id;
        /// <summary>
        /// The deletion flag is stored only; nothing in this class acts on it.
        /// </summary>
        private bool _deleted;
        private Nullable<System.Guid> _createdBy;
        private System.DateTime _dateEntered;
        private Nullable<System.Guid> _modifiedUserId;
        private System.DateTime _dateModified;
        private Nullable<System.DateTime> _dateModifiedUtc;
        /// <summary>
        /// Both keys are non-nullable Guids. Neither is checked against existing rows, and nothing
        /// blocks a duplicate pair.
        /// </summary>
        private System.Guid _emailId;
        private System.Guid _caseId;

        public System.Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public bool DELETED
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        public Nullable<System.Guid> CREATED_BY
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
        public System.DateTime DATE_ENTERED
        {
            get { return _dateEntered; }
            set { _dateEntered = value; }
        }
        public Nullable<System.Guid> MODIFIED_USER_ID
        {
            get { return _modifiedUserId; }
            set { _modifiedUserId = value; }
        }
        public System.DateTime DATE_MODIFIED
        {
            get { return _dateModified; }
            set { _dateModified = value; }
        }
        public Nullable<System.DateTime> DATE_MODIFIED_UTC
        {
            get { return _dateModifiedUtc; }
            set { _dateModifiedUtc = value; }
        }
        public System.Guid EMAIL_ID
        {
            get { return _emailId; }
            set { _emailId = value; }
        }
        public System.Guid CASE_ID
        {
            get { return _caseId; }
            set { _caseId = value; }
        }
    }
}
