/*
 * Maps a flattened invoice row for Entity Framework that pairs invoice fields with display text,
 * such as status, organization, contact and assignee names, next to their IDs. There is no ID
 * property, so the class declares a four-part composite key ordered InvoiceID, OFFICE_ADDRESS,
 * HOME_ADDRESS, DATE_CREATED. Two instances count as the same entity only when all four parts
 * match.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class INVOICE_DETAIL
    {
        /// <summary>
        /// Key part 0. DatabaseGenerated None means the caller must supply this value, because the
        /// store never generates it.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long InvoiceID { get; set; }

        [StringLength(50)]

        public string STATUS_NAME { get; set; }
        public Nullable<long> OrgID { get; set; }
        public Nullable<long> CONTACT_ID { get; set; }

        [StringLength(100)]

        public string ORGANIZATION_NAME { get; set; }

        [StringLength(301)]

        public string ASSIGN_TO { get; set; }
        public Nullable<double> TOTAL_PRICE { get; set; }
        public Nullable<long> STATUS_ID { get; set; }
        public Nullable<long> ASSIGN_TO_ID { get; set; }

        /// <summary>
        /// Same 50-character limit as INVOICE.INVOICE_NUMBER.
        /// </summary>
        [StringLength(50)]

        public string INVOICE_NUMBER { get; set; }

        [StringLength(201)]

        public string CONTACT_NAME { get; set; }

        [StringLength(250)]

        public string CUSTOMER_NO { get; set; }
        public Nullable<System.DateTime> INVOICE_DATE { get; set; }
        public Nullable<System.DateTime> DUE_DATE { get; set; }

        [StringLength(100)]

        public string PURCHASE_ORDER { get; set; }
        public Nullable<double> SALES_COMMISSION { get; set; }

        /// <summary>
        /// Key parts 1 and 2: EF needs non-null values here, and changing either address changes
        /// which entity the row is.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(250)]
        public string OFFICE_ADDRESS { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(250)]
        public string HOME_ADDRESS { get; set; }

        [StringLength(250)]

        public string OFFICE_PO_BOX { get; set; }

        [StringLength(250)]

        public string HOME_PO_BOX { get; set; }

        [StringLength(250)]

        public string OFFICE_CITY { get; set; }

        [StringLength(250)]

        public string HOME_CITY { get; set; }

        [StringLength(250)]

        public string OFFICE_STATE { get; set; }

        [StringLength(250)]

        public string HOME_STATE { get; set; }

        [StringLength(250)]

        public string OFFICE_POSTAL_CODE { get; set; }

        [StringLength(250)]

        public string HOME_POSTAL_CODE { get; set; }

        [StringLength(250)]

        public string OFFICE_COUNTRY { get; set; }

        [StringLength(250)]

        public string HOME_COUNTRY { get; set; }
        /// <summary>
        /// Fourth key part and non-nullable, so an unset value is DateTime.MinValue and still
        /// counts toward the row's identity.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        public System.DateTime DATE_CREATED { get; set; }
        public Nullable<long> ITEM_ID { get; set; }

        [StringLength(25)]

        public string PHONE_MOBILE { get; set; }
        public Nullable<long> TERMS_CONDITIONS_ID { get; set; }
        public Nullable<long> DESCRIPTION_ID { get; set; }
        public Nullable<bool> SAVED_STATE { get; set; }
    }
}
