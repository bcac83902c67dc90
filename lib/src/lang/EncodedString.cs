using lib.lang;

namespace lib.lang
{
    internal class EncodedString
    {
        internal static int Count()
        {
            return 0;
        }

        internal static object Current()
        {
            return null;
        }

        internal static void Init()
        {
        }

        internal static string Invert(string text)
        {
            var s = "";
            for (var index = 0; index < text.Length; index++)
            {
                s += (char)(255 - (byte)text[index]);
            }
            var result = s;
            return result;
        }

        internal static string Decode(string text)
        {
            var bytes = System.Convert.FromBase64String(text);
            var s = System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.Length);
            return s;
        }

        internal static void Enable(bool enabled)
        {
        }
    }
}
