/*
 * Maps one contact record for Entity Framework. It holds names, phones, emails, home and office
 * addresses, assignment, status, lead source and loyalty data, plus a run of nullable flags and
 * reasons for the appointment, quotation, deposit, order and payment steps. No relationships or
 * logic are declared, and every property is a plain column. Entity Framework identifies each row
 * by eight key columns together. All eight must be filled before the object is attached or saved,
 * and none of them can be changed on a tracked instance.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class CONTACT_DETAIL
    {
        /// <summary>
        /// First part of the composite key. The Order values from 0 to 7 give Entity Framework the
        /// sequence of key parts, and lookups such as Find must pass key values in that same order.
        /// DatabaseGeneratedOption.None means the code sets this id; the database does not produce
        /// it.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long CONTACT_ID { get; set; }
        public Nullable<long> ASSIGN_TO_ID { get; set; }
        public Nullable<long> OrgID { get; set; }
        public Nullable<long> CREATED_BY { get; set; }
        /// <summary>
        /// StringLength sets the column's maximum size and is checked by Entity Framework
        /// validation on save, so a 101-character surname fails there rather than in the database.
        /// </summary>
        [StringLength(100)]
        public string SUR_NAME { get; set; }
        [StringLength(100)]
        public string NAME { get; set; }
        /// <summary>
        /// Second key part. As a non-nullable DateTime it defaults to DateTime.MinValue when unset,
        /// and that value still counts as a key value.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public System.DateTime DATE_ENTERED { get; set; }
        [StringLength(25)]
        public string PHONE_OFFICE { get; set; }
        [StringLength(100)]
        public string ORGANIZATION_NAME { get; set; }
        [StringLength(50)]
        public string DESIGNATION { get; set; }
        [StringLength(100)]
        public string PRIMARY_EMAIL { get; set; }
        [StringLength(301)]
        public string ASSIGN_TO { get; set; }
        [StringLength(50)]
        public string SALUTATION_NAME { get; set; }
        [StringLength(50)]
        public string STATUS_NAME { get; set; }
        [StringLength(25)]
        public string PHONE_MOBILE { get; set; }
        [StringLength(25)]
        public string PHONE_HOME { get; set; }
        [StringLength(50)]
        public string LEAD_SOURCE_NAME { get; set; }
        [StringLength(25)]
        public string PHONE_SECONDARY { get; set; }
        [StringLength(100)]
        public string DEPARTMENT { get; set; }
        [StringLength(25)]
        public string FAX { get; set; }
        /// <summary>
        /// These dates are nullable, so an absent birth or support date stays null instead of
        /// falling back to DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> DATE_OF_BIRTH { get; set; }
        [StringLength(100)]
        public string SECONDARY_EMAIL { get; set; }
        public Nullable<System.DateTime> SUPPORT_START_DATE { get; set; }
        public Nullable<System.DateTime> SUPPORT_END_DATE { get; set; }
        [StringLength(150)]
        public string OFFICE_STREET { get; set; }
        [StringLength(150)]
        public string HOME_STREET { get; set; }
        [StringLength(100)]
        public string OFFICE_PO_BOX { get; set; }
        [StringLength(100)]
        public string HOME_PO_BOX { get; set; }
        [StringLength(100)]
        public string OFFICE_CITY { get; set; }
        [StringLength(100)]
        public string HOME_CITY { get; set; }
        [StringLength(100)]
        public string OFFICE_STATE { get; set; }
        [StringLength(100)]
        public string HOME_STATE { get; set; }
        [StringLength(100)]
        public string OFFICE_ZIP { get; set; }
        [StringLength(100)]
        public string HOME_ZIP { get; set; }
        [StringLength(100)]
        public string OFFICE_COUNTRY { get; set; }
        [StringLength(100)]
        public string HOME_COUNTRY { get; set; }
        /// <summary>
        /// With no StringLength, this column has no declared maximum size.
        /// </summary>
        public string PICTURE { get; set; }
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        [Column(Order = 2)]
        public long STATUS_ID { get; set; }
        public Nullable<long> SALUTATION_ID { get; set; }
        public Nullable<long> ORGANIZATION_ID { get; set; }
        public Nullable<long> LEAD_SOURCE_ID { get; set; }
        public Nullable<long> ASSIGNED_USER_ID { get; set; }
        /// <summary>
        /// A floating-point key part, so lookups match only when the stored double equals the given
        /// value exactly.
        /// </summary>
        [Column(Order = 3)]
        [Key]
        public double POINTS { get; set; }
        [Column(Order = 4)]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long LOYALTY_ID { get; set; }
        /// <summary>
        /// As a key part this string is treated as required, so a null name fails on save even
        /// though the other strings here are optional.
        /// </summary>
        [StringLength(250)]
        [Column(Order = 5)]
        [Key]
        public string LOYALTY_NAME { get; set; }
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        [Column(Order = 6)]
        public long LOYALTY_STARTER_ID { get; set; }
        /// <summary>
        /// These nullable flags hold three states, so null stays distinct from false.
        /// </summary>
        public Nullable<bool> APPOINTMENT { get; set; }
        [StringLength(1000)]
        public string NO_APPOINTMENT_REASON { get; set; }
        public Nullable<bool> QUOTATION_ISSUE { get; set; }
        public Nullable<bool> QUOTATION_ISSUE_IS_PENDING { get; set; }
        public Nullable<bool> QUOTATION_ISSUE_IS_REJECTED { get; set; }
        [StringLength(1000)]
        public string QUOTATION_ISSUE_REJECTED_RREASON { get; set; }
        public Nullable<bool> QUOTATION_ISSUE_IS_CALL_BACK { get; set; }
        public Nullable<bool> QUOTATION_ISSUE_IS_APPOINTMENT { get; set; }
        public Nullable<bool> DEPOSIT_COLLECTED { get; set; }
        [StringLength(1000)]
        public string DEPOSIT_COLLECTED_NO_REASON { get; set; }
        public Nullable<double> DEPOSIT_COLLECTED_AMOUNT { get; set; }
        public Nullable<bool> DEPOSIT_INVOICE_ISSUE { get; set; }
        [StringLength(1000)]
        public string NO_DEPOSIT_INVOICE_ISSUE_REASON { get; set; }
        public Nullable<bool> PROCESS_ORDER_IS_PENDING { get; set; }
        public Nullable<System.DateTime> PROCESS_ORDER_PENDING_DATE { get; set; }
        public Nullable<bool> PROCESS_ORDER_IS_COMPLETED { get; set; }
        public Nullable<bool> PROCESS_ORDER_FULL_INVOICE_ISSUE { get; set; }
        public Nullable<bool> PAYMENT_COLLECTION { get; set; }
        [StringLength(1000)]
        public string PAYMENT_COLLECTION_NO_REASON { get; set; }
        public Nullable<bool> IS_CLOSE_CASE { get; set; }
        [StringLength(201)]
        public string CONTACT_NAME { get; set; }
        [StringLength(25)]
        public string CONTACT_NUMBER { get; set; }
        [StringLength(200)]
        public string COMPANY_WEBSITE { get; set; }
        [StringLength(100)]
        public string MEMBER_OF { get; set; }
        [StringLength(10)]
        public string STATUS_FINAL_STEP { get; set; }
        [StringLength(1000)]
        public string STATUS_NOTE { get; set; }
        /// <summary>
        /// Last key part. It is limited to 7 characters and, like the other string key, is required
        /// on save.
        /// </summary>
        [StringLength(7)]
        [Column(Order = 7)]
        [Key]
        public string STAGE { get; set; }
    }
}
