using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace OracleProfiler
{
    /// <summary>
    /// Encrypts text under a key and IV derived from an id; Cripta and Decripta wrap the bytes in
    /// Base64. Decryption needs only the same id, in any letter case.
    /// </summary>
    class Security
    {
        public static byte[] CriptaByte(string id, string testo)
        {
            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] keyArray = CalcolaHash(id, enc, 32);
            byte[] ivArray = CalcolaHash(id, enc, 16);
            byte[] r = EncryptStringToBytes(testo, keyArray, ivArray);
            return r;
        }

        public static string Cripta(string id, string testo)
        {
            return Convert.ToBase64String(CriptaByte(id, testo));
        }

        public static string Decripta(string id, string dati)
        {
            return DecriptaByte(id, Convert.FromBase64String(dati));
        }

        public static string DecriptaByte(string id, byte[] dati)
        {
            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] keyArray = CalcolaHash(id, enc, 32);
            byte[] ivArray = CalcolaHash(id, enc, 16);
            return DecryptStringFromBytes(dati, keyArray, ivArray);
        }

        /// <summary>
        /// SHA-1 yields 20 bytes. With lx 32, bytes 20-31 stay zero; with lx 16, the first 16 bytes
        /// are taken.
        /// </summary>
        private static byte[] CalcolaHash(string idutente, ASCIIEncoding enc, int lx)
        {
            SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider();
            // The id is lowercased and ASCIIEncoding turns each non-ASCII char into '?', so ids
            // differing only in case or only in non-ASCII letters give the same key and IV.
            byte[] tmp = sha.ComputeHash(enc.GetBytes(idutente.ToLower()));
            byte[] keyArray = new byte[lx];
            for (int w = 0; w < lx && w < tmp.Length; w++)
            {
                keyArray[w] = tmp[w];
            }
            return keyArray;
        }

        private static byte[] EncryptStringToBytes(string plainText, byte[] Key, byte[] IV)
        {
            // Check arguments. 
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length <= 0)
                throw new ArgumentNullException("Key");
            byte[] encrypted;
            // Create an Rijndael object 
            // with the specified key and IV. 
 
            using (Rijndael rijAlg = Rijndael.Create())
            {
                rijAlg.Key = Key;
                rijAlg.IV = IV;

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for encryption. 
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        // Text is written as UTF-16; DecryptStringFromBytes must read it with the
                        // same encoding.
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt,Encoding.Unicode))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                        }
                        // Disposing the writer closes the CryptoStream, which writes the final
                        // padded block; the array is taken only afterwards so that block is
                        // included.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }


            // Return the encrypted bytes from the memory stream. 
            return encrypted;

        }

        private static string DecryptStringFromBytes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Check arguments. 
            if (cipherText == null || cipherText.Length <= 0)
                throw new ArgumentNullException("cipherText");

            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("Key");

            if (IV == null || IV.Length <= 0)
                throw new ArgumentNullException("Key");

            // Declare the string used to hold 
            // the decrypted text. 
            string plaintext = null;
            // Create an Rijndael object 
            // with the specified key and IV. 
            using (Rijndael rijAlg = Rijndael.Create())
            {
                rijAlg.Key = Key;
                rijAlg.IV = IV;

                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for decryption. 
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {

                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt, Encoding.Unicode))
                        {
                            // Read the decrypted bytes from the decrypting stream and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }

            }

            return plaintext;

        }
    }
}
