/*
 * Maps a sales lead in the LEADS table for Entity Framework. Each row holds audit fields for the
 * creator, the modifier and the entry and change times, plus ownership, personal and contact
 * details, two addresses, and optional ids of a linked contact, account, opportunity and campaign.
 * The class holds data only. Its StringLength attributes set the limits that validation checks
 * when a lead is saved.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("LEADS")]
    public partial class LEAD
    {
        /// <summary>
        /// No Key attribute is given here, so Entity Framework takes ID as the primary key by its
        /// naming convention.
        /// </summary>
        public long ID { get; set; }
        /// <summary>
        /// DELETED and CONVERTED are plain bools, so every row stores true or false, and a new lead
        /// starts as false.
        /// </summary>
        public bool DELETED { get; set; }
        public Nullable<long> CREATED_BY { get; set; }
        /// <summary>
        /// DATE_ENTERED and DATE_MODIFIED cannot be null, so a lead created without setting them
        /// holds DateTime.MinValue.
        /// </summary>
        public System.DateTime DATE_ENTERED { get; set; }
        public Nullable<long> MODIFIED_USER_ID { get; set; }
        public System.DateTime DATE_MODIFIED { get; set; }
        public Nullable<System.DateTime> DATE_MODIFIED_UTC { get; set; }
        public Nullable<long> ASSIGNED_USER_ID { get; set; }
        public Nullable<long> TEAM_ID { get; set; }
        public bool CONVERTED { get; set; }
        [StringLength(25)]
        public string SALUTATION { get; set; }
        [StringLength(100)]
        public string FIRST_NAME { get; set; }
        [StringLength(100)]
        public string LAST_NAME { get; set; }
        [StringLength(100)]
        public string TITLE { get; set; }
        [StringLength(100)]
        public string REFERED_BY { get; set; }
        [StringLength(100)]
        public string LEAD_SOURCE { get; set; }
        /// <summary>
        /// No StringLength is given here, so no length limit is declared for this text, unlike the
        /// fields around it.
        /// </summary>
        public string LEAD_SOURCE_DESCRIPTION { get; set; }
        [StringLength(100)]
        public string STATUS { get; set; }
        public string STATUS_DESCRIPTION { get; set; }
        [StringLength(100)]
        public string DEPARTMENT { get; set; }
        public Nullable<long> REPORTS_TO_ID { get; set; }
        public Nullable<System.DateTime> BIRTHDATE { get; set; }
        /// <summary>
        /// A nullable bool has three states: true, false, or null when the value was never set.
        /// </summary>
        public Nullable<bool> DO_NOT_CALL { get; set; }
        [StringLength(25)]
        public string PHONE_HOME { get; set; }
        [StringLength(25)]
        public string PHONE_MOBILE { get; set; }
        [StringLength(25)]
        public string PHONE_WORK { get; set; }
        [StringLength(25)]
        public string PHONE_OTHER { get; set; }
        [StringLength(25)]
        public string PHONE_FAX { get; set; }
        [StringLength(100)]
        public string EMAIL1 { get; set; }
        [StringLength(100)]
        public string EMAIL2 { get; set; }
        [StringLength(75)]
        public string ASSISTANT { get; set; }
        [StringLength(25)]
        public string ASSISTANT_PHONE { get; set; }
        [StringLength(255)]
        public string WEBSITE { get; set; }
        public Nullable<bool> EMAIL_OPT_OUT { get; set; }
        public Nullable<bool> INVALID_EMAIL { get; set; }
        /// <summary>
        /// Unlike the bool opt-out flags above, SMS_OPT_IN is text of up to 25 characters.
        /// </summary>
        [StringLength(25)]
        public string SMS_OPT_IN { get; set; }
        [StringLength(20)]
        public string TWITTER_SCREEN_NAME { get; set; }
        [StringLength(150)]
        public string PRIMARY_ADDRESS_STREET { get; set; }
        [StringLength(100)]
        public string PRIMARY_ADDRESS_CITY { get; set; }
        [StringLength(100)]
        public string PRIMARY_ADDRESS_STATE { get; set; }
        [StringLength(20)]
        public string PRIMARY_ADDRESS_POSTALCODE { get; set; }
        [StringLength(100)]
        public string PRIMARY_ADDRESS_COUNTRY { get; set; }
        [StringLength(150)]
        public string ALT_ADDRESS_STREET { get; set; }
        [StringLength(100)]
        public string ALT_ADDRESS_CITY { get; set; }
        [StringLength(100)]
        public string ALT_ADDRESS_STATE { get; set; }
        [StringLength(20)]
        public string ALT_ADDRESS_POSTALCODE { get; set; }
        [StringLength(100)]
        public string ALT_ADDRESS_COUNTRY { get; set; }
        public string DESCRIPTION { get; set; }
        [StringLength(150)]
        public string ACCOUNT_NAME { get; set; }
        public string ACCOUNT_DESCRIPTION { get; set; }
        /// <summary>
        /// These ids refer to other records by value only. No navigation property or foreign key
        /// attribute ties them together here, so nothing in this class checks that those records
        /// exist.
        /// </summary>
        public Nullable<long> CONTACT_ID { get; set; }
        public Nullable<long> ACCOUNT_ID { get; set; }
        public Nullable<long> OPPORTUNITY_ID { get; set; }
        [StringLength(255)]
        public string OPPORTUNITY_NAME { get; set; }
        /// <summary>
        /// The amount is stored as text of up to 50 characters, not as a number, so any code doing
        /// arithmetic with it must parse it and handle values that are not numeric.
        /// </summary>
        [StringLength(50)]
        public string OPPORTUNITY_AMOUNT { get; set; }
        [StringLength(255)]
        public string PORTAL_NAME { get; set; }
        [StringLength(255)]
        public string PORTAL_APP { get; set; }
        public Nullable<long> CAMPAIGN_ID { get; set; }
        public Nullable<long> TEAM_SET_ID { get; set; }
    }
}
