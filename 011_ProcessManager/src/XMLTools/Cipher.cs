using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace ProcessManager.XMLTools
{
    /// <summary>
    /// AES Encryption Library
    /// </summary>
    public class Cipher
    {
        public static void CreateFileEncrypt(string text, string filename)
        {
            string plainText = Cipher.Encrypt(text);
            StreamWriter sw = new StreamWriter(filename, false);
            sw.Write(plainText);
            sw.Close();
        }
        public static string Encrypt(string text)
        {
            string result = Cipher.Encrypt(text, "<encryption-password>", 1000);
            return result;
        }

        public static string GetPlainTextforDecryptFile(string filename)
        {
            StreamReader sr = new StreamReader(filename);
            string lineAux = sr.ReadToEnd();
            sr.Close();
            return Cipher.Decrypt(lineAux);
        }

        public static string Decrypt(string text)
        {
            return Cipher.Decrypt(text, "<encryption-password>", 1000);
        }
        /// <summary>
        /// Encrypt the given string using AES.  The string can be decrypted using 
        /// Decrypt().  The password parameters must match.
        /// </summary>
        /// <param name="PlainText">The text to encrypt.</param>
        /// <param name="Password">A password used to generate a key for encryption.</param>
        /// <param name="Times">Number of iterations to do. Ex: 3</param>
        private static string Encrypt(string PlainText, string Password, int Times)
        {
            return Encrypt(PlainText, Password, Password, "SHA512", Times, Password, 256);
        }

        /// <summary>
        /// Decrypt the given string.  Assumes the string was encrypted using 
        /// Encrypt(), using an identical password.
        /// </summary>
        /// <param name="PlainText">The text to decrypt.</param>
        /// <param name="Password">A password used to generate a key for decryption.</param>
        /// <param name="Times">Number of iterations to do. Ex: 3</param>
        private static string Decrypt(string PlainText, string Password, int Times)
        {
            return Decrypt(PlainText, Password, Password, "SHA512", Times, Password, 256);
        }

        /// <summary>
        /// Encrypt the given string using AES.  The string can be decrypted using 
        /// Decrypt().  The password parameters must match.
        /// </summary>
        /// <param name="PlainText">The text to encrypt.</param>
        /// <param name="Password">A password used to generate a key for encryption.</param>
        /// <param name="SaltValue">Salt value.</param>
        /// <param name="hashAlgorithm">Hash algorithm.</param>
        /// <param name="PasswordIterations">Password iterations. IMPORTANT: Do not 
        /// use a value that is too big. It takes too long to generate the password. 
        /// Ex: 3</param>
        /// <param name="InitialVector">Initial vector text; its characters are folded 
        /// into 16 bytes.</param>
        /// <param name="KeySize">Size of encryption key in bits. Allowed values are: 
        /// 128, 192, and 256.</param>
        private static string Encrypt(string PlainText, string Password, string SaltValue, 
            string hashAlgorithm, int PasswordIterations, string InitialVector, int KeySize)
        {
            try
            {
                byte[] IV = new byte[16];
                int i = 0;
                foreach (char c in InitialVector)
                {
                    IV[i++ % 16] += (byte)c;
                }

                byte[] SaltValueBytes = Encoding.ASCII.GetBytes(SaltValue);
                byte[] plainTextBytes = Encoding.UTF8.GetBytes(PlainText);

                PasswordDeriveBytes derivedPassword = new PasswordDeriveBytes(Password, 
                    SaltValueBytes, hashAlgorithm, PasswordIterations);

                byte[] keyBytes = derivedPassword.GetBytes(KeySize / 8);

                RijndaelManaged symmetricKey = new RijndaelManaged();
                symmetricKey.Mode = CipherMode.CBC;

                ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, IV);

                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, 
                    CryptoStreamMode.Write);
                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                cryptoStream.FlushFinalBlock();
                byte[] cipherTextBytes = memoryStream.ToArray();
                memoryStream.Close();
                cryptoStream.Close();
                string CipherText = Convert.ToBase64String(cipherTextBytes);
                return CipherText;
            }
            catch
            {
                throw new System.ArgumentException();
            }
        }

        /// <summary>
        /// Decrypt the given string.  Assumes the string was encrypted using 
        /// Encrypt(), using an identical password.
        /// </summary>
        /// <param name="PlainText">The text to decrypt.</param>
        /// <param name="Password">A password used to generate a key for decryption.</param>
        /// <param name="SaltValue">Salt value used for encryption.</param>
        /// <param name="HashAlgorithm">Hash algorithm.</param>
        /// <param name="PasswordIterations">Password iterations. IMPORTANT: Do not 
        /// use a value that is too big. It takes too long to generate the password. 
        /// Ex: 3</param>
        /// <param name="InitialVector">Initial vector text; its characters are folded 
        /// into 16 bytes.</param>
        /// <param name="KeySize">Size of encryption key in bits. Allowed values are: 
        /// 128, 192, and 256.</param>
        private static string Decrypt(string PlainText, string Password, string SaltValue, 
            string HashAlgorithm, int PasswordIterations, string InitialVector, int KeySize)
        {
            try
            {
                byte[] IV = new byte[16];
                int i = 0;
                foreach (char c in InitialVector)
                {
                    IV[i++ % 16] += (byte)c;
                }

                byte[] SaltValueBytes = Encoding.ASCII.GetBytes(SaltValue);
                byte[] cipherTextBytes = Convert.FromBase64String(PlainText);

                PasswordDeriveBytes derivedPassword = new PasswordDeriveBytes(Password,
                    SaltValueBytes, HashAlgorithm, PasswordIterations);

                byte[] keyBytes = derivedPassword.GetBytes(KeySize / 8);

                RijndaelManaged symmetricKey = new RijndaelManaged();
                symmetricKey.Mode = CipherMode.CBC;

                ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, IV);

                MemoryStream memoryStream = new MemoryStream(cipherTextBytes);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, 
                    CryptoStreamMode.Read);

                byte[] plainTextBytes = new byte[cipherTextBytes.Length];

                int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);

                memoryStream.Close();
                cryptoStream.Close();

                string decryptedMessage = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);

                return decryptedMessage;
            }
            catch
            {
                throw new System.ArgumentException();
            }
        }
    }
}
