/*
 * Azure Table storage entity whose partition key is a name and whose row key is empty unless one
 * is given.
 */
using Microsoft.WindowsAzure;
using Microsoft.WindowsAzure.Storage.Table;

namespace Dorrovel.Azure
{
    public class BralarexSoftware : TableEntity
    {

        public BralarexSoftware(string Nome, string riga = "")
        {
            this.PartitionKey = Nome;

            this.RowKey = riga;

        }

        public BralarexSoftware()
        {


        }
    }
}
