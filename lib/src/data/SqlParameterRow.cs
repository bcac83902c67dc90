/*
 * Holds a lookup generation mode and a table of replacement values keyed by lower-cased names, so
 * adding a value and checking for one ignore the case of the name; a null name throws on ToLower.
 * getSqlReplaceDictionary returns the live table, so changes made through it show up here.
 * toDataString lists the entries in Hashtable order as name=value pairs joined by commas.
 */
using System;
using System.Collections;
using System.Text;

namespace lib.data
{
    [Serializable]
    public class SqlParameterRow
    {
        public enum LookupGenerateMode { GenerateParam, GenerateSearchDisplay, GenerateSearchValue };

        public LookupGenerateMode lookupGenerateMode;
        private IDictionary sqlReplace = new Hashtable();

        public void addSqlReplaceParameter(String a_param, String a_value)
        {
            sqlReplace[a_param.ToLower()] = a_value;
        }

        public IDictionary getSqlReplaceDictionary()
        {
            return this.sqlReplace;
        }

        public Boolean containSqlReplaceParameter(String a_key)
        {
            return this.sqlReplace.Contains(a_key.ToLower());
        }

        public String toDataString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (DictionaryEntry d in sqlReplace)
            {
                if (sb.Length > 0)
                {
                    sb.Append(",");
                }
                sb.Append(d.Key).Append("=").Append(d.Value);
            }
            return sb.ToString();
        }
    }
}
