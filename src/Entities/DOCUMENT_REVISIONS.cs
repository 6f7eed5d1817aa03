/*
 * Holds one stored revision of a document as a plain data object: audit columns, the file's name,
 * extension, MIME type and revision label, the raw bytes, a link to the parent document and six
 * collections of association rows. Every property is a direct get/set over its private field, with
 * no checks or side effects, so values are kept exactly as assigned. The constructor is the only
 * place that gives the six collections a starting value. DOCUMENT_ID and the DOCUMENT reference
 * are stored separately and are never synchronised.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.Collections.Generic;
    
    public class DOCUMENT_REVISIONS
    {
        /// <summary>
        /// Key of the revision. Because it is a non-nullable Guid, it holds the type's default
        /// value until a caller assigns one.
        /// </summary>
        private System.Guid _id;
        private bool _deleted;
        private Nullable<System.Guid> _createdBy;
        /// <summary>
        /// If never set, the non-nullable timestamps stay at DateTime.MinValue, while
        /// DATE_MODIFIED_UTC stays null.
        /// </summary>
        private System.DateTime _dateEntered;
        private Nullable<System.Guid> _modifiedUserId;
        private System.DateTime _dateModified;
        private Nullable<System.DateTime> _dateModifiedUtc;
        private string _changeLog;
        /// <summary>
        /// This foreign key and the DOCUMENT navigation field below are independent. Assigning one
        /// does not update the other, so a caller must set both to keep them in agreement.
        /// </summary>
        private Nullable<System.Guid> _documentId;
        private string _filename;
        private string _fileExt;
        private string _fileMimeType;
        private string _revision;
        /// <summary>
        /// Keeps whatever array reference is assigned, without making a copy.
        /// </summary>
        private byte[] _content;
        private System.Collections.Generic.ICollection<ACCOUNTS_DOCUMENTS> _accountsDocuments;
        private System.Collections.Generic.ICollection<CONTACTS_DOCUMENTS> _contactsDocuments;
        private DOCUMENT _document;
        private System.Collections.Generic.ICollection<DOCUMENTS_BUGS> _documentsBugs;
        private System.Collections.Generic.ICollection<DOCUMENTS_CASES> _documentsCases;
        private System.Collections.Generic.ICollection<LEADS_DOCUMENTS> _leadsDocuments;
        private System.Collections.Generic.ICollection<OPPORTUNITIES_DOCUMENTS> _opportunitiesDocuments;

        /// <summary>
        /// Starts each association collection as an empty HashSet, so callers can add to it right
        /// after construction without a null check. The DOCUMENT reference is left null. A HashSet
        /// ignores a second add of the same instance.
        /// </summary>
        public DOCUMENT_REVISIONS()
        {
            this.ACCOUNTS_DOCUMENTS = new HashSet<ACCOUNTS_DOCUMENTS>();
            this.CONTACTS_DOCUMENTS = new HashSet<CONTACTS_DOCUMENTS>();
            this.DOCUMENTS_BUGS = new HashSet<DOCUMENTS_BUGS>();
            this.DOCUMENTS_CASES = new HashSet<DOCUMENTS_CASES>();
            this.LEADS_DOCUMENTS = new HashSet<LEADS_DOCUMENTS>();
            this.OPPORTUNITIES_DOCUMENTS = new HashSet<OPPORTUNITIES_DOCUMENTS>();
        }
    
        public System.Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// This is only a stored flag. Nothing in this class hides, filters or removes the row when
        /// it is true.
        /// </summary>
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
        /// <summary>
        /// StringLength(255) is metadata that DataAnnotations validation reads. The setter itself
        /// still accepts a longer string without complaint.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string CHANGE_LOG
        {
            get { return _changeLog; }
            set { _changeLog = value; }
        }
        public Nullable<System.Guid> DOCUMENT_ID
        {
            get { return _documentId; }
            set { _documentId = value; }
        }
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string FILENAME
        {
            get { return _filename; }
            set { _filename = value; }
        }
        /// <summary>
        /// The limits of 25 here and on REVISION, and of 100 on FILE_MIME_TYPE, take effect only
        /// where validation reads these attributes, not on assignment.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string FILE_EXT
        {
            get { return _fileExt; }
            set { _fileExt = value; }
        }
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string FILE_MIME_TYPE
        {
            get { return _fileMimeType; }
            set { _fileMimeType = value; }
        }
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string REVISION
        {
            get { return _revision; }
            set { _revision = value; }
        }
        /// <summary>
        /// The getter returns the stored array itself, so writing into the returned bytes changes
        /// this revision's content in place.
        /// </summary>
        public byte[] CONTENT
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// The collections are virtual, so a derived type can override access to the related rows.
        /// Any setter can replace the constructor's empty set with another collection, including
        /// null.
        /// </summary>
        public virtual ICollection<ACCOUNTS_DOCUMENTS> ACCOUNTS_DOCUMENTS
        {
            get { return _accountsDocuments; }
            set { _accountsDocuments = value; }
        }
        public virtual ICollection<CONTACTS_DOCUMENTS> CONTACTS_DOCUMENTS
        {
            get { return _contactsDocuments; }
            set { _contactsDocuments = value; }
        }
        /// <summary>
        /// Navigation to the parent document. The constructor leaves it null, and it is not kept in
        /// step with DOCUMENT_ID.
        /// </summary>
        public virtual DOCUMENT DOCUMENT
        {
            get { return _document; }
            set { _document = value; }
        }
        public virtual ICollection<DOCUMENTS_BUGS> DOCUMENTS_BUGS
        {
            get { return _documentsBugs; }
            set { _documentsBugs = value; }
        }
        public virtual ICollection<DOCUMENTS_CASES> DOCUMENTS_CASES
        {
            get { return _documentsCases; }
            set { _documentsCases = value; }
        }
        public virtual ICollection<LEADS_DOCUMENTS> LEADS_DOCUMENTS
        {
            get { return _leadsDocuments; }
            set { _leadsDocuments = value; }
        }
        public virtual ICollection<OPPORTUNITIES_DOCUMENTS> OPPORTUNITIES_DOCUMENTS
        {
            get { return _opportunitiesDocuments; }
            set { _opportunitiesDocuments = value; }
        }
    }
}
