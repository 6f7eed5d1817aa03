/*
 * An Entity Framework entity mapped to the OPPORTUNITIES table, holding one sales opportunity's
 * columns plus five collections of link entities that join it to accounts, emails, contacts,
 * documents and users. The constructor fills every collection with an empty set, so links can be
 * added to a new instance before it is saved. Data annotations give string lengths and money
 * column types to the EF model.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("OPPORTUNITIES")]
    public class OPPORTUNITy
    {
        /// <summary>
        /// Starting each collection as an empty HashSet lets code call Add or loop over a new
        /// instance without a null check, and adding the same link object twice keeps only one
        /// copy.
        /// </summary>
        public OPPORTUNITy()
        {
            this.ACCOUNTS_OPPORTUNITIES = new HashSet<ACCOUNTS_OPPORTUNITIES>();
            this.EMAILS_OPPORTUNITIES = new HashSet<EMAILS_OPPORTUNITIES>();
            this.OPPORTUNITIES_CONTACTS = new HashSet<OPPORTUNITIES_CONTACTS>();
            this.OPPORTUNITIES_DOCUMENTS = new HashSet<OPPORTUNITIES_DOCUMENTS>();
            this.OPPORTUNITIES_USERS = new HashSet<OPPORTUNITIES_USERS>();
        }
    
        public System.Guid ID { get; set; }
        public bool DELETED { get; set; }
        public Nullable<System.Guid> CREATED_BY { get; set; }
        public System.DateTime DATE_ENTERED { get; set; }
        public Nullable<System.Guid> MODIFIED_USER_ID { get; set; }
        public System.DateTime DATE_MODIFIED { get; set; }
        public Nullable<System.DateTime> DATE_MODIFIED_UTC { get; set; }
        public Nullable<System.Guid> ASSIGNED_USER_ID { get; set; }
        public Nullable<System.Guid> TEAM_ID { get; set; }
        [StringLength(150)]
        public string NAME { get; set; }
        [StringLength(255)]
        public string OPPORTUNITY_TYPE { get; set; }
        [StringLength(50)]
        public string LEAD_SOURCE { get; set; }
        /// <summary>
        /// The SQL Server money type stores four decimal places, so a decimal with more places is
        /// rounded when written.
        /// </summary>
        [Column(TypeName = "money")]
        public Nullable<decimal> AMOUNT { get; set; }
        [StringLength(25)]
        public string AMOUNT_BACKUP { get; set; }
        [Column(TypeName = "money")]
        public Nullable<decimal> AMOUNT_USDOLLAR { get; set; }
        public Nullable<System.Guid> CURRENCY_ID { get; set; }
        public Nullable<System.DateTime> DATE_CLOSED { get; set; }
        [StringLength(100)]
        public string NEXT_STEP { get; set; }
        [StringLength(25)]
        public string SALES_STAGE { get; set; }
        public Nullable<double> PROBABILITY { get; set; }
        public string DESCRIPTION { get; set; }
        public Nullable<System.Guid> CAMPAIGN_ID { get; set; }
        public Nullable<System.Guid> TEAM_SET_ID { get; set; }
        public Nullable<System.Guid> B2C_CONTACT_ID { get; set; }
    
        /// <summary>
        /// Being virtual lets EF override these properties in a proxy that loads the related rows
        /// on first access, when lazy loading is enabled.
        /// </summary>
        public virtual ICollection<ACCOUNTS_OPPORTUNITIES> ACCOUNTS_OPPORTUNITIES { get; set; }
        public virtual ICollection<EMAILS_OPPORTUNITIES> EMAILS_OPPORTUNITIES { get; set; }
        public virtual ICollection<OPPORTUNITIES_CONTACTS> OPPORTUNITIES_CONTACTS { get; set; }
        public virtual ICollection<OPPORTUNITIES_DOCUMENTS> OPPORTUNITIES_DOCUMENTS { get; set; }
        public virtual ICollection<OPPORTUNITIES_USERS> OPPORTUNITIES_USERS { get; set; }
    }
}
