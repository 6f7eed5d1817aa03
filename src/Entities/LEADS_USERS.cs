/*
 * Entity Framework entity linking a lead to a user with audit columns; it has no navigation
 * properties, so related rows are found only through LEAD_ID and USER_ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace CRM.DataAccess.Entities
{
    public class LEADS_USERS
    {
        public Guid ID { get; set; }

        public bool DELETED { get; set; }

        public Guid? CREATED_BY { get; set; }

        public DateTime DATE_ENTERED { get; set; }

        public Guid? MODIFIED_USER_ID { get; set; }

        public DateTime DATE_MODIFIED { get; set; }

        public DateTime? DATE_MODIFIED_UTC { get; set; }

        public Guid LEAD_ID { get; set; }

        public Guid USER_ID { get; set; }
    }
}
