/*
 * Entity Framework entity holding a subset of the ORGANIZATION_DETAIL columns, keyed by OrgID
 * alone, so each OrgID appears at most once. Lookup values appear only as display strings, with no
 * industry, rating or type fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class ORGANIZATION_NOT_SEND_INVOICE_QUOTE
    {
        /// <summary>
        /// Code must set the key value before saving, because the database does not generate it.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None),Key]
        public long OrgID { get; set; }
        public long? UserID { get; set; }
        [StringLength(100)]
        public string ORGANIZATION_NAME { get; set; }
        [StringLength(201)]
        public string CONTACT_NAME { get; set; }
        public long? ContactID { get; set; }
        [StringLength(200)]
        public string COMPANY_WEBSITE { get; set; }
        [StringLength(25)]
        public string CONTACT_NUMBER { get; set; }
        [StringLength(100)]
        public string MEMBER_OF { get; set; }
        [StringLength(100)]
        public string PRIMARY_EMAIL { get; set; }
        [StringLength(61)]
        public string ASSIGN_TO { get; set; }
        [StringLength(200)]
        public string OFFICE_CITY { get; set; }
        [StringLength(50)]
        public string OFFICE_COUNTRY { get; set; }
    }
}
