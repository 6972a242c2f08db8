/*
 * Turns a string into a Base64 token and back using a passphrase. Encrypt draws a fresh random
 * salt and IV, derives a 32-byte key from the passphrase and salt with PBKDF2, encrypts the UTF-8
 * bytes with Rijndael in CBC mode, and lays the token out as salt, then IV, then ciphertext.
 * Decrypt splits that layout at fixed 32-byte offsets, derives the same key again, and decrypts
 * the rest. The two methods share only the constants, so both must keep the same sizes, iteration
 * count and cipher settings for existing tokens to stay readable.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace AlraTro.Services
{
    public static class EncryptionService
    {
        /// <summary>
        /// Used in bits for the key, the cipher block and the random salt and IV; divided by 8 it
        /// gives the 32-byte lengths Decrypt uses as split offsets.
        /// </summary>
        private const int Keysize = 256;
        /// <summary>
        /// PBKDF2 iteration count; changing it makes tokens made before the change derive a
        /// different key and fail to decrypt.
        /// </summary>
        private const int DerivationIterations = 1000;

        /// <summary>
        /// Encrypts plain text using AES-256-CBC with a random salt and IV.
        /// Returns Base64-encoded result: [Salt(32)] + [IV(32)] + [CipherText]
        /// </summary>
        public static string Encrypt(string plainText, string passPhrase)
        {
            // A new salt and IV on each call mean the same text and passphrase give a different
            // token every time.
            var saltStringBytes = Generate256BitsOfRandomEntropy();
            var ivStringBytes = Generate256BitsOfRandomEntropy();
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            var password = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, DerivationIterations);
            var keyBytes = password.GetBytes(Keysize / 8);

            // BlockSize equals Keysize, so the block and IV are 32 bytes, matching the 32-byte IV
            // generated above.
            using (var symmetricKey = new RijndaelManaged
            {
                BlockSize = Keysize,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            })
            using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, ivStringBytes))
            using (var memoryStream = new MemoryStream())
            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
            {
                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                // Writes the last padded block, which would otherwise be missing from the stream.
                // A 5-byte text pads to one 32-byte block, so the token is 32 + 32 + 32 = 96
                // bytes, or 128 Base64 characters.
                cryptoStream.FlushFinalBlock();

                var cipherTextBytes = saltStringBytes;
                cipherTextBytes = cipherTextBytes.Concat(ivStringBytes).ToArray();
                cipherTextBytes = cipherTextBytes.Concat(memoryStream.ToArray()).ToArray();

                memoryStream.Close();
                cryptoStream.Close();

                return Convert.ToBase64String(cipherTextBytes);
            }
        }

        /// <summary>
        /// Decrypts a Base64-encoded string that was encrypted with <see cref="Encrypt"/>.
        /// </summary>
        public static string Decrypt(string cipherText, string passPhrase)
        {
            // Invalid Base64 throws FormatException; Decrypt has no catch, so this and any
            // cryptographic error reach the caller.
            var cipherTextBytesWithSaltAndIv = Convert.FromBase64String(cipherText);
            var saltStringBytes = cipherTextBytesWithSaltAndIv.Take(Keysize / 8).ToArray();
            var ivStringBytes = cipherTextBytesWithSaltAndIv.Skip(Keysize / 8).Take(Keysize / 8).ToArray();
            // Everything after the first 64 bytes is ciphertext. An input shorter than 64 bytes
            // leaves the salt or IV too short, and building the key or decryptor throws.
            var cipherTextBytes = cipherTextBytesWithSaltAndIv.Skip(Keysize / 8 * 2).Take(cipherTextBytesWithSaltAndIv.Length - Keysize / 8 * 2).ToArray();

            var password = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, DerivationIterations);
            var keyBytes = password.GetBytes(Keysize / 8);

            using (var symmetricKey = new RijndaelManaged
            {
                BlockSize = Keysize,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            })
            using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, ivStringBytes))
            using (var memoryStream = new MemoryStream(cipherTextBytes))
            using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
            {
                // With the padding removed, the plaintext is never longer than the ciphertext, so
                // this buffer is big enough. decryptedByteCount keeps only the bytes that were
                // actually produced.
                var plainTextBytes = new byte[cipherTextBytes.Length];
                var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);

                memoryStream.Close();
                cryptoStream.Close();

                return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
            }
        }

        private static byte[] Generate256BitsOfRandomEntropy()
        {
            // Returns 32 bytes from the cryptographic random generator, used here for both the
            // salt and the IV.
            var randomBytes = new byte[Keysize / 8];
            using (var rngCsp = new RNGCryptoServiceProvider())
            {
                rngCsp.GetBytes(randomBytes);
            }
            return randomBytes;
        }
    }
}
