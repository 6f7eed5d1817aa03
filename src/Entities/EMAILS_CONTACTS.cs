/*
 * Represents one link row between an email and a contact. Besides the audit columns and the two
 * Guid keys, it carries a free-form CAMPAIGN_DATA string. All properties pass values straight
 * through to their fields, with no validation and no navigation references to the linked email or
 * contact.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    
    public class EMAILS_CONTACTS
    {
        private System.Guid _id;
        private bool _deleted;
        private Nullable<System.Guid> _createdBy;
        private System.DateTime _dateEntered;
        private Nullable<System.Guid> _modifiedUserId;
        private System.DateTime _dateModified;
        private Nullable<System.DateTime> _dateModifiedUtc;
        /// <summary>
        /// The two keys are non-nullable and unchecked, so they always hold some value even when
        /// that value names no record.
        /// </summary>
        private System.Guid _emailId;
        private System.Guid _contactId;
        /// <summary>
        /// Unlike the length-limited strings on DOCUMENT_REVISIONS, this has no StringLength
        /// attribute, so there is no length metadata for validation. It stays null until assigned.
        /// </summary>
        private string _campaignData;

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
        public System.Guid CONTACT_ID
        {
            get { return _contactId; }
            set { _contactId = value; }
        }
        public string CAMPAIGN_DATA
        {
            get { return _campaignData; }
            set { _campaignData = value; }
        }
    }
}
