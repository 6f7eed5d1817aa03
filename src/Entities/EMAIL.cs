/*
 * Holds one stored email mapped to the EMAILS table, with sender, recipients, subject, plain and
 * HTML bodies, raw source, status and type, a parent reference and mailbox, assignment and team,
 * plus soft-delete and audit timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    [Table("EMAILS")]
    public class EMAIL
    {
        public long ID { get; set; }
        public bool DELETED { get; set; }
        public Nullable<long> CREATED_BY { get; set; }
        public System.DateTime DATE_ENTERED { get; set; }
        public Nullable<long> MODIFIED_USER_ID { get; set; }
        public System.DateTime DATE_MODIFIED { get; set; }
        public Nullable<System.DateTime> DATE_MODIFIED_UTC { get; set; }
        /// <summary>
        /// Assignment, team, team set and mailbox ids are all nullable, so an email can exist
        /// without any of them.
        /// </summary>
        public Nullable<long> ASSIGNED_USER_ID { get; set; }
        public Nullable<long> TEAM_ID { get; set; }
        [StringLength(255)]
        public string NAME { get; set; }
        /// <summary>
        /// Start date and start time are kept as two separate nullable values, and either can be
        /// absent.
        /// </summary>
        public Nullable<System.DateTime> DATE_START { get; set; }
        public Nullable<System.DateTime> TIME_START { get; set; }
        [StringLength(25)]
        public string PARENT_TYPE { get; set; }
        public Nullable<long> PARENT_ID { get; set; }
        public string DESCRIPTION { get; set; }
        public string DESCRIPTION_HTML { get; set; }
        [StringLength(100)]
        public string FROM_ADDR { get; set; }
        [StringLength(100)]
        public string FROM_NAME { get; set; }
        /// <summary>
        /// These recipient strings have no StringLength, so these annotations place no limit on
        /// them. The same holds for the IDS, NAMES and EMAILS fields of TO, CC and BCC.
        /// </summary>
        public string TO_ADDRS { get; set; }
        public string CC_ADDRS { get; set; }
        public string BCC_ADDRS { get; set; }
        public string TO_ADDRS_IDS { get; set; }
        public string TO_ADDRS_NAMES { get; set; }
        public string TO_ADDRS_EMAILS { get; set; }
        public string CC_ADDRS_IDS { get; set; }
        public string CC_ADDRS_NAMES { get; set; }
        public string CC_ADDRS_EMAILS { get; set; }
        public string BCC_ADDRS_IDS { get; set; }
        public string BCC_ADDRS_NAMES { get; set; }
        public string BCC_ADDRS_EMAILS { get; set; }
        [StringLength(25)]
        public string TYPE { get; set; }
        [StringLength(25)]
        public string STATUS { get; set; }
        /// <summary>
        /// MESSAGE_ID is optional and validated to at most 851 characters.
        /// </summary>
        [StringLength(851)]
        public string MESSAGE_ID { get; set; }
        [StringLength(100)]
        public string REPLY_TO_NAME { get; set; }
        [StringLength(100)]
        public string REPLY_TO_ADDR { get; set; }
        [StringLength(25)]
        public string INTENT { get; set; }
        public Nullable<long> MAILBOX_ID { get; set; }
        public string RAW_SOURCE { get; set; }
        public Nullable<long> TEAM_SET_ID { get; set; }
    }
}
