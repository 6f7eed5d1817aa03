/*
 * Holds one row linking a call to a contact through the Guid properties CALL_ID and CONTACT_ID,
 * along with the link's own created and modified fields, acceptance status and reminder flags. It
 * has no Table attribute, so its table name comes from the mapper's own naming convention.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class CALLS_CONTACTS
    {
        public               Guid       ID                         { get; set; }
        public               bool       DELETED                    { get; set; }
        public               Guid?      CREATED_BY                 { get; set; }
        public               DateTime   DATE_ENTERED               { get; set; }
        public               Guid?      MODIFIED_USER_ID           { get; set; }
        public               DateTime   DATE_MODIFIED              { get; set; }
        public               DateTime?  DATE_MODIFIED_UTC          { get; set; }
        public               Guid       CALL_ID                    { get; set; }
        public               Guid       CONTACT_ID                 { get; set; }
        /// <summary>
        /// REQUIRED and both reminder-sent flags are nullable bools, so a row can leave each one
        /// null, which is distinct from false.
        /// </summary>
        public               bool?      REQUIRED                   { get; set; }
        [StringLength(25)]
        public               string     ACCEPT_STATUS              { get; set; }
        public               bool?      EMAIL_REMINDER_SENT        { get; set; }
        public               bool?      SMS_REMINDER_SENT          { get; set; }
    }
}
