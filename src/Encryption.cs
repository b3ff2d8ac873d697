/*
 * AES-CBC encrypts UTF-8 text, returning Base64 of the fresh random IV followed by the ciphertext.
 */
using System;
using System.Security.Cryptography;

namespace Common
{
    public static class Encryption
    {
        internal static readonly byte[] Key = Convert.FromBase64String("bcuXGXz41z1vUjaf2VHeUvyxZYZNm1FrdhQ2c3v3Crg=");

        public static string SimpleEncrypt(string text, byte[] key)
        {
            using var aes = Aes.Create();
            // A null key falls back to the shared Key.
            aes.Key = key ?? Key;
            return Convert.ToBase64String([.. aes.IV, .. aes.EncryptCbc(System.Text.Encoding.UTF8.GetBytes(text), aes.IV)]);
        }
    }
}
