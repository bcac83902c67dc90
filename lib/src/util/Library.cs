/*
 * Static helpers for the library: empty-string checks, message lookup in AppInfo.msgCache that
 * falls back to an AppException's text, error and debug output, and turning a DataTable into XML.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using lib.exception;
using lib.info;

namespace lib.util
{
    public class Library
    {
        //--------------------------------------------------------
        public static Boolean isEmpty(String a_value)
        {
            return a_value == null || a_value == "";
        }

        //--------------------------------------------------------
        public static String toNonZeroLengthString(String a_value)
        {
            // Maps both null and the empty string to null, and returns any other value unchanged.
            return isEmpty(a_value) ? null : a_value;
        }

        //--------------------------------------------------------
        public static String msg(String a_language, String a_reskey, String[] a_values)
        {
            // The cache is keyed first by language name and then by resource key. A missing
            // language, a null key or a non-string entry all lead to the fallback.
            IDictionary templates = AppInfo.msgCache[a_language] as IDictionary;
            String template = (templates == null || a_reskey == null) ? null : templates[a_reskey] as String;
            if (template != null)
            {
                return String.Format(template, a_values ?? new String[0]);
            }
            // Without a template, the exception's own message is used, e.g. Error.Test,a,b in the
            // tests.
            return new AppException(a_reskey, a_values).Message;
        }

        //--------------------------------------------------------
        public static void errHandle(Object a_sender, Exception a_ex)
        {
            Console.Error.WriteLine(a_sender.GetType() + ": " + a_ex);
        }

        //--------------------------------------------------------
        public static void debugOut(Object a_sender, Object a_msg, params Object[] a_params)
        {
            Debug.WriteLine(String.Format(Convert.ToString(a_msg), a_params), a_sender.GetType().Name);
        }

        //--------------------------------------------------------
        public static String toVFPXml(DataTable a_table)
        {
            DataSet ds = new DataSet("VFPData");
            // A copy is added because a DataTable that already belongs to a DataSet cannot join
            // another, so the caller's table is left untouched.
            ds.Tables.Add(a_table.Copy());
            StringWriter w = new StringWriter();
            ds.WriteXml(w);
            return w.ToString();
        }
    }
}
