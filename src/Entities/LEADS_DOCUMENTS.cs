/*
 * Entity Framework entity that links a lead to a document, pinned to one revision of it, with the
 * same audit columns as the other link entities.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace CRM.DataAccess.Entities
{
    public class LEADS_DOCUMENTS
    {
        public Guid ID { get; set; }

        public bool DELETED { get; set; }

        public Guid? CREATED_BY { get; set; }

        public DateTime DATE_ENTERED { get; set; }

        public Guid? MODIFIED_USER_ID { get; set; }

        public DateTime DATE_MODIFIED { get; set; }

        public DateTime? DATE_MODIFIED_UTC { get; set; }

        public Guid LEAD_ID { get; set; }

        public Guid DOCUMENT_ID { get; set; }

        public Guid DOCUMENT_REVISION_ID { get; set; }

        /// <summary>
        /// Virtual navigations let Entity Framework lazy-load the revision and document through
        /// proxies, while the lead has no navigation and is known only by LEAD_ID.
        /// </summary>
        public virtual DOCUMENT_REVISIONS DOCUMENT_REVISIONS { get; set; }

        public virtual DOCUMENT DOCUMENT { get; set; }
    }
}
