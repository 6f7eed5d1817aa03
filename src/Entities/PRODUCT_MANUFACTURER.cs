/*
 * Holds one manufacturer record: a numeric ID, nullable audit timestamps and user references, and
 * free-text contact and address fields, each capped by a StringLength attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class PRODUCT_MANUFACTURER
    {
        public PRODUCT_MANUFACTURER()
        {
        }
        public long ID { get; set; }
        /// <summary>
        /// Both timestamps are nullable, so a record can exist with no entry or modification time
        /// set.
        /// </summary>
        public DateTime? DATE_ENTERED { get; set; }
        public DateTime? DATE_MODIFIED { get; set; }
        /// <summary>
        /// CREATED_BY and ASSIGNED_TO are bare numeric IDs with no navigation property, so no
        /// related entity is reachable through this class.
        /// </summary>
        public long? CREATED_BY { get; set; }
        public long? ASSIGNED_TO { get; set; }
        /// <summary>
        /// Name, description and website share the 500-character cap; the remaining contact fields
        /// are limited to between 50 and 200.
        /// </summary>
        [StringLength(500)]
        public string MANUFACTURER_NAME { get; set; }
        [StringLength(500)]
        public string DESCRIPTION { get; set; }
        [StringLength(500)]
        public string WEBSITE { get; set; }
        [StringLength(50)]
        public string PHONE { get; set; }
        [StringLength(100)]
        public string EMAIL { get; set; }
        [StringLength(200)]
        public string STREET { get; set; }
        [StringLength(50)]
        public string POBOX { get; set; }
        [StringLength(50)]
        public string CITY { get; set; }
        [StringLength(50)]
        public string STATE { get; set; }
        [StringLength(50)]
        public string POSTAL_CODE { get; set; }
        [StringLength(50)]
        public string COUNTRY { get; set; }
    }
}
