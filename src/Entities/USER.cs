/*
 * Maps one row of the USERS table, named explicitly by the Table attribute, to an account record
 * combining login data, contact details, address, SMTP mail settings and a picture. Every
 * reference ID and most of the flags are nullable, so a stored null stays distinct from false or
 * zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    [Table("USERS")]
    public class USER
    {
        public long ID { get; set; }

        [StringLength(50)]
        public string SERIAL_NUMBER { get; set; }
        /// <summary>
        /// DELETED, DATE_ENTERED and DATE_MODIFIED are non-nullable value types, so every row must
        /// carry them.
        /// </summary>
        public bool DELETED { get; set; }
        /// <summary>
        /// CREATED_BY and MODIFIED_USER_ID use long, the same type as ID, and may be null.
        /// </summary>
        public Nullable<long> CREATED_BY { get; set; }
        public DateTime DATE_ENTERED { get; set; }
        public Nullable<long> MODIFIED_USER_ID { get; set; }
        public DateTime DATE_MODIFIED { get; set; }

        [StringLength(100)]
        public string USER_NAME { get; set; }

        [StringLength(100)]
        public string PRIMARY_EMAIL { get; set; }

        [StringLength(150)]
        public string SUR_NAME { get; set; }

        [StringLength(150)]
        public string NAME { get; set; }

        /// <summary>
        /// StringLength sets the column's maximum length and makes validation reject longer values,
        /// so USER_PASSWORD allows at most 150 characters and USER_HASH at most 200.
        /// </summary>
        [StringLength(150)]
        public string USER_PASSWORD { get; set; }

        [StringLength(200)]
        public string USER_HASH { get; set; }
        public Nullable<bool> IS_SUPER_USER { get; set; }
        public Nullable<bool> ACTIVE { get; set; }
        public Nullable<bool> IS_ADMIN { get; set; }
        public Nullable<long> ROLE_ID { get; set; }
        public Nullable<long> GROUP_ID { get; set; }
        public Nullable<long> PARENT_GROUP_ID { get; set; }
        /// <summary>
        /// DEFAULT_LEAD_VIEW is stored as a plain nullable integer with no range check here.
        /// </summary>
        public Nullable<int> DEFAULT_LEAD_VIEW { get; set; }

        [StringLength(150)]
        public string TITLE { get; set; }

        [StringLength(150)]
        public string FAX { get; set; }

        [StringLength(150)]
        public string DEPARTMENT { get; set; }

        [StringLength(100)]
        public string OTHER_EMAIL { get; set; }

        [StringLength(100)]
        public string PHONE_OFFICE { get; set; }

        [StringLength(100)]
        public string SECONDARY_EMAIL { get; set; }

        [StringLength(100)]
        public string PHONE_MOBILE { get; set; }
        public Nullable<long> REPORTS_TO_ID { get; set; }

        [StringLength(50)]
        public string PHONE_HOME { get; set; }

        [StringLength(50)]
        public string PHONE_SECONDARY { get; set; }

        [StringLength(50)]
        public string CRM_EXTENSION { get; set; }

        [StringLength(150)]
        public string ADDRESS_STREET { get; set; }

        [StringLength(125)]
        public string ADDRESS_COUNTRY { get; set; }

        [StringLength(100)]
        public string ADDRESS_CITY { get; set; }

        /// <summary>
        /// ADDRESS_POSTALCODE is capped at 20 characters, far shorter than the other address
        /// fields.
        /// </summary>
        [StringLength(20)]
        public string ADDRESS_POSTALCODE { get; set; }

        [StringLength(100)]
        public string ADDRESS_STATE { get; set; }
        /// <summary>
        /// PWD_LAST_CHANGED is nullable, so an account can exist with no recorded password change.
        /// </summary>
        public Nullable<DateTime> PWD_LAST_CHANGED { get; set; }

        [StringLength(60)]
        public string MAIL_SMTPUSER { get; set; }

        [StringLength(200)]
        public string MAIL_SMTPPASS { get; set; }
        /// <summary>
        /// PICTURE holds binary data with no size cap, while IMAGE is an unbounded string, and each
        /// can be set without the other.
        /// </summary>
        public byte[] PICTURE { get; set; }
        public string IMAGE { get; set; }
        public Nullable<bool> IS_MANAGER { get; set; }
       
    }
}
