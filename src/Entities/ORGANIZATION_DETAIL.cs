/*
 * Entity Framework entity for a flattened organization record: it repeats the ORGANIZATION columns
 * and adds display strings beside the lookup IDs, such as ORGANIZATION_INDUSTRY_NAME next to
 * INDUSTRY_ID and MEMBER_OF next to MEMBER_OF_ORG_ID. Its key is composite, OrgID then
 * DATE_ENTERED, so a lookup by key must supply both values, and two rows may share an OrgID when
 * their entry dates differ. With no Table attribute, the table name comes from convention.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class ORGANIZATION_DETAIL
    {
        /// <summary>
        /// Order 0 puts OrgID first in the composite key, and DatabaseGeneratedOption.None means
        /// the database never generates it, so code must set the value before saving.
        /// </summary>
        [Column(Order = 0), Key,DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long OrgID { get; set; }
        public long? UserID { get; set; }
        [StringLength(100)]
        public string ORGANIZATION_NAME { get; set; }
        [StringLength(201)]
        public string CONTACT_NAME { get; set; }
        public long? ContactID { get; set; }
        [StringLength(200)]
        public string COMPANY_WEBSITE { get; set; }
        [StringLength(25)]
        public string CONTACT_NUMBER { get; set; }
        [StringLength(100)]
        public string MEMBER_OF { get; set; }
        [StringLength(100)]
        public string PRIMARY_EMAIL { get; set; }
        /// <summary>
        /// A string here, unlike ORGANIZATION.ASSIGN_TO, which is a nullable ID; the numeric ID
        /// lives in ASSIGN_TO_ID.
        /// </summary>
        [StringLength(61)]
        public string ASSIGN_TO { get; set; }
        [StringLength(200)]
        public string OFFICE_CITY { get; set; }
        [StringLength(50)]
        public string OFFICE_COUNTRY { get; set; }
        [StringLength(25)]
        public string TICKER_SYMBOL { get; set; }
        [StringLength(25)]
        public string FAX { get; set; }
        [StringLength(25)]
        public string PHONE_SECONDARY { get; set; }
        [StringLength(200)]
        public string EMPLOYEE { get; set; }
        [StringLength(100)]
        public string SECONDARY_EMAIL { get; set; }
        [StringLength(100)]
        public string OWNERSHIP { get; set; }
        /// <summary>
        /// The limit of 50 matches the same column in ORGANIZATION_INDUSTRY, and the rating name
        /// below matches ORGANIZATION_RATING in the same way.
        /// </summary>
        [StringLength(50)]
        public string ORGANIZATION_INDUSTRY_NAME { get; set; }
        [StringLength(50)]
        public string ORGANIZATION_RATING_NAME { get; set; }
        [StringLength(50)]
        public string ORGANIZATION_TYPE_NAME { get; set; }
        [StringLength(200)]
        public string OFFICE_ADDRESS { get; set; }
        [StringLength(200)]
        public string HOME_ADDRESS { get; set; }
        [StringLength(200)]
        public string HOME_PO_BOX { get; set; }
        [StringLength(200)]
        public string OFFICE_PO_BOX { get; set; }
        [StringLength(200)]
        public string OFFICE_STATE { get; set; }
        [StringLength(200)]
        public string HOME_CITY { get; set; }
        [StringLength(200)]
        public string HOME_STATE { get; set; }
        [StringLength(50)]
        public string OFFICE_POSTAL_CODE { get; set; }
        [StringLength(50)]
        public string HOME_POSTAL_CODE { get; set; }
        [StringLength(50)]
        public string HOME_COUNTRY { get; set; }
        [StringLength(100)]
        public string COMPANY_REGISTRATION_NUMBER { get; set; }
        public long? MEMBER_OF_ORG_ID { get; set; }
        public long? INDUSTRY_ID { get; set; }
        public long? RATING_ID { get; set; }
        public long? TYPE_ID { get; set; }
        public long? ASSIGN_TO_ID { get; set; }
        /// <summary>
        /// Order 1 makes this the second key column after OrgID; Entity Framework needs these
        /// orders to build a key from two attributed properties.
        /// </summary>
        [Column(Order = 1), Key]
        public DateTime DATE_ENTERED { get; set; }
    }
}
