/*
 * Wraps DeflateStream to compress or decompress data between two streams. The helper methods
 * return a deflate wrapper that leaves the underlying stream open. Compress and Decompress copy
 * data through that wrapper in 2000-byte chunks. The result is raw deflate data with no zip or
 * gzip header.
 */
using System.IO;
using System.IO.Compression;

namespace lib.util
{
    public class ZipCompression
    {
        private const int BufferSize = 2000;

        //////////////////////////////////////////////////////////
        public ZipCompression()
        {
        }

        //////////////////////////////////////////////////////////
        public static Stream compressStream(Stream a_output)
        {
            // Passing true leaves a_output open after the deflate stream is disposed, so the
            // caller still owns it.
            return new DeflateStream(a_output, CompressionMode.Compress, true);
        }

        //////////////////////////////////////////////////////////
        public static Stream decompressStream(Stream a_input)
        {
            return new DeflateStream(a_input, CompressionMode.Decompress, true);
        }

        //////////////////////////////////////////////////////////
        public static void Compress(Stream a_input, Stream a_output)
        {
            using (Stream output_zip = compressStream(a_output))
            {
                int read;
                byte[] data = new byte[BufferSize];

                while ((read = a_input.Read(data, 0, BufferSize)) > 0)
                {
                    output_zip.Write(data, 0, read);
                }
                // Closing writes the final compressed block into a_output; disposal at the end of
                // the using block would also do this.
                output_zip.Close();
            }
        }

        //////////////////////////////////////////////////////////
        public static void Decompress(Stream a_input, Stream a_output)
        {
            using (Stream input_zip = decompressStream(a_input))
            {
                int read;
                byte[] data = new byte[BufferSize];

                while ((read = input_zip.Read(data, 0, BufferSize)) > 0)
                {
                    a_output.Write(data, 0, read);
                }
                input_zip.Close();
            }
        }
    }
}
