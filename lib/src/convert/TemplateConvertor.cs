/*
 * Fills placeholders in template strings. A regular expression built from a start tag and an end
 * tag finds each placeholder, and a TemplateMatchEvaluator subclass turns the captured key into
 * text taken from a DataRow, a DateTime, an IDictionary or a StringDictionary. Every public
 * overload wraps its data in the matching evaluator and ends in the MatchEvaluator overload, which
 * runs Regex.Replace. Each evaluator keeps the tags, so a key it cannot resolve is written back as
 * start tag, key and end tag, which leaves that placeholder unchanged.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Text.RegularExpressions;
using lib.lang;

namespace lib.convert
{
    public class TemplateConvertor
    {
        /// <summary>
        /// These are the default tags for the overloads that take none; getTag escapes them only
        /// when the pattern is built.
        /// </summary>
        private static String StartTag = EncodedString.Decode("ewA=");
        private static String EndTag = EncodedString.Decode("fQA=");

        /// <summary>
        /// Rewrites a tag through a fixed sequence of character replacements so that it can sit
        /// inside the pattern built by convertTemplate as literal text. Each Replace works on the
        /// output of the previous one, so reordering the calls changes the result.
        /// </summary>
        private static String getTag(String a_tag)
        {
            String result = a_tag;
            result = result.Replace(EncodedString.Decode("XAA="), EncodedString.Decode("XABcAA=="));
            result = result.Replace(EncodedString.Decode("WwA="), EncodedString.Decode("XABbAA=="));
            result = result.Replace(EncodedString.Decode("XQA="), EncodedString.Decode("XABdAA=="));
            result = result.Replace(EncodedString.Decode("ewA="), EncodedString.Decode("XAB7AA=="));
            result = result.Replace(EncodedString.Decode("fQA="), EncodedString.Decode("XAB9AA=="));
            result = result.Replace(EncodedString.Decode("KAA="), EncodedString.Decode("XAAoAA=="));
            result = result.Replace(EncodedString.Decode("KQA="), EncodedString.Decode("XAApAA=="));
            result = result.Replace(EncodedString.Decode("IAA="), EncodedString.Decode("XABzAA=="));
            result = result.Replace(EncodedString.Decode("JAA="), EncodedString.Decode("XAAkAA=="));
            result = result.Replace(EncodedString.Decode("KgA="), EncodedString.Decode("XAAqAA=="));
            result = result.Replace(EncodedString.Decode("KwA="), EncodedString.Decode("XAArAA=="));
            result = result.Replace(EncodedString.Decode("PwA="), EncodedString.Decode("XAA/AA=="));
            result = result.Replace(EncodedString.Decode("fAA="), EncodedString.Decode("XAB8AA=="));
            result = result.Replace(EncodedString.Decode("XgA="), EncodedString.Decode("XABeAA=="));
            result = result.Replace(EncodedString.Decode("LgA="), EncodedString.Decode("XAAuAA=="));
            return result;
        }


        /// <summary>
        /// Builds the pattern as the escaped start tag, an encoded opening piece, the escaped start
        /// and end tags again, an encoded closing piece and the escaped end tag.
        /// TemplateMatchEvaluator.match reads a named group from each match, so these pieces must
        /// define that group. Regex.Replace calls a_eval once per match and splices in what it
        /// returns. A null template returns null before any tag is escaped.
        /// </summary>
        public static String convertTemplate(String a_start_tag, String a_end_tag, String a_template_string, MatchEvaluator a_eval)
        {
            if (a_template_string != null)
            {
                String start = getTag(a_start_tag);
                String end = getTag(a_end_tag);
                String regex = start + EncodedString.Decode("KAA/ADwAawBlAHkAPgBbAF4A") + start + end + EncodedString.Decode("XQArACkA") + end;
                return Regex.Replace(a_template_string,regex, a_eval);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the default tags, and each placeholder key is treated as a date format string.
        /// </summary>
        public static String convertTemplate(String a_template_string, DateTime a_date)
        {
            return convertTemplate(StartTag, EndTag, a_template_string, a_date);
        }

        /// <summary>
        /// The evaluator gets the same tags as the pattern so that it can rebuild a placeholder it
        /// fails to format.
        /// </summary>
        public static String convertTemplate(String a_start_tag, String a_end_tag, String a_template_string, DateTime a_date)
        {
            DateTimeMaskTemplateMatchEvaluator eval = new DateTimeMaskTemplateMatchEvaluator(a_start_tag, a_end_tag, a_date);
            return convertTemplate(a_start_tag, a_end_tag, a_template_string, new MatchEvaluator(eval.match));
        }

        /// <summary>
        /// Uses the default tags, and each placeholder key names a column of a_data.
        /// </summary>
        public static String convertTemplate(String a_template_string, DataRow a_data)
        {
            return convertTemplate(StartTag, EndTag, a_template_string, a_data);
        }

        public static String convertTemplate(String a_start_tag, String a_end_tag, String a_template_string, DataRow a_data)
        {
            DataRowTemplateMatchEvaluator eval = new DataRowTemplateMatchEvaluator(a_start_tag, a_end_tag, a_data);
            return convertTemplate(a_start_tag, a_end_tag, a_template_string, new MatchEvaluator(eval.match));
        }

        public static String convertTemplate(String a_template_string, IDictionary a_data)
        {
            return convertTemplate(StartTag, EndTag, a_template_string, a_data);
        }

        public static String convertTemplate(String a_start_tag, String a_end_tag, String a_template_string, IDictionary a_data)
        {
            DictionaryTemplateMatchEvaluator eval = new DictionaryTemplateMatchEvaluator(a_start_tag, a_end_tag, a_data);
            return convertTemplate(a_start_tag, a_end_tag, a_template_string, new MatchEvaluator(eval.match));
        }

        /// <summary>
        /// Unlike the DateTime, DataRow and IDictionary forms, this one has no default-tag
        /// overload, so callers must pass tags.
        /// </summary>
        public static String convertTemplate(String a_start_tag, String a_end_tag, String a_template_string, StringDictionary a_data)
        {
            StringDictionaryTemplateMatchEvaluator eval = new StringDictionaryTemplateMatchEvaluator(a_start_tag, a_end_tag, a_data);
            return convertTemplate(a_start_tag, a_end_tag, a_template_string, new MatchEvaluator(eval.match));
        }

        /// <summary>
        /// Resolves a key as a column name of the row's table. A missing column gives back the
        /// placeholder, and a present one gives the raw cell value, which match turns into text
        /// with ToString, so DBNull becomes an empty string. Example: with a column Name holding
        /// Ann, the Name placeholder becomes Ann, while an Age placeholder stays as written.
        /// </summary>
        class DataRowTemplateMatchEvaluator : TemplateMatchEvaluator
        {
            private DataRow data;
            private String startTag;
            private String endTag;

            public DataRowTemplateMatchEvaluator(String a_start_tag, String a_end_tag, DataRow a_data)
            {
                this.data = a_data;
                this.startTag = a_start_tag;
                this.endTag = a_end_tag;
            }
            public override object getKeyValue(string a_key)
            {
                if (!data.Table.Columns.Contains(a_key))
                {
                    return startTag + a_key + endTag;
                }
                else
                {
                    return data[a_key];
                }
            }
        }

        class DateTimeMaskTemplateMatchEvaluator : TemplateMatchEvaluator
        {
            private DateTime data;
            private String startTag;
            private String endTag;
            /// <summary>
            /// This culture is built from an encoded name for each evaluator instance, and it
            /// decides the culture-dependent parts of the formatted date, such as month names.
            /// </summary>
            private IFormatProvider format = System.Globalization.CultureInfo.CreateSpecificCulture(EncodedString.Decode("ZQBuAC0AVQBTAA=="));

            public DateTimeMaskTemplateMatchEvaluator(String a_start_tag, String a_end_tag, DateTime a_data)
            {
                this.data = a_data;
                this.startTag = a_start_tag;
                this.endTag = a_end_tag;
            }
            /// <summary>
            /// Uses the key itself as a DateTime format string and upper-cases the result, so a key
            /// of MMM gives the month abbreviation in capitals. A key that the formatter rejects
            /// throws, and the evaluator falls back to the placeholder text.
            /// </summary>
            public override object getKeyValue(string a_key)
            {
                try
                {
                    return data.ToString(a_key, this.format).ToUpper();
                }
                catch (Exception)
                {
                    return startTag + a_key + endTag;
                }
            }
        }

        /// <summary>
        /// Looks the key up exactly as captured, so with a default Hashtable, keys that differ only
        /// in case do not match. A key stored with a null value yields an empty string, not the
        /// placeholder.
        /// </summary>
        class DictionaryTemplateMatchEvaluator : TemplateMatchEvaluator
        {
            private IDictionary data;
            private String startTag;
            private String endTag;

            public DictionaryTemplateMatchEvaluator(String a_start_tag, String a_end_tag, IDictionary a_data)
            {
                this.data = a_data;
                this.startTag = a_start_tag;
                this.endTag = a_end_tag;
            }

            public override object getKeyValue(string a_key)
            {
                if (!data.Contains(a_key))
                {
                    return startTag + a_key + endTag;
                }
                else
                {
                    return data[a_key];
                }
            }
        }

        /// <summary>
        /// Uses the same lookup on a StringDictionary, whose keys compare without regard to case,
        /// so a placeholder finds its entry whatever the case of its key.
        /// </summary>
        class StringDictionaryTemplateMatchEvaluator : TemplateMatchEvaluator
        {
            private StringDictionary data;
            private String startTag;
            private String endTag;

            public StringDictionaryTemplateMatchEvaluator(String a_start_tag, String a_end_tag, StringDictionary a_data)
            {
                this.data = a_data;
                this.startTag = a_start_tag;
                this.endTag = a_end_tag;
            }

            public override object getKeyValue(string a_key)
            {
                if (!data.ContainsKey(a_key))
                {
                    return startTag + a_key + endTag;
                }
                else
                {
                    return data[a_key];
                }
            }
        }
    }

    /// <summary>
    /// Base for the evaluators. match reads the named key group of a Regex match and passes it to
    /// getKeyValue, then turns null into an empty string and any other value into its ToString
    /// text, which becomes the replacement.
    /// </summary>
    public abstract class TemplateMatchEvaluator
    {
        public abstract Object getKeyValue(String a_key);

        public String match(Match match)
        {
            Object v = getKeyValue(match.Groups[EncodedString.Decode("awBlAHkA")].Value);
            return (v==null) ? "" : v.ToString();
        }
    }
}
