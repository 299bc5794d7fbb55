using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringExtensions
    {
        private const string DefaultKeyContainer = "Obsalin.TalleTix";

        public static string Left(this string text, int length) => text.Substring(0, Math.Max(0, Math.Min(length, text.Length)));

        public static string Right(this string text, int length) => text.Substring(text.Length - Math.Max(0, Math.Min(length, text.Length)));

        /// <summary>The text between the first <paramref name="start"/> and the next <paramref name="end"/> after it; empty when either is missing.</summary>
        public static string GetBetween(this string text, string start, string end)
        {
            var i = text.IndexOf(start, StringComparison.Ordinal);
            if (i < 0) return "";
            i += start.Length;
            var j = end.Length == 0 ? text.Length : text.IndexOf(end, i, StringComparison.Ordinal);
            return j < 0 ? "" : text.Substring(i, j - i);
        }

        /// <summary>The part before the last separator; the whole text when there is none.</summary>
        public static string SplitBeforeLast(this string text, string separator)
        {
            var i = text.LastIndexOf(separator, StringComparison.Ordinal);
            return i < 0 ? text : text.Substring(0, i);
        }

        /// <summary>The part after the last separator (with it when asked); the whole text when there is none.</summary>
        public static string SplitLast(this string text, string separator, bool withSeparator)
        {
            var i = text.LastIndexOf(separator, StringComparison.Ordinal);
            return i < 0 ? text : text.Substring(withSeparator ? i : i + separator.Length);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options) => text.Split(new[] { separator }, options);

        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }

        private static RSACryptoServiceProvider Rsa(string key) =>
            new RSACryptoServiceProvider(new CspParameters { KeyContainerName = string.IsNullOrEmpty(key) ? DefaultKeyContainer : key });
    }
}
