/*
 * Encrypts a string with DES and returns the ciphertext as Base64. jiemi reverses this: it decodes
 * the Base64, decrypts, and reads the result as UTF-8. Both methods use the same key and IV, so
 * only their output round-trips.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
namespace norneto
{
    public class jiajiemi
    {

        //加密
        public string jiami(string value) //加密
        {
            // Empty input yields an empty string rather than ciphertext; jiemi does the same, so
            // "" round-trips.
            if (string.IsNullOrEmpty(value))
                return "";
            else
            {
                byte[] Key = { 0x4A, 0x77, 0x77, 0x2B, 0x6E, 0x45, 0x7C, 0x33 };
                byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                byte[] data = Encoding.UTF8.GetBytes(value);
                //转换加密
                DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();

                MemoryStream mstream = new MemoryStream();
                CryptoStream cstream = new CryptoStream(mstream, descsp.CreateEncryptor(Key, IV), CryptoStreamMode.Write);


                cstream.Write(data, 0, data.Length);
                // Writes the padded final block; without it the output would lack its last block.
                cstream.FlushFinalBlock();

                return Convert.ToBase64String(mstream.ToArray());
            }
        }

        //解密 与加密调用一样

        public string jiemi(string value) //解密
        {
            if (string.IsNullOrEmpty(value))
                return "";
            else
            {
                byte[] Key = { 0x4A, 0x77, 0x77, 0x2B, 0x6E, 0x45, 0x7C, 0x33 };
                byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                // Throws FormatException for text that is not Base64; data encrypted under a
                // different key usually fails at FlushFinalBlock with a padding error.
                byte[] data = Convert.FromBase64String(value);

                //转换解密
                DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();

                MemoryStream mstream = new MemoryStream();
                CryptoStream cstream = new CryptoStream(mstream, descsp.CreateDecryptor(Key, IV), CryptoStreamMode.Write);


                cstream.Write(data, 0, data.Length);
                cstream.FlushFinalBlock();

                return Encoding.UTF8.GetString(mstream.ToArray());
            }
        }

    }
}
