/*
 * Looks up a message by key for the current UI culture's name and fills its placeholders with the
 * given values.
 */
using System;
using System.Globalization;
using lib.util;

namespace lib.info
{
    public class ClientInfo
    {
        //--------------------------------------------------------
        public static String msg(String a_key, params String[] a_values)
        {
            return Library.msg(CultureInfo.CurrentUICulture.Name, a_key, a_values);
        }
    }
}
