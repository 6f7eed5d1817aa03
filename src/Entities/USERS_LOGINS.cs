/*
 * Describes one login record keyed by Guid: the user, login and logout times, type and status
 * text, and the session ID, hosts, target, path and user agent of the request. With no Table
 * attribute, the table name follows the mapping convention.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class USERS_LOGINS
    {
        public Guid ID { get; set; }
        public bool DELETED { get; set; }
        public Nullable<Guid> CREATED_BY { get; set; }
        public DateTime DATE_ENTERED { get; set; }
        public Nullable<Guid> MODIFIED_USER_ID { get; set; }
        public DateTime DATE_MODIFIED { get; set; }
        /// <summary>
        /// DATE_MODIFIED_UTC is a nullable companion to the required DATE_MODIFIED, so a row may
        /// lack it.
        /// </summary>
        public Nullable<DateTime> DATE_MODIFIED_UTC { get; set; }
        public Nullable<Guid> USER_ID { get; set; }

        [StringLength(60)]
        public string USER_NAME { get; set; }

        [StringLength(25)]
        public string LOGIN_TYPE { get; set; }
        /// <summary>
        /// Both times are nullable, so a row can exist with no logout time set.
        /// </summary>
        public Nullable<DateTime> LOGIN_DATE { get; set; }
        public Nullable<DateTime> LOGOUT_DATE { get; set; }

        [StringLength(25)]
        public string LOGIN_STATUS { get; set; }

        [StringLength(50)]
        public string ASPNET_SESSIONID { get; set; }

        [StringLength(100)]
        public string REMOTE_HOST { get; set; }

        [StringLength(100)]
        public string SERVER_HOST { get; set; }

        [StringLength(255)]
        public string TARGET { get; set; }

        [StringLength(255)]
        public string RELATIVE_PATH { get; set; }

        [StringLength(255)]
        public string USER_AGENT { get; set; }       

    }
}
