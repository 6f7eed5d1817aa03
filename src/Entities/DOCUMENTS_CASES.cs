using System;

namespace CRM.DataAccess.Entities
{
    /// <summary>
    /// Link row tying one case to a document revision.
    /// </summary>
    public class DOCUMENTS_CASES
    {
        public Guid ID { get; set; }
    }
}
