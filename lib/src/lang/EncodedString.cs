/*
 * Decode turns base64 text into bytes and reads them as UTF-16 little-endian, two bytes per
 * character; every EncodedString.Decode call in the library goes through it. Invert maps each
 * character to 255 minus its low byte. Count, Current, Init and Enable return fixed values or do
 * nothing.
 */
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
                // The byte cast keeps only the low eight bits, so 'A' (65) becomes char 190.
                s += (char)(255 - (byte)text[index]);
            }
            return s;
        }

        internal static string Decode(string text)
        {
            var bytes = System.Convert.FromBase64String(text);
            return System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.Length);
        }

        internal static void Enable(bool enabled)
        {
        }
    }
}
