/*
 * Entity Framework entity for one organization row in the ORGANIZATIONS table, holding contact
 * details, office and home address sets, and several nullable long references to other records.
 * Each reference is a bare ID with no navigation property, so related records are not loaded along
 * with it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    [Table("ORGANIZATIONS")]
    public class ORGANIZATION
    {
        /// <summary>
        /// Named ID, so Entity Framework treats it as the primary key by convention.
        /// </summary>
        public long ID { get; set; }
        public bool DELETED { get; set; }
        public long? CREATED_BY { get; set; }
        /// <summary>
        /// Non-nullable, so every row stores a date; one that code never sets stays
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DATE_ENTERED { get; set; }
        public long? MODIFIED_USER_ID { get; set; }
        public DateTime DATE_MODIFIED { get; set; }
        /// <summary>
        /// StringLength limits like this one set the maximum column length Entity Framework maps,
        /// and validation that checks these attributes rejects a longer value.
        /// </summary>
        [StringLength(100)]
        public string ORGANIZATION_NAME { get; set; }
        [StringLength(200)]
        public string COMPANY_WEBSITE { get; set; }
        [StringLength(25)]
        public string CONTACT_NUMBER { get; set; }
        [StringLength(25)]
        public string TICKER_SYMBOL { get; set; }
        [StringLength(25)]
        public string FAX { get; set; }
        public long? MEMBER_OF_ORG_ID { get; set; }
        [StringLength(25)]
        public string PHONE_SECONDARY { get; set; }
        [StringLength(200)]
        public string EMPLOYEE { get; set; }
        [StringLength(100)]
        public string PRIMARY_EMAIL { get; set; }
        [StringLength(100)]
        public string SECONDARY_EMAIL { get; set; }
        [StringLength(100)]
        public string OWNERSHIP { get; set; }
        public long? INDUSTRY_ID { get; set; }
        public long? RATING_ID { get; set; }
        public long? TYPE_ID { get; set; }
        /// <summary>
        /// Stored here as a nullable ID, while ORGANIZATION_DETAIL keeps a display string under
        /// ASSIGN_TO and puts the ID in ASSIGN_TO_ID.
        /// </summary>
        public long? ASSIGN_TO { get; set; }
        [StringLength(200)]
        public string OFFICE_ADDRESS { get; set; }
        [StringLength(200)]
        public string HOME_ADDRESS { get; set; }
        [StringLength(200)]
        public string OFFICE_PO_BOX { get; set; }
        [StringLength(200)]
        public string HOME_PO_BOX { get; set; }
        [StringLength(200)]
        public string OFFICE_CITY { get; set; }
        [StringLength(200)]
        public string HOME_CITY { get; set; }
        [StringLength(200)]
        public string OFFICE_STATE { get; set; }
        [StringLength(200)]
        public string HOME_STATE { get; set; }
        [StringLength(50)]
        public string OFFICE_POSTAL_CODE { get; set; }
        [StringLength(50)]
        public string HOME_POSTAL_CODE { get; set; }
        [StringLength(50)]
        public string OFFICE_COUNTRY { get; set; }
        [StringLength(50)]
        public string HOME_COUNTRY { get; set; }
        [StringLength(100)]
        public string COMPANY_REGISTRATION_NUMBER { get; set; }
    }
}
