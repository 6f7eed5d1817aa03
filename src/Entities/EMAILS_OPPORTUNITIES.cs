/*
 * Represents one link row between an email and an opportunity, holding the shared audit columns
 * and the EMAIL_ID and OPPORTUNITY_ID keys. It is the only email link type here that also exposes
 * a navigation reference, OPPORTUNITy, to the related object. All properties are direct get/set
 * over their fields, with no validation.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    
    public class EMAILS_OPPORTUNITIES
    {
        private System.Guid _id;
        private bool _deleted;
        private Nullable<System.Guid> _createdBy;
        private System.DateTime _dateEntered;
        private Nullable<System.Guid> _modifiedUserId;
        private System.DateTime _dateModified;
        private Nullable<System.DateTime> _dateModifiedUtc;
        private System.Guid _emailId;
        /// <summary>
        /// This key and the _opportunity reference below are stored separately. Setting one leaves
        /// the other unchanged, so a caller must keep them consistent.
        /// </summary>
        private System.Guid _opportunityId;
        /// <summary>
        /// Stays null until assigned, because the class has no constructor that sets it.
        /// </summary>
        private OPPORTUNITy _opportunity;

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
        public System.Guid OPPORTUNITY_ID
        {
            get { return _opportunityId; }
            set { _opportunityId = value; }
        }
        /// <summary>
        /// Virtual, so a derived type can override how the related opportunity is read or written.
        /// </summary>
        public virtual OPPORTUNITy OPPORTUNITy
        {
            get { return _opportunity; }
            set { _opportunity = value; }
        }
    }
}
