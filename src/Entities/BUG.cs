/*
 * Maps a bug record to the BUGS table, with 64-bit IDs for the record itself and for the users and
 * teams it refers to, plus text fields for its number, status, releases and log. Length attributes
 * on most strings give Entity Framework the column sizes and the limits it checks during
 * validation. DESCRIPTION and WORK_LOG carry no such attribute. Properties only read and write
 * their fields.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Without this attribute the table name would come from the model's naming conventions; here
    /// it is fixed to BUGS.
    /// </summary>
    [Table("BUGS")]
    public class BUG
    {
        private System.Int64 _ID;
        private System.Boolean _DELETED;
        private Nullable<System.Int64> _CREATED_BY;
        private System.DateTime _DATE_ENTERED;
        private Nullable<System.Int64> _MODIFIED_USER_ID;
        private System.DateTime _DATE_MODIFIED;
        private Nullable<System.DateTime> _DATE_MODIFIED_UTC;
        /// <summary>
        /// ASSIGNED_USER_ID, TEAM_ID and TEAM_SET_ID are nullable, so a bug can have no assignee or
        /// team. They are bare IDs, with no navigation property in this class.
        /// </summary>
        private Nullable<System.Int64> _ASSIGNED_USER_ID;
        private Nullable<System.Int64> _TEAM_ID;
        private string _BUG_NUMBER;
        private string _NAME;
        private string _STATUS;
        private string _PRIORITY;
        private string _DESCRIPTION;
        private string _RESOLUTION;
        private string _FOUND_IN_RELEASE;
        private string _TYPE;
        private string _FIXED_IN_RELEASE;
        private string _WORK_LOG;
        private string _SOURCE;
        private string _PRODUCT_CATEGORY;
        private Nullable<System.Int64> _TEAM_SET_ID;

        public System.Int64 ID { get => _ID; set => _ID = value; }
        public System.Boolean DELETED { get => _DELETED; set => _DELETED = value; }
        public Nullable<System.Int64> CREATED_BY { get => _CREATED_BY; set => _CREATED_BY = value; }
        public System.DateTime DATE_ENTERED { get => _DATE_ENTERED; set => _DATE_ENTERED = value; }
        public Nullable<System.Int64> MODIFIED_USER_ID { get => _MODIFIED_USER_ID; set => _MODIFIED_USER_ID = value; }
        public System.DateTime DATE_MODIFIED { get => _DATE_MODIFIED; set => _DATE_MODIFIED = value; }
        public Nullable<System.DateTime> DATE_MODIFIED_UTC { get => _DATE_MODIFIED_UTC; set => _DATE_MODIFIED_UTC = value; }
        public Nullable<System.Int64> ASSIGNED_USER_ID { get => _ASSIGNED_USER_ID; set => _ASSIGNED_USER_ID = value; }
        public Nullable<System.Int64> TEAM_ID { get => _TEAM_ID; set => _TEAM_ID = value; }
        /// <summary>
        /// StringLength sets only a maximum. For example, a 31-character BUG_NUMBER exceeds the
        /// limit of 30 and fails Entity Framework validation before saving. Null passes, since the
        /// attribute does not require a value.
        /// </summary>
        [StringLength(30)]
        public string BUG_NUMBER { get => _BUG_NUMBER; set => _BUG_NUMBER = value; }
        [StringLength(255)]
        public string NAME { get => _NAME; set => _NAME = value; }
        /// <summary>
        /// STATUS and PRIORITY are free strings capped at 25 characters; this class enforces no set
        /// of allowed values.
        /// </summary>
        [StringLength(25)]
        public string STATUS { get => _STATUS; set => _STATUS = value; }
        [StringLength(25)]
        public string PRIORITY { get => _PRIORITY; set => _PRIORITY = value; }
        /// <summary>
        /// No StringLength, so by Entity Framework convention the column has no declared maximum;
        /// WORK_LOG below is the same.
        /// </summary>
        public string DESCRIPTION { get => _DESCRIPTION; set => _DESCRIPTION = value; }
        [StringLength(255)]
        public string RESOLUTION { get => _RESOLUTION; set => _RESOLUTION = value; }
        [StringLength(255)]
        public string FOUND_IN_RELEASE { get => _FOUND_IN_RELEASE; set => _FOUND_IN_RELEASE = value; }
        [StringLength(255)]
        public string TYPE { get => _TYPE; set => _TYPE = value; }
        [StringLength(255)]
        public string FIXED_IN_RELEASE { get => _FIXED_IN_RELEASE; set => _FIXED_IN_RELEASE = value; }
        public string WORK_LOG { get => _WORK_LOG; set => _WORK_LOG = value; }
        [StringLength(255)]
        public string SOURCE { get => _SOURCE; set => _SOURCE = value; }
        [StringLength(255)]
        public string PRODUCT_CATEGORY { get => _PRODUCT_CATEGORY; set => _PRODUCT_CATEGORY = value; }
        public Nullable<System.Int64> TEAM_SET_ID { get => _TEAM_SET_ID; set => _TEAM_SET_ID = value; }
    }
}
