/*
 * Holds one row linking a call to a user by the Guids CALL_ID and USER_ID. It uses the same layout
 * as the contact and lead link classes, plus a REMINDER_DISMISSED flag. Like them, it has no Table
 * attribute, so the table name comes from the mapper's convention.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class CALLS_USERS
    {
        public               Guid       ID                         { get; set; }
        public               bool       DELETED                    { get; set; }
        public               Guid?      CREATED_BY                 { get; set; }
        public               DateTime   DATE_ENTERED               { get; set; }
        public               Guid?      MODIFIED_USER_ID           { get; set; }
        public               DateTime   DATE_MODIFIED              { get; set; }
        public               DateTime?  DATE_MODIFIED_UTC          { get; set; }
        public               Guid       CALL_ID                    { get; set; }
        public               Guid       USER_ID                    { get; set; }
        public               bool?      REQUIRED                   { get; set; }
        [StringLength(25)]
        public               string     ACCEPT_STATUS              { get; set; }
        /// <summary>
        /// REMINDER_DISMISSED appears only in this link class. As a nullable bool, null is a
        /// separate state from an explicit false.
        /// </summary>
        public               bool?      REMINDER_DISMISSED         { get; set; }
        public               bool?      EMAIL_REMINDER_SENT        { get; set; }
        public               bool?      SMS_REMINDER_SENT          { get; set; }
    }
}
