/*
 * Describes one delivery note with its organization, contact, type and sales order, an optional
 * carrier, invoice, assigned user and tracking number, and a delivery address. It also carries a
 * soft-delete flag and timestamps for entry and modification.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CRM.DataAccess.Entities
{
    public class DELIVERY_NOTE
    {
        public long ID { get; set; }
        public long ORGANIZATION_ID { get; set; }
        /// <summary>
        /// The delivery date may be null. ORGANIZATION_ID, CONTACT_ID, TYPE_ID and SALES_ORDER_ID
        /// are not nullable, so they always hold a value, which is zero if never set.
        /// </summary>
        public Nullable<System.DateTime> DELIVERY_DATE { get; set; }
        public long CONTACT_ID { get; set; }
        public long TYPE_ID { get; set; }
        public long SALES_ORDER_ID { get; set; }
        public Nullable<long> CARRIER_ID { get; set; }
        public Nullable<long> INVOICE_ID { get; set; }
        [StringLength(150)]
        public string TRACKING_NO { get; set; }
        public Nullable<long> ASSIGNED_USER_ID { get; set; }
        /// <summary>
        /// Each address part is optional and validated to at most 150 characters.
        /// </summary>
        [StringLength(150)]
        public string STREET { get; set; }
        [StringLength(150)]
        public string PO_BOX { get; set; }
        [StringLength(150)]
        public string ZIP { get; set; }
        [StringLength(150)]
        public string CITY { get; set; }
        [StringLength(150)]
        public string COUNTRY { get; set; }
        [StringLength(150)]
        public string STATE { get; set; }
        public Nullable<long> DELIVERY_NOTE_PRODUCT_ID { get; set; }
        public Nullable<bool> CREATED_BY { get; set; }
        public bool DELETED { get; set; }
        public System.DateTime DATE_ENTERED { get; set; }
        public Nullable<long> MODIFIED_USER_ID { get; set; }
        public System.DateTime DATE_MODIFIED { get; set; }
    }
}
