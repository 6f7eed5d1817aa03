/*
 * Links an account to a document and to one revision of it. It holds both the Guid IDs and object
 * references to the DOCUMENT and DOCUMENT_REVISIONS entities. Plain accessors back every member,
 * so the class stores what it is given and performs no lookups itself.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;

    public class ACCOUNTS_DOCUMENTS
    {
        private System.Guid _ID;
        private System.Boolean _DELETED;
        private Nullable<System.Guid> _CREATED_BY;
        private System.DateTime _DATE_ENTERED;
        private Nullable<System.Guid> _MODIFIED_USER_ID;
        private System.DateTime _DATE_MODIFIED;
        private Nullable<System.DateTime> _DATE_MODIFIED_UTC;
        private System.Guid _ACCOUNT_ID;
        private System.Guid _DOCUMENT_ID;
        /// <summary>
        /// Stored alongside DOCUMENT_ID; nothing here checks that this revision belongs to that
        /// document.
        /// </summary>
        private System.Guid _DOCUMENT_REVISION_ID;
        private DOCUMENT _DOCUMENT;
        private DOCUMENT_REVISIONS _DOCUMENT_REVISIONS;

        public System.Guid ID { get => _ID; set => _ID = value; }
        public System.Boolean DELETED { get => _DELETED; set => _DELETED = value; }
        public Nullable<System.Guid> CREATED_BY { get => _CREATED_BY; set => _CREATED_BY = value; }
        public System.DateTime DATE_ENTERED { get => _DATE_ENTERED; set => _DATE_ENTERED = value; }
        public Nullable<System.Guid> MODIFIED_USER_ID { get => _MODIFIED_USER_ID; set => _MODIFIED_USER_ID = value; }
        public System.DateTime DATE_MODIFIED { get => _DATE_MODIFIED; set => _DATE_MODIFIED = value; }
        public Nullable<System.DateTime> DATE_MODIFIED_UTC { get => _DATE_MODIFIED_UTC; set => _DATE_MODIFIED_UTC = value; }
        public System.Guid ACCOUNT_ID { get => _ACCOUNT_ID; set => _ACCOUNT_ID = value; }
        public System.Guid DOCUMENT_ID { get => _DOCUMENT_ID; set => _DOCUMENT_ID = value; }
        public System.Guid DOCUMENT_REVISION_ID { get => _DOCUMENT_REVISION_ID; set => _DOCUMENT_REVISION_ID = value; }
        /// <summary>
        /// Virtual, so Entity Framework can override it in a generated proxy that loads the related
        /// row on first access when lazy loading is enabled. The plain setters leave DOCUMENT_ID
        /// and DOCUMENT_REVISION_ID untouched, so within this class the scalar IDs and the
        /// references can disagree.
        /// </summary>
        public virtual DOCUMENT DOCUMENT { get => _DOCUMENT; set => _DOCUMENT = value; }
        public virtual DOCUMENT_REVISIONS DOCUMENT_REVISIONS { get => _DOCUMENT_REVISIONS; set => _DOCUMENT_REVISIONS = value; }
    }
}
