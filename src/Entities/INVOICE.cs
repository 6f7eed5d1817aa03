/*
 * Maps one invoice row to the INVOICES table for Entity Framework, using data annotations for the
 * key, string lengths and required fields. Related contact, status, user, terms, description and
 * item records are held only as raw nullable IDs with no navigation properties, so any join has to
 * be written in a query. Validation on save checks the StringLength limits and the two Required
 * address fields.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("INVOICES")]
    public class INVOICE
    {
        /// <summary>
        /// Numeric property named ID, so by EF convention it is the primary key and is generated by
        /// the store on insert.
        /// </summary>
        public long ID { get; set; }
        public bool DELETED { get; set; }
        public Nullable<long> CREATED_BY { get; set; }
        /// <summary>
        /// Non-nullable, so an instance whose date is never set carries DateTime.MinValue rather
        /// than null.
        /// </summary>
        public System.DateTime DATE_ENTERED { get; set; }
        public Nullable<long> MODIFIED_USER_ID { get; set; }
        public System.DateTime DATE_MODIFIED { get; set; }

        [StringLength(250)]

        public string SUBJECT { get; set; }

        [StringLength(250)]

        public string CUSTOMER_NO { get; set; }
        public Nullable<long> CONTACT_ID { get; set; }
        public Nullable<System.DateTime> INVOICE_DATE { get; set; }
        public Nullable<System.DateTime> DUE_DATE { get; set; }

        [StringLength(100)]

        public string PURCHASE_ORDER { get; set; }

        [StringLength(100)]

        public string EXCISE_DUTY { get; set; }
        public Nullable<double> SALES_COMMISSION { get; set; }
        /// <summary>
        /// Unlike the other reference IDs, ORGANIZATION_ID is not nullable, so an unset value is
        /// zero.
        /// </summary>
        public long ORGANIZATION_ID { get; set; }
        public Nullable<long> STATUS_ID { get; set; }
        public Nullable<long> ASSIGNED_TO { get; set; }
        
        /// <summary>
        /// Required rejects null and, by default, empty strings during validation, so both
        /// addresses need text before save.
        /// </summary>
        [Required]
        [StringLength(250)]
        public string OFFICE_ADDRESS { get; set; }

        [StringLength(250)]
        [Required]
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
        public Nullable<long> TERMS_CONDITIONS_ID { get; set; }
        public Nullable<long> DESCRIPTION_ID { get; set; }
        public Nullable<long> ITEM_ID { get; set; }

        [StringLength(50)]

        public string INVOICE_NUMBER { get; set; }
        public Nullable<bool> SAVED_STATE { get; set; }
    
    }
}
