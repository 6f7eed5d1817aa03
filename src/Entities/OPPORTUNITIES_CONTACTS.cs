/*
 * Entity Framework entity linking a contact to an opportunity and recording the contact's role in
 * it, along with audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace CRM.DataAccess.Entities
{
    public class OPPORTUNITIES_CONTACTS
    {
        public Guid ID { get; set; }

        public bool DELETED { get; set; }

        public Guid? CREATED_BY { get; set; }

        public DateTime DATE_ENTERED { get; set; }

        public Guid? MODIFIED_USER_ID { get; set; }

        public DateTime DATE_MODIFIED { get; set; }

        public DateTime? DATE_MODIFIED_UTC { get; set; }

        public Guid CONTACT_ID { get; set; }

        public Guid OPPORTUNITY_ID { get; set; }

        /// <summary>
        /// The role is optional, since it has no Required attribute, and is capped at 50
        /// characters, so a link may carry no role at all.
        /// </summary>
        [StringLength(50)]
        public string CONTACT_ROLE { get; set; }

        public virtual OPPORTUNITy OPPORTUNITy { get; set; }
    }
}
