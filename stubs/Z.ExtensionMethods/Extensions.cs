/*
 * Stand-in for the Z.ExtensionMethods library, which no registry here serves: the string
 * extensions that the plugin calls.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Z.ExtensionMethods
{
    public static class Extensions
    {
        /// <summary>The first length characters, or the whole text when it is shorter.</summary>
        public static string Left(this string @this, int length)
        {
            return @this.Length <= length ? @this : @this.Substring(0, length);
        }

        /// <summary>The last length characters, or the whole text when it is shorter.</summary>
        public static string Right(this string @this, int length)
        {
            return @this.Length <= length ? @this : @this.Substring(@this.Length - length);
        }

        /// <summary>The text between the first before and the next after; empty when one is missing.</summary>
        public static string GetBetween(this string @this, string before, string after)
        {
            int start = @this.IndexOf(before, StringComparison.Ordinal);
            int end = start < 0 ? -1 : @this.IndexOf(after, start + before.Length, StringComparison.Ordinal);
            return end < 0 ? "" : @this.Substring(start + before.Length, end - start - before.Length);
        }

        public static string EncryptRSA(this string @this, string key)
        {
            using (var rsa = Rsa(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(@this), true));
        }

        public static string DecryptRSA(this string @this, string key)
        {
            using (var rsa = Rsa(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(@this), true));
        }

        /// <summary>The persisted key pair of a container named from the key, one fixed container for an empty key.</summary>
        private static RSACryptoServiceProvider Rsa(string key)
        {
            return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Z.ExtensionMethods." + key });
        }
    }
}
