/*
 * Serializable pairing of a control key with a copy of a table's pending changes, taken at
 * construction; dataTable is null when the table has none.
 */
using System;
using System.Data;

namespace lib.data
{
    [Serializable]
    public class ControlDataTableTransactionObject
    {
        public DataTable dataTable;
        public String controlKey;
        
        public ControlDataTableTransactionObject(String a_control_key, DataTable a_table)
        {
			this.controlKey = a_control_key;
			this.dataTable = a_table.GetChanges();
        }
        
    }
}
