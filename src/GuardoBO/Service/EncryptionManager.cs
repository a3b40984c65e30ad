using System;
using System.Security.Cryptography;

namespace GuardoBO.Service
{
    /// <summary>
    /// Encrypts the settings export file: AES-256-CBC with a key derived from the program's
    /// passphrase. The file is the 16-byte IV followed by the cipher text.
    /// </summary>
    public static class EncryptionManager
    {
        private const string Passphrase = "GuardoBO.Settings.Export";
        private static readonly byte[] Salt = { 0x47, 0x75, 0x61, 0x72, 0x64, 0x6F, 0x42, 0x4F, 0x2E, 0x53, 0x65, 0x74, 0x74, 0x69, 0x6E, 0x67 };

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            // The same passphrase, salt and 10000 rounds give the same key on every call; changing
            // any of them leaves files written earlier undecryptable.
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(Passphrase, Salt, 10000))
            {
                aes.Key = kdf.GetBytes(32);
            }
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }

        public static byte[] EncryptByte(byte[] data)
        {
            using (Aes aes = CreateAes())
            {
                // Each call gets a new random IV, written in front of the cipher text where
                // DecryptByte reads it back.
                aes.GenerateIV();
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    byte[] cipher = enc.TransformFinalBlock(data, 0, data.Length);
                    // Example: 20 bytes of data pad to 32 bytes of cipher text, so the result is
                    // 16 + 32 = 48 bytes.
                    byte[] result = new byte[aes.IV.Length + cipher.Length];
                    Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                    Buffer.BlockCopy(cipher, 0, result, aes.IV.Length, cipher.Length);
                    return result;
                }
            }
        }

        /// <summary>
        /// Reverses EncryptByte; throws CryptographicException on a file it did not write.
        /// </summary>
        public static byte[] DecryptByte(byte[] data)
        {
            using (Aes aes = CreateAes())
            {
                // 32 is the IV plus one cipher block, the shortest output EncryptByte writes,
                // since even empty data pads to one block.
                if (data == null || data.Length < 32)
                {
                    throw new CryptographicException("Not an exported settings file.");
                }
                byte[] iv = new byte[16];
                Buffer.BlockCopy(data, 0, iv, 0, 16);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    return dec.TransformFinalBlock(data, 16, data.Length - 16);
                }
            }
        }
    }
}
