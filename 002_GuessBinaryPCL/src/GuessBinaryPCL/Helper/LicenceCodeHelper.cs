/*
 * Converts licence codes between the raw eight-character form and a display form of two
 * four-character groups joined by " - ", and back again.
 */
using System;
using Newtonsoft.Json;

namespace GuessBinaryPCL.Helper
{
    public static class LicenceCodeHelper
    {
        /// <summary>
        /// Constructs cofigured string to be displayed from given code.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetConfiguredCodeString(string code)
        {
            // Shorter codes are returned untouched, and longer ones keep only their first eight
            // characters. For example, "ABCD1234" becomes "ABCD - 1234".
            if (code.Length < 8) // not being 8 means generation problem !
            {
                return code;
            }
            var first16 = code.Substring(0, 4);
            var second16 = code.Substring(4, 4);

            return first16 + " - " + second16;
        }

        /// <summary>
        /// Returns  a configuration code, 
        /// strips them of '-' and splits them into two strings and returns them in an array.
        /// </summary>
        /// <param name="codeString"></param>
        /// <returns></returns>
        public static string[] GetCodeStringsFromConfiguredCode(string codeString)
        {
            var firstCodePart = string.Empty;
            var secondCodePart = string.Empty;
            // Only an 11-character string containing " - " is split, and the parts are read from
            // fixed positions 0–3 and 7–10. So "ABCD - 1234" yields "ABCD" and "1234", while any
            // other input yields two empty strings.
            if (codeString != null && (codeString.Length == 11 && codeString.Contains(" - ")))
            {
                try
                {
                    firstCodePart = codeString.Substring(0, 4);
                    secondCodePart = codeString.Substring(7, 4);
                }
                catch (Exception) { }
            }
            return new[] { firstCodePart, secondCodePart };
        }
    }
}
