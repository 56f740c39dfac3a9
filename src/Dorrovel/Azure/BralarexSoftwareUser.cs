/*
 * Azure Table storage entity with chiave1 as partition key and applicazione as row key.
 */
using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.Storage.Table;

namespace Dorrovel.Azure
{
    public class BralarexSoftwareUser : TableEntity
    {
        public BralarexSoftwareUser(string chiave1, string applicazione = "")
        {
            this.PartitionKey = chiave1;
            this.RowKey = applicazione;
        }

        /// <summary>
        /// The table client needs this constructor to build entities from query results.
        /// </summary>
        public BralarexSoftwareUser() { }

    }
}
