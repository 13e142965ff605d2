/*
 * Extension methods that GZip-compress a string's bytes and decompress GZip bytes back to raw
 * bytes. The two CompressGZip overloads differ only in the text encoding used, and Decompress does
 * not decode text, so callers must decode with the encoding used to compress.
 */
using System;
using System.IO;
using System.IO.Compression;

public static class Extensions
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] CompressGZip(this string @this)
        {
            // Encoding.Default depends on the runtime and platform, so these bytes may differ from
            // those made with an explicit encoding.
            byte[] byteData = System.Text.Encoding.Default.GetBytes(@this);
            MemoryStream memoryStream = new MemoryStream();

            using (memoryStream)

            {
                using (GZipStream gzipStream = new GZipStream(memoryStream, CompressionMode.Compress))
                {
                    gzipStream.Write(byteData, 0, byteData.Length);

                    // Closing the GZip stream writes its footer and also closes memoryStream,
                    // whose ToArray still returns the written bytes afterwards.
                    gzipStream.Close();

                }
                return memoryStream.ToArray();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] Decompress(this byte[] compressed_data)
        {
            MemoryStream output = new MemoryStream();

            using (MemoryStream input = new MemoryStream(compressed_data))
            {

                using (GZipStream dstream = new GZipStream(input, CompressionMode.Decompress))
                {
                    // Copies until the end of the GZip data; input that is not valid GZip makes
                    // this throw.
                    dstream.CopyTo(output);

                    output.Position = 0;
                }


            }
            return output.ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] CompressGZip(this string @this, System.Text.Encoding encoding)
        {
            byte[] byteData = encoding.GetBytes(@this);
            MemoryStream memoryStream = new MemoryStream();

            using (memoryStream)

            {
                using (GZipStream gzipStream = new GZipStream(memoryStream, CompressionMode.Compress))
                {
                    gzipStream.Write(byteData, 0, byteData.Length);
                    gzipStream.Close();
                    // Close has already flushed the footer, so the array holds a complete GZip
                    // stream.
                    return memoryStream.ToArray();
                }

            }
        }

    }
