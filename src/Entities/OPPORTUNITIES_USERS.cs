/*
 * Entity Framework entity linking a user to an opportunity with audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace CRM.DataAccess.Entities
{
    public class OPPORTUNITIES_USERS
    {
        public Guid ID { get; set; }

        public bool DELETED { get; set; }

        public Guid? CREATED_BY { get; set; }

        public DateTime DATE_ENTERED { get; set; }

        public Guid? MODIFIED_USER_ID { get; set; }

        public DateTime DATE_MODIFIED { get; set; }

        public DateTime? DATE_MODIFIED_UTC { get; set; }

        public Guid OPPORTUNITY_ID { get; set; }

        public Guid USER_ID { get; set; }

        /// <summary>
        /// The opportunity is reached through this virtual navigation, but the user has no
        /// navigation and is known only by USER_ID.
        /// </summary>
        public virtual OPPORTUNITy OPPORTUNITy { get; set; }
    }
}
