/*
 * Stores named parameter values in a Hashtable keyed by lower-cased names, so reads and writes
 * ignore the case of the name. A row is filled by typed addParameter calls, by merging another
 * row, or from a DataRow through createParameterRow. It is read back through the indexer, copied
 * into a DataRow, rendered as a one-row table through Library.toVFPXml, or written as a sorted
 * name=value list. The add and remove methods ignore names that Library.isEmpty rejects.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using lib.lang;
using lib.util;

namespace lib.data
{
    [Serializable]
    public class ParameterRow
    {
        /// <summary>
        /// Every key here is a lower-cased name: each add method lowers the name, and merging
        /// copies keys that were already lowered in the other row.
        /// </summary>
        private IDictionary data = new Hashtable();

        public int getParameterCount()
        {
            return data.Count;
        }

        /// <summary>
        /// Stores any object unchanged, DBNull included; createParameterRow uses this form for raw
        /// cell values.
        /// </summary>
        private void addParameter(String a_param, Object a_value)
        {
            if (!Library.isEmpty(a_param))
            {
                data[a_param.ToLower()] = a_value;
            }
        }

        /// <summary>
        /// A null or empty string is stored as null, so the indexer reads it back as null and toXml
        /// writes it as DBNull.
        /// </summary>
        public void addParameter(String a_param, String a_value)
        {
            if (!Library.isEmpty(a_param))
            {
                if (a_value == null || a_value == "")
                {
                    data[a_param.ToLower()] = null;
                }
                else
                {
                    data[a_param.ToLower()] = a_value;
                }
            }
        }

        public void addNullParameter(String a_param)
        {
            if (!Library.isEmpty(a_param))
            {
                data[a_param.ToLower()] = null;
            }
        }

        public void addParameter(String a_param, Decimal a_value)
        {
            if (!Library.isEmpty(a_param))
            {
                data[a_param.ToLower()] = a_value;
            }
        }

        public void addParameter(String a_param, DateTime a_value)
        {
            if (!Library.isEmpty(a_param))
            {
                data[a_param.ToLower()] = a_value;
            }
        }

        public void removeParameter(String a_param)
        {
            if (!Library.isEmpty(a_param))
            {
                data.Remove(a_param.ToLower());
            }
        }

        /// <summary>
        /// Copies each entry of a_row into this row and overwrites values under names that already
        /// exist. Keys are taken as they are, since a_row already lowered them. A null a_row is
        /// ignored.
        /// </summary>
        public void addParameter(ParameterRow a_row)
        {
            if (a_row != null)
            {
                IDictionaryEnumerator e = a_row.getEnumerator();
                while (e.MoveNext())
                {
                    data[e.Key] = e.Value;
                }
            }
        }

        /// <summary>
        /// The new row gets its own dictionary, but it refers to the same value objects.
        /// </summary>
        public ParameterRow Copy()
        {
            ParameterRow p = new ParameterRow();
            p.addParameter(this);
            return p;
        }

        /// <summary>
        /// Lowers the name before the lookup, and a missing name returns null instead of throwing;
        /// a null name fails on ToLower.
        /// </summary>
        public Object this[String a_param]
        {
            get
            {
                return data[a_param.ToLower()];
            }
        }

        /// <summary>
        /// Builds a one-row DataTable with one column per entry, typed from the value, with String
        /// for null or DBNull. A second pass over the same enumerator fills that row, storing null
        /// as DBNull. Both passes see the same key order because the dictionary does not change
        /// between them. An empty row returns an empty string without building a table.
        /// </summary>
        public String toXml()
        {
            if (this.data.Count == 0) return "";
            DataTable t = new DataTable();
            t.TableName = "";
            IDictionaryEnumerator e = this.getEnumerator();
            while (e.MoveNext())
            {
                    Object k = e.Key;
                    Object v = e.Value;
                    t.Columns.Add(new DataColumn(k.ToString(), v == null || v is DBNull ? typeof(String) : v.GetType()));
            }
            DataRow r = t.NewRow();
            e.Reset();
            while (e.MoveNext())
            {
                    Object k = e.Key;
                    Object v = e.Value;
                    r[k.ToString()] = v ?? DBNull.Value;
            }
            t.Rows.Add(r);
            return Library.toVFPXml(t);
        }

        public IDictionaryEnumerator getEnumerator()
        {
            return data.GetEnumerator();
        }

        /// <summary>
        /// Walks the destination's columns, not the parameters, so entries without a matching
        /// column are ignored and columns without an entry read as null. Example: with columns a
        /// and b and the parameter a=1, the full copy sets a to 1 and b to DBNull, while the
        /// non-null copy sets only a. A stored DBNull is not null, so both modes write it.
        /// </summary>
        private void copyToDataRow(DataRow a_dest_row, Boolean a_non_null_value_only)
        {
            foreach (DataColumn c in a_dest_row.Table.Columns)
            {
                if (!a_non_null_value_only || this[c.ColumnName] != null)
                {
                    a_dest_row[c.ColumnName] = this[c.ColumnName] ?? DBNull.Value;
                }
            }
        }

        public void copyToDataRow(DataRow a_dest_row)
        {
            copyToDataRow(a_dest_row, false);
        }

        public void copyNonNullValueToDataRow(DataRow a_dest_row)
        {
            copyToDataRow(a_dest_row, true);
        }

        public static ParameterRow createParameterRow(DataRow a_row)
        {
            return createParameterRow(a_row, false);
        }

        public static ParameterRow createParameterRow(DataRow a_row, Boolean a_nullable)
        {
            return createParameterRow(a_row, (String)null, a_nullable);
        }

        public static ParameterRow createParameterRow(DataRow a_row, String a_fields, Boolean a_nullable)
        {
            return createParameterRow(a_row, a_fields, a_nullable, DataRowVersion.Default);
        }

        /// <summary>
        /// A null field list means every column of the row's table. Otherwise a_fields is split on
        /// commas and each name is trimmed later, so "id, name" selects id and name.
        /// </summary>
        public static ParameterRow createParameterRow(DataRow a_row, String a_fields, Boolean a_nullable, DataRowVersion a_version)
        {
            if (a_fields == null)
            {
                //all fields
                IList columns = new ArrayList();
                foreach (DataColumn c in a_row.Table.Columns)
                {
                    columns.Add(c.ColumnName);
                }
                String[] fields = new String[columns.Count];
                columns.CopyTo(fields, 0);
                return createParameterRow(a_row, fields, a_nullable, a_version);
            }
            else
            {
                return createParameterRow(a_row, a_fields.Split(','), a_nullable, a_version);
            }
        }

        /// <summary>
        /// With a_nullable true, every listed field is added, and null cells are added as DBNull.
        /// With false, fields that are null in the requested row version are left out.
        /// </summary>
        private static ParameterRow createParameterRow(DataRow a_row, String[] a_fields, Boolean a_nullable, DataRowVersion a_version)
        {
            ParameterRow row = new ParameterRow();
            foreach (String field in a_fields)
            {
                String field_name = field.Trim();
                if (a_nullable)
                    row.addParameter(field_name, a_row[field_name, a_version]);
                else if (!a_row.IsNull(a_row.Table.Columns[field_name], a_version))
                    row.addParameter(field_name, a_row[field_name, a_version]);
            }
            return row;
        }

        /// <summary>
        /// Copies the entries into a SortedList so that the names come out in sorted order whatever
        /// the Hashtable order. Example: b=2 and a=1 give a=1,b=2, and a null value leaves nothing
        /// after its equals sign.
        /// </summary>
        public String toDataString()
        {
            SortedList c = new SortedList(data);
            StringBuilder sb = new StringBuilder();
            foreach (DictionaryEntry d in c)
            {
                if (sb.Length > 0)
                {
                    sb.Append(",");
                }
                sb.Append(d.Key).Append("=").Append(d.Value);
            }
            return sb.ToString();
        }

        public override String ToString()
        {
            return base.ToString() + ":" + toDataString();
        }
    }
}
