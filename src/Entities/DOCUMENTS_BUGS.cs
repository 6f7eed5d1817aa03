using System;

namespace CRM.DataAccess.Entities
{
    /// <summary>
    /// Link row tying one bug to a document revision.
    /// </summary>
    public class DOCUMENTS_BUGS
    {
        public Guid ID { get; set; }
    }
}
