/*
 * Serializable work item holding a control key, an audit flag and a copy of only the pending
 * changes of a DataSet. Both constructors go through init, and the shorter one sets the flag to
 * false. GetChanges is taken at construction, and dataset is null when the DataSet has no changes.
 */
using System;
using System.Data;

namespace lib.data
{
    [Serializable]
    public class ControlDataSetTransactionObject
    {
        public DataSet dataset;
        public Boolean auditEnabled;
        public String controlKey;

        public ControlDataSetTransactionObject(String a_control_key, DataSet a_dataset)
        {
            init(a_control_key, a_dataset, false);
        }

        public ControlDataSetTransactionObject(String a_control_key, DataSet a_dataset, Boolean a_audit)
        {
            init(a_control_key,a_dataset,a_audit);
        }
        
        private void init(String a_control_key, DataSet a_dataset, Boolean a_audit)
        {
            this.controlKey = a_control_key;
            this.dataset = a_dataset.GetChanges();
            this.auditEnabled = a_audit;
        }
    }
}
