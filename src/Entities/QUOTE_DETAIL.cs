/*
 * Holds a flat quote record that combines quote fields with contact, organization, assignee and
 * office and home address text, keyed by quote ID together with creation time.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace CRM.DataAccess.Entities
{
    public class QUOTE_DETAIL
    {
        public QUOTE_DETAIL()
        {
        }
        /// <summary>
        /// The key is composite, QuoteID at order 0 and DATE_CREATED at order 1, so one QuoteID can
        /// appear in several rows with different creation times; QuoteID is not database-generated
        /// and must be supplied.
        /// </summary>
        [Column(Order = 0), Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long QuoteID { get; set; }

        public long? CONTACT_ID { get; set; }
        public DateTime? VALID_UNTIL { get; set; }

        public long? OrgID { get; set; }

        [StringLength(250)]
        public string OFFICE_ADDRESS { get; set; }

        [StringLength(250)]
        public string HOME_ADDRESS { get; set; }

        [StringLength(250)]
        public string OFFICE_PO_BOX { get; set; }

        [StringLength(250)]
        public string HOME_PO_BOX { get; set; }

        [StringLength(50)]
        public string OFFICE_CITY { get; set; }

        [StringLength(50)]
        public string HOME_CITY { get; set; }

        [StringLength(50)]
        public string OFFICE_STATE { get; set; }

        [StringLength(50)]
        public string HOME_STATE { get; set; }

        [StringLength(50)]
        public string OFFICE_POSTAL_CODE { get; set; }

        [StringLength(50)]
        public string HOME_POSTAL_CODE { get; set; }

        [StringLength(50)]
        public string OFFICE_COUNTRY { get; set; }

        [StringLength(50)]
        public string HOME_COUNTRY { get; set; }

        [StringLength(250)]
        public string SUBJECT { get; set; }

        [StringLength(50)]
        public string QUOTE_STAGE_NAME { get; set; }

        [StringLength(100)]
        public string ORGANIZATION_NAME { get; set; }

        /// <summary>
        /// ASSIGN_TO holds assignee text of up to 61 characters beside the numeric ASSIGN_TO_ID,
        /// and nothing here keeps the two consistent.
        /// </summary>
        [StringLength(61)]
        public string ASSIGN_TO { get; set; }

        /// <summary>
        /// A nullable double, so an unset price stays null rather than zero.
        /// </summary>
        public double? TOTAL_PRICE { get; set; }

        public long? QUOTE_STAGE_ID { get; set; }

        public long? ASSIGN_TO_ID { get; set; }

        [StringLength(252)]
        public string CONTACT_NAME { get; set; }

        [StringLength(25)]
        public string CONTACT_NUMBER { get; set; }
        /// <summary>
        /// Non-nullable because it is part of the key; if never set it stays at DateTime.MinValue.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public DateTime DATE_CREATED { get; set; }
        public long? ITEM_ID { get; set; }
    }
}
