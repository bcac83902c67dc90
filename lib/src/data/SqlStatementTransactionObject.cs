/*
 * Work item that names a SQL statement by key, with its list of parameter rows and an optional
 * SqlParameterRow; addParameter stores an empty ParameterRow in place of null.
 */
using System;
using System.Collections;

namespace lib.data
{
    [Serializable]
    public class SqlStatementTransactionObject
    {
        public String sqlKey;
        public IList paramRows = new ArrayList();
        public SqlParameterRow sqlParam;

        public SqlStatementTransactionObject(String a_sql_key)
        {
            this.sqlKey = a_sql_key;
        }

        public void addParameter(ParameterRow a_row)
        {
            paramRows.Add((a_row == null) ? new ParameterRow() : a_row);
        }
    }
}
