using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    /// <summary>
    /// A company that is a customer, potential customer, or vendor that the organization interacts with. This table stores information about the account.
    /// </summary>
    [Table("ACCOUNTS")]
    public class ACCOUNT
    {
        /// <summary>
        /// Unique identifier of the account.
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Marked for deletion.
        /// </summary>
        public bool DELETED { get; set; }

        /// <summary>
        /// User who created the record.
        /// </summary>
        public long? CREATED_BY { get; set; }

        /// <summary>
        /// Date and time the record was created.
        /// </summary>
        public DateTime DATE_ENTERED { get; set; }

        /// <summary>
        /// User who modified the record.
        /// </summary>
        public long? MODIFIED_USER_ID { get; set; }

        /// <summary>
        /// Date and time that the record was modified.
        /// </summary>
        public DateTime DATE_MODIFIED { get; set; }

        /// <summary>
        /// Date and time that the record was modified. The date and time are displayed in Coordinated Universal Time (UTC), a standard time reference.
        /// </summary>
        public DateTime? DATE_MODIFIED_UTC { get; set; }

        /// <summary>
        /// Owner of the account.
        /// </summary>
        public long? ASSIGNED_USER_ID { get; set; }

        /// <summary>
        /// team
        /// </summary>
        public long? TEAM_ID { get; set; }

        /// <summary>
        /// Unique identifier for the account (sometimes referred to as the account number in other systems) that can be used to reference the account in other systems.
        /// </summary>
        [StringLength(30)]
        public string ACCOUNT_NUMBER { get; set; }

        /// <summary>
        /// Name of the account.
        /// </summary>
        [StringLength(150)]
        public string NAME { get; set; }

        /// <summary>
        /// Select the category that best describes the relationship between the account and your organization.
        /// </summary>
        [StringLength(25)]
        public string ACCOUNT_TYPE { get; set; }

        /// <summary>
        /// account
        /// </summary>
        public long? PARENT_ID { get; set; }

        /// <summary>
        /// Select the account's primary industry for use in profiling and financial analysis.
        /// </summary>
        [StringLength(25)]
        public string INDUSTRY { get; set; }

        /// <summary>
        /// account_annual_revenue_dom
        /// </summary>
        [StringLength(25)]
        public string ANNUAL_REVENUE { get; set; }

        /// <summary>
        /// Fax number of the account's main office.
        /// </summary>
        [StringLength(25)]
        public string PHONE_FAX { get; set; }

        /// <summary>
        /// Street address for billing purposes.
        /// </summary>
        [StringLength(150)]
        public string BILLING_ADDRESS_STREET { get; set; }

        /// <summary>
        /// City for billing purposes.
        /// </summary>
        [StringLength(100)]
        public string BILLING_ADDRESS_CITY { get; set; }

        /// <summary>
        /// State or province for billing purposes.
        /// </summary>
        [StringLength(100)]
        public string BILLING_ADDRESS_STATE { get; set; }

        /// <summary>
        /// ZIP Code or postal code for billing purposes.
        /// </summary>
        [StringLength(20)]
        public string BILLING_ADDRESS_POSTALCODE { get; set; }

        /// <summary>
        /// Country or region for billing purposes.
        /// </summary>
        [StringLength(100)]
        public string BILLING_ADDRESS_COUNTRY { get; set; }

        /// <summary>
        /// Type additional information to describe the account, such as an excerpt from the company's website.
        /// </summary>
        public string DESCRIPTION { get; set; }

        /// <summary>
        /// Select a category to indicate the relative quality of the account record.
        /// </summary>
        [StringLength(25)]
        public string RATING { get; set; }

        /// <summary>
        /// Main phone number for the account.
        /// </summary>
        [StringLength(25)]
        public string PHONE_OFFICE { get; set; }

        /// <summary>
        /// Alternate account phone number.
        /// </summary>
        [StringLength(25)]
        public string PHONE_ALTERNATE { get; set; }

        /// <summary>
        /// Type the primary email address for this account.
        /// </summary>
        [StringLength(100)]
        public string EMAIL1 { get; set; }

        /// <summary>
        /// Type an alternate email address for the account.
        /// </summary>
        [StringLength(100)]
        public string EMAIL2 { get; set; }

        /// <summary>
        /// Type the URL for the account's home page on the Internet. Example: http://www.contoso.com.
        /// </summary>
        [StringLength(255)]
        public string WEBSITE { get; set; }

        /// <summary>
        /// Select the category that best describes the account's ownership structure.
        /// </summary>
        [StringLength(100)]
        public string OWNERSHIP { get; set; }

        /// <summary>
        /// Type the number of employees that work at the account for use in financial performance analysis.
        /// </summary>
        [StringLength(10)]
        public string EMPLOYEES { get; set; }

        /// <summary>
        /// Type the Standard Industrial Classification (SIC) code that identifies the account's primary line of business, for use in financial performance analysis and reporting.
        /// </summary>
        [StringLength(10)]
        public string SIC_CODE { get; set; }

        /// <summary>
        /// Type the code for the account as listed on a stock or commodity exchange.
        /// </summary>
        [StringLength(10)]
        public string TICKER_SYMBOL { get; set; }

        /// <summary>
        /// Street address for shipping purposes.
        /// </summary>
        [StringLength(150)]
        public string SHIPPING_ADDRESS_STREET { get; set; }

        /// <summary>
        /// City for shipping purposes.
        /// </summary>
        [StringLength(100)]
        public string SHIPPING_ADDRESS_CITY { get; set; }

        /// <summary>
        /// State or province for shipping purposes.
        /// </summary>
        [StringLength(100)]
        public string SHIPPING_ADDRESS_STATE { get; set; }

        /// <summary>
        /// ZIP Code or postal code for shipping purposes.
        /// </summary>
        [StringLength(20)]
        public string SHIPPING_ADDRESS_POSTALCODE { get; set; }

        /// <summary>
        /// Country or region for shipping purposes.
        /// </summary>
        [StringLength(100)]
        public string SHIPPING_ADDRESS_COUNTRY { get; set; }

        /// <summary>
        /// Unique identifier for the campaign that generated a response.
        /// </summary>
        public long? CAMPAIGN_ID { get; set; }

        /// <summary>
        /// Security
        /// </summary>
        public long? TEAM_SET_ID { get; set; }
    }
}
