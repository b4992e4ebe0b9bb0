/*
 * Encrypts strings to Base64 text with Triple DES and decrypts them back. Both methods derive the
 * same key as the MD5 hash of the UTF-8 bytes of the hash field. Decrypt therefore only reverses
 * Encrypts while that field stays the same.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public class Encrypt : MonoBehaviour
{
    private static string hash = "ENCRYPTION_KEY_PLACEHOLDER";

    public static string Encrypts(string input)
    {
        byte[] data = UTF8Encoding.UTF8.GetBytes(input);
        using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
        {
            // MD5 gives 16 bytes, a length TripleDES accepts as a key.
            byte[] key = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(hash));
            // ECB mode uses no IV, so the key alone is enough to decrypt later. PKCS7 pads the
            // data to the 8-byte block size.
            using (TripleDESCryptoServiceProvider tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider() { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
            {
                byte[] result = tripleDESCryptoServiceProvider.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                return Convert.ToBase64String(result, 0, result.Length);
            }
        }
    }

    public static string Decrypt(string input)
    {
        // Throws FormatException when the input is not valid Base64.
        byte[] data = Convert.FromBase64String(input);
        using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
        {
            byte[] key = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(hash));
            using (TripleDESCryptoServiceProvider t = new TripleDESCryptoServiceProvider { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
            {
                byte[] resulte = t.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
                return UTF8Encoding.UTF8.GetString(resulte);
            }
        }
    }
}
