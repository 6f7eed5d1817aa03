/*
 * Holds one user's details as a flat set of scalar properties: identity, role and group ids with
 * names, manager and admin flags, contact numbers, address and mail settings. The StringLength and
 * Key attributes carry schema and validation rules for the persistence and validation layers that
 * read them. There is no behaviour or navigation between entities; every related record is
 * referenced only by a nullable id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class USER_DETAIL
    {
        /// <summary>
        /// StringLength sets a maximum; with DataAnnotations validation, a 201-character ROLE_NAME
        /// fails validation.
        /// </summary>
        [StringLength(200)]
        public string ROLE_NAME { get; set; }
        [StringLength(100)]
        public string USER_NAME { get; set; }
        [StringLength(100)]
        public string PRIMARY_EMAIL { get; set; }
        [StringLength(300)]
        public string NAME { get; set; }
        public long? ROLE_ID { get; set; }
        /// <summary>
        /// Nullable flags are three-state, so a check such as IS_MANAGER == true leaves out both
        /// false and null rows.
        /// </summary>
        public bool? IS_MANAGER { get; set; }
        [StringLength(150)]
        public string TITLE { get; set; }
        public bool? IS_ADMIN { get; set; }
        public bool? ACTIVE { get; set; }
        [StringLength(100)]
        public string PHONE_OFFICE { get; set; }

        /// <summary>
        /// Option None means the caller must set UserID before inserting, because the database does
        /// not generate it.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None), Key]
        public long UserID { get; set; }
        [StringLength(100)]
        public string OTHER_EMAIL { get; set; }
        [StringLength(150)]
        public string SUR_NAME { get; set; }
        [StringLength(150)]
        public string Expr1 { get; set; }
        public int? DEFAULT_LEAD_VIEW { get; set; }
        [StringLength(150)]
        public string FAX { get; set; }
        [StringLength(150)]
        public string DEPARTMENT { get; set; }
        [StringLength(100)]
        public string PHONE_MOBILE { get; set; }
        public long? REPORTS_TO_ID { get; set; }
        [StringLength(50)]
        public string PHONE_HOME { get; set; }
        [StringLength(50)]
        public string PHONE_SECONDARY { get; set; }
        [StringLength(50)]
        public string CRM_EXTENSION { get; set; }
        [StringLength(150)]
        public string ADDRESS_STREET { get; set; }
        [StringLength(100)]
        public string ADDRESS_CITY { get; set; }
        [StringLength(125)]
        public string ADDRESS_COUNTRY { get; set; }
        [StringLength(20)]
        public string ADDRESS_POSTALCODE { get; set; }
        [StringLength(100)]
        public string ADDRESS_STATE { get; set; }
        [StringLength(60)]
        public string MAIL_SMTPUSER { get; set; }
        [StringLength(200)]
        public string MAIL_SMTPPASS { get; set; }
        /// <summary>
        /// IMAGE declares no StringLength, so no maximum length applies.
        /// </summary>
        public string IMAGE { get; set; }
        public long? GROUP_ID { get; set; }
        public long? PARENT_GROUP_ID { get; set; }
        /// <summary>
        /// GROUP_NAME allows only 10 characters, far fewer than the other name fields.
        /// </summary>
        [StringLength(10)]
        public string GROUP_NAME { get; set; }
        public bool? IS_SUPER_USER { get; set; }
        [StringLength(50)]
        public string SERIAL_NUMBER { get; set; }
    }
}
