/*
 * Serializable wrapper for the pending changes of a DataTable, taken at construction; dataTable is
 * null when there are none.
 */
using System;
using System.Data;


namespace lib.data
{
    [Serializable]
    public class DataTableTransactionObject
    {
        public DataTable dataTable;

        public DataTableTransactionObject(DataTable a_table)
        {            
            this.dataTable = a_table.GetChanges();
        }
    }
}
