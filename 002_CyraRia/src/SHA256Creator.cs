/*
 * Computes a lowercase hex HMAC-SHA256 of a string, using a key that changes every ten minutes of
 * local time.
 */
using System;
using System.Security.Cryptography;

public static class SHA256Creator
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string HmacSha256Digest(this string message, string secret = "")
        {
            int min = DateTime.Now.Minute;
            Byte[] secureKeyArray;
            Byte[] inputBytesArray;

            // Rounds the minute down to a multiple of ten, e.g. 47 becomes 40 and 5 becomes 0, so
            // the key stays the same within each ten-minute window.
            min -= min % 10;

            string dt1 = "HMAC_SECRET_PLACEHOLDER";
            secret = dt1 + DateTime.Now.ToString("yyyyMMdd") + min.ToString();


            var encoding = new System.Text.ASCIIEncoding();

            secureKeyArray = encoding.GetBytes(secret);
            inputBytesArray = encoding.GetBytes(message);

            using (var hmacsha256 = new HMACSHA256(secureKeyArray))
            {
                return BitConverter.ToString(hmacsha256.ComputeHash(inputBytesArray)).Replace("-", "").ToLower();
            }

        }


    }
