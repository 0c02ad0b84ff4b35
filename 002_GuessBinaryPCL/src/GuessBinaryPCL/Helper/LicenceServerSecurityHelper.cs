/*
 * Fingerprints an object by serializing it to JSON and computing a Base64 HMAC-SHA1 over that
 * text, then compares the fingerprint or URI-escapes it. The JSON carries every serialized
 * property, so any change to a property value, name or order yields a different hash.
 */
using System;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace GuessBinaryPCL.Helper
{
    public static class LicenceServerSecurityHelper
    {
        /// <summary>
        /// Compares a hash with an objects hash. To protect licence against hacking
        /// if returns <code>true</code> object has not been modified
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <param name="hash">Hash to be compared with </param>
        /// <returns></returns>
        public static bool CompareObjectToHash(object obj, string hash)
        {
            // An exact, case-sensitive string comparison, so a null hash gives false.
            return GetHash(obj).Equals(hash);
        }

        /// <summary>
        /// Returns direct hash. Please see <code>GetEscapedHash</code>
        /// </summary>
        /// <param name="obj"><code>Object</code> to get hash of.</param>
        /// <returns></returns>
        public static string GetHash(object obj)
        {
            return GetHashString(GetJsonString(obj));
        }

        /// <summary>
        /// Returns Escaped (encoded) hash for online-service calls
        /// this is useful for protecting against hacking
        /// this should be used when sending requests. 
        /// See:
        /// EducationLicence.cs for details
        /// </summary>
        /// <param name="obj"><code>Object</code> to get hash of.</param>
        /// <returns></returns>
        public static string GetEscapedHash(object obj)
        {
            return Uri.EscapeUriString(GetHash(obj));
        }

        private static string GetHashString(string data)
        {
            var encoding = new byte[data.Length * 2];
            // Copies the UTF-16 code units in the platform's byte order, two bytes per character,
            // so the same text always gives the same bytes on one platform.
            Buffer.BlockCopy(data.ToCharArray(), 0, encoding, 0, encoding.Length);

            // The same bytes serve as both the HMAC key and the message, so the hash depends on
            // the JSON text alone.
            var hmac = new HMACSHA1(encoding);
            var hash = hmac.ComputeHash(encoding);
            return Convert.ToBase64String(hash);
        }

        private static string GetJsonString(object obj)
        {
            // Dates are converted to UTC and written in the "\/Date(ms)\/" form, so one instant
            // produces the same text whatever the device's time zone.
            var serializerSettings = new JsonSerializerSettings
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                DateFormatHandling = DateFormatHandling.MicrosoftDateFormat
            };

            return JsonConvert.SerializeObject(obj, serializerSettings);
        }
    }
}
