/*
 * Entity Framework entity attaching a document, pinned to one revision, to an opportunity, with
 * the same audit columns as the other link entities.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace CRM.DataAccess.Entities
{
    public class OPPORTUNITIES_DOCUMENTS
    {
        public Guid ID { get; set; }

        public bool DELETED { get; set; }

        public Guid? CREATED_BY { get; set; }

        public DateTime DATE_ENTERED { get; set; }

        public Guid? MODIFIED_USER_ID { get; set; }

        public DateTime DATE_MODIFIED { get; set; }

        public DateTime? DATE_MODIFIED_UTC { get; set; }

        public Guid OPPORTUNITY_ID { get; set; }

        public Guid DOCUMENT_ID { get; set; }

        public Guid DOCUMENT_REVISION_ID { get; set; }

        /// <summary>
        /// These virtual navigations reach the revision, the document and the opportunity from a
        /// single link row, and Entity Framework can lazy-load them when proxies are enabled.
        /// </summary>
        public virtual DOCUMENT_REVISIONS DOCUMENT_REVISIONS { get; set; }

        public virtual DOCUMENT DOCUMENT { get; set; }

        public virtual OPPORTUNITy OPPORTUNITy { get; set; }
    }
}
