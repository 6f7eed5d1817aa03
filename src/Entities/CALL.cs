/*
 * Holds one row of call data as plain public get/set properties, with the Table attribute naming
 * CALLS as its table and StringLength attributes capping the text columns. The class has no logic,
 * so values are stored and returned exactly as set. Nullable types mark the columns that may be
 * empty. The non-nullable ones always hold a value, which is 0, false or DateTime.MinValue if
 * never assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    /// <summary>
    /// A mapper that reads data annotations takes the table name CALLS from this attribute, not
    /// from the class name CALL.
    /// </summary>
    [Table("CALLS")]
    public class CALL
    {
        /// <summary>
        /// A new instance starts at 0, and nothing in this class assigns it.
        /// </summary>
        public        long      ID                                  { get; set; }
        public        bool      DELETED                             { get; set; }
        public        long?     CREATED_BY                          { get; set; }
        /// <summary>
        /// DATE_ENTERED and DATE_MODIFIED are non-nullable, so an instance that never sets them
        /// holds DateTime.MinValue, while DATE_MODIFIED_UTC stays null.
        /// </summary>
        public        DateTime  DATE_ENTERED                        { get; set; }
        public        long?     MODIFIED_USER_ID                    { get; set; }
        public        DateTime  DATE_MODIFIED                       { get; set; }
        public        DateTime? DATE_MODIFIED_UTC                   { get; set; }
        public        long?     ASSIGNED_USER_ID                    { get; set; }
        public        long?     TEAM_ID                             { get; set; }
        /// <summary>
        /// StringLength only declares the limit: a longer value is accepted on assignment and
        /// rejected only when annotation validation runs.
        /// </summary>
        [StringLength(150)]
        public        string    NAME                                { get; set; }
        public        int?      DURATION_HOURS                      { get; set; }
        public        int?      DURATION_MINUTES                    { get; set; }
        /// <summary>
        /// Start date, start time and end date are separate nullable properties, and this class
        /// does not keep them consistent with each other or with the duration fields.
        /// </summary>
        public        DateTime? DATE_START                          { get; set; }
        public        DateTime? TIME_START                          { get; set; }
        public        DateTime? DATE_END                            { get; set; }
        [StringLength(25)]
        public        string    PARENT_TYPE                         { get; set; }
        public        long?     PARENT_ID                           { get; set; }
        [StringLength(25)]
        public        string    STATUS                              { get; set; }
        [StringLength(25)]
        public        string    DIRECTION                           { get; set; }
        public        int?      REMINDER_TIME                       { get; set; }
        public        string    DESCRIPTION                         { get; set; }
        [StringLength(255)]
        public        string    OUTLOOK_ID                          { get; set; }
        public        long?     TEAM_SET_ID                         { get; set; }
        public        int?      EMAIL_REMINDER_TIME                 { get; set; }
        public        int?      SMS_REMINDER_TIME                   { get; set; }
        [StringLength(25)]
        public        string    REPEAT_TYPE                         { get; set; }
        public        int?      REPEAT_INTERVAL                     { get; set; }
        [StringLength(7)]
        public        string    REPEAT_DOW                          { get; set; }
        public        DateTime? REPEAT_UNTIL                        { get; set; }
        public        int?      REPEAT_COUNT                        { get; set; }
        public        long?     REPEAT_PARENT_ID                    { get; set; }
        [StringLength(25)]
        public        string    RECURRING_SOURCE                    { get; set; }
        /// <summary>
        /// As a nullable bool this has three distinct states (null, false and true), so an unset
        /// value is not the same as false.
        /// </summary>
        public        bool?     ALL_DAY_EVENT                       { get; set; }
  }
}
