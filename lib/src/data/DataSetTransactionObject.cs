/*
 * Serializable wrapper for the pending changes of a DataSet, taken at construction; dataset is
 * null when there are none.
 */
using System;
using System.Data;


namespace lib.data
{
    [Serializable]
    public class DataSetTransactionObject
    {
        public DataSet dataset;

        public DataSetTransactionObject(DataSet a_dataset)
        {            
            this.dataset = a_dataset.GetChanges();
        }
    }
}
