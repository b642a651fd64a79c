/*
 * Turns a string into Base64 text with AES and back again. Both methods derive the key and IV the
 * same way, from the fixed passphrase and salt. Decrypt therefore only reverses output produced by
 * Encrypt in this class.
 */
using System;

namespace KeyManager {
    public class Cryptography {
        private static readonly string encryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

        public static string Encrypt(string encryptString ) {
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(encryptString);

            using(System.Security.Cryptography.Aes encryptor = System.Security.Cryptography.Aes.Create()) {
                // PBKDF2 runs over the passphrase and the fixed salt. The first 32 bytes become
                // the AES-256 key and the next 16 become the IV, so both methods must request them
                // in this order.
                System.Security.Cryptography.Rfc2898DeriveBytes pdb = new System.Security.Cryptography.Rfc2898DeriveBytes(encryptionKey, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c });
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using(System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                    using(System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, encryptor.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write)) {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        // Closing the crypto stream writes the final padded block. ms.ToArray must
                        // run after this, or the output is cut short.
                        cs.Close();
                    }
                    encryptString = Convert.ToBase64String(ms.ToArray());
                }
            }

            return encryptString;
        }

        public static string Decrypt(string cipherText) {
            // Base64 text never contains spaces, so any space is taken as a '+' that became a
            // space and is put back before decoding. Malformed Base64 throws FormatException, and
            // a wrong key or damaged data throws from the decrypting stream.
            cipherText = cipherText.Replace(" ", "+");
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            using(System.Security.Cryptography.Aes encryptor = System.Security.Cryptography.Aes.Create()) {
                System.Security.Cryptography.Rfc2898DeriveBytes pdb = new System.Security.Cryptography.Rfc2898DeriveBytes(encryptionKey, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c });
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using(System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                    using(System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, encryptor.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write)) {
                        cs.Write(cipherBytes, 0, cipherBytes.Length);
                        cs.Close();
                    }
                    cipherText = System.Text.Encoding.Unicode.GetString(ms.ToArray());
                }
            }

            return cipherText;
        }
    }
}
