/*
 * Stores one password hash per row, linked by the nullable long USER_ID, with the same DELETED and
 * audit columns as USER.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class USERS_PASSWORD_HISTORY
    {
        public long ID { get; set; }
        public bool DELETED { get; set; }
        public Nullable<long> CREATED_BY { get; set; }
        public DateTime DATE_ENTERED { get; set; }
        public Nullable<long> MODIFIED_USER_ID { get; set; }
        public DateTime DATE_MODIFIED { get; set; }
        public Nullable<long> USER_ID { get; set; }

        /// <summary>
        /// Capped at 200 characters, the same as USER.USER_HASH.
        /// </summary>
        [StringLength(200)]
        public string USER_HASH { get; set; }       

    }
}
