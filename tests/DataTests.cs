/*
 * Exercises ParameterRow lookups, copies and merges, and its conversions to and from DataRows,
 * text and XML. It then checks the order and content of the objects a Transaction collects. Test
 * parallelization is turned off for the whole assembly, which keeps tests that change static
 * AppInfo state from overlapping.
 */
using System;
using System.Data;
using System.IO;
using lib.data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataTests
{
    [Fact]
    public void ParameterRowAddLookupRemoveCopyAndMerge()
    {
        ParameterRow p = new ParameterRow();
        p.addParameter("Name", "a");
        p.addParameter("", "ignored");
        p.addParameter("Empty", "");
        p.addParameter("Amount", 1.5m);
        // An empty name is ignored but an empty value is kept, so three parameters remain.
        Assert.Equal(3, p.getParameterCount());
        // Names match regardless of case, and an empty value reads back as null.
        Assert.Equal("a", p["NAME"]);
        Assert.Null(p["empty"]);
        p.removeParameter("AMOUNT");
        Assert.Null(p["amount"]);

        ParameterRow other = new ParameterRow();
        other.addParameter("name", "b");
        other.addParameter("X", "y");
        ParameterRow copy = p.Copy();
        copy.addParameter(other);
        Assert.Equal("a", p["name"]);
        // The merge overwrote name in the copy only. The text form uses lower-cased names, and
        // Amount is gone after its removal.
        Assert.Equal("empty=,name=b,x=y", copy.toDataString());
    }

    [Fact]
    public void ParameterRowFromAndToDataRow()
    {
        DataTable t = new DataTable();
        t.Columns.Add("A", typeof(String));
        t.Columns.Add("B", typeof(int));
        t.Columns.Add("C", typeof(String));
        t.Rows.Add("x", 1, null);
        t.AcceptChanges();
        DataRow r = t.Rows[0];
        // B now has current value 2 and original value 1, and C is null.
        r["B"] = 2;

        Assert.Equal("a=x,b=2", ParameterRow.createParameterRow(r).toDataString());
        // Names in the list are trimmed, and true keeps the null C as DBNull.Value, which gives
        // two parameters.
        ParameterRow withNulls = ParameterRow.createParameterRow(r, "A, C", true);
        Assert.Equal(2, withNulls.getParameterCount());
        Assert.Equal(DBNull.Value, withNulls["c"]);
        Assert.Contains("<a>x</a>", withNulls.toXml());
        // The original version gives B as 1, and false leaves out the null C.
        Assert.Equal("b=1", ParameterRow.createParameterRow(r, "B,C", false, DataRowVersion.Original).toDataString());

        ParameterRow p = new ParameterRow();
        p.addParameter("a", "new");
        DataRow dest = t.NewRow();
        dest["B"] = 5;
        // Only values that p holds are copied, so B keeps 5.
        p.copyNonNullValueToDataRow(dest);
        Assert.Equal("new", dest["A"]);
        Assert.Equal(5, dest["B"]);
        p.copyToDataRow(dest);
        // copyToDataRow also clears the columns p has no value for.
        Assert.True(dest.IsNull("B"));
    }

    [Fact]
    public void ParameterRowToXmlReadsBack()
    {
        ParameterRow p = new ParameterRow();
        p.addParameter("Code", "A&B");
        p.addParameter("Amount", 12.5m);
        p.addNullParameter("Empty");
        DataSet ds = new DataSet();
        ds.ReadXml(new StringReader(p.toXml()));
        Assert.Equal("VFPData", ds.DataSetName);
        DataRow r = ds.Tables[0].Rows[0];
        // Reading the XML back restores the escaped ampersand, under lower-cased column names.
        Assert.Equal("A&B", r["code"]);
        // The amount comes back as text, so it is parsed with the invariant culture.
        Assert.Equal(12.5m, Convert.ToDecimal(r["amount"], System.Globalization.CultureInfo.InvariantCulture));
        Assert.Equal("", new ParameterRow().toXml());
    }

    [Fact]
    public void TransactionCarriesChangedRowsInOrder()
    {
        DataSet ds = new DataSet();
        DataTable t = ds.Tables.Add("T");
        t.Columns.Add("A");
        t.Rows.Add("old");
        ds.AcceptChanges();
        // One row is unchanged and one is added, so only the added row counts as a change.
        t.Rows.Add("new");

        Transaction tran = new Transaction();
        SqlParameterRow replace = new SqlParameterRow();
        replace.addSqlReplaceParameter("TableName", "T");
        tran.addSqlStatement("sql.key", null, replace);
        tran.addDataSet(ds);
        tran.addDataSet("ctl", ds);
        tran.addDataSetWithAuditTrail("ctl", ds);
        tran.addDataTable(t);
        tran.addDataTable("ctl", t);

        SqlStatementTransactionObject sql = (SqlStatementTransactionObject)tran.transactions[0];
        Assert.Equal("sql.key", sql.sqlKey);
        // A null parameter set still leaves one empty ParameterRow.
        Assert.Equal(0, ((ParameterRow)sql.paramRows[0]).getParameterCount());
        Assert.True(sql.sqlParam.containSqlReplaceParameter("TableName"));
        // Only the changed row travels with the data set.
        Assert.Equal(1, ((DataSetTransactionObject)tran.transactions[1]).dataset.Tables["T"].Rows.Count);
        ControlDataSetTransactionObject plain = (ControlDataSetTransactionObject)tran.transactions[2];
        ControlDataSetTransactionObject audit = (ControlDataSetTransactionObject)tran.transactions[3];
        Assert.Equal("ctl", plain.controlKey);
        Assert.False(plain.auditEnabled);
        Assert.True(audit.auditEnabled);
        Assert.Equal("new", ((DataTableTransactionObject)tran.transactions[4]).dataTable.Rows[0]["A"]);
        ControlDataTableTransactionObject table = (ControlDataTableTransactionObject)tran.transactions[5];
        Assert.Equal("ctl", table.controlKey);
        Assert.Equal(1, table.dataTable.Rows.Count);

        Transaction second = new Transaction();
        second.addSqlStatement("other");
        Transaction merged = Transaction.mergeTransactions(tran, second);
        // Six objects come from tran and one from second, kept as the same instances and in that
        // order.
        Assert.Equal(7, merged.transactions.Count);
        Assert.Same(tran.transactions[0], merged.transactions[0]);
        Assert.Same(second.transactions[0], merged.transactions[6]);
    }
}
