/*
 * Collects an ordered list of work items for one transaction: SQL statement objects and the change
 * sets of DataSets or DataTables, with an optional control key and, for DataSets, an audit flag.
 * Each add method appends one new item at the end, so the items keep call order. mergeTransactions
 * joins several transactions into a new one. Change sets are copied with GetChanges when added, so
 * later edits to the source do not reach the item.
 */
using System;
using System.Collections;
using System.Data;

namespace lib.data
{
    [Serializable]
    public class Transaction
    {
        public IList transactions = new ArrayList();

        public Transaction()
        {
        }

        /// <summary>
        /// Appends the items of each argument in argument order and shares the same item objects.
        /// The inputs are left unchanged, and a null element in a_trans throws.
        /// </summary>
        public static Transaction mergeTransactions(params Transaction[] a_trans)
        {
            Transaction merged = new Transaction();
            foreach (Transaction t in a_trans)
            {
                foreach (Object o in t.transactions)
                {
                    merged.transactions.Add(o);
                }
            }
            return merged;
        }

        public void addSqlStatement(String a_stmt_key)
        {
            this.addSqlStatement(a_stmt_key, null);
        }

        public void addSqlStatement(String a_stmt_key, ParameterRow a_row)
        {
            this.addSqlStatement(a_stmt_key, a_row, null);
        }

        /// <summary>
        /// A null a_row becomes an empty ParameterRow inside SqlStatementTransactionObject, and a
        /// null a_sql_row leaves sqlParam null; the shorter overloads pass null for both.
        /// </summary>
        public void addSqlStatement(String a_stmt_key, ParameterRow a_row, SqlParameterRow a_sql_row)
        {
            SqlStatementTransactionObject sqlObj = new SqlStatementTransactionObject(a_stmt_key);
            sqlObj.addParameter(a_row);
            sqlObj.sqlParam = a_sql_row;
            this.addSqlStatement(sqlObj);
        }

        public void addSqlStatement(SqlStatementTransactionObject a_sql_obj)
        {
            this.transactions.Add(a_sql_obj);
        }

        public void addDataSet(DataSet a_dataset)
        {
            this.transactions.Add(new DataSetTransactionObject(a_dataset));
        }

        public void addDataSet(String a_control_key, DataSet a_dataset)
        {
            this.transactions.Add(new ControlDataSetTransactionObject(a_control_key, a_dataset));
        }

        public void addDataSetWithAuditTrail(String a_control_key, DataSet a_dataset)
        {
            this.transactions.Add(new ControlDataSetTransactionObject(a_control_key, a_dataset, true));
        }

        public void addDataTable(DataTable a_datatable)
        {
            this.transactions.Add(new DataTableTransactionObject(a_datatable));
        }

        public void addDataTable(String a_control_key, DataTable a_datatable)
        {
            this.transactions.Add(new ControlDataTableTransactionObject(a_control_key, a_datatable));
        }
    }
}
