/*
 * Encrypts strings and byte arrays with Rijndael under a password and decrypts them again, and
 * GZip-compresses strings and byte arrays and restores them. Every encrypt and decrypt method
 * derives its key and IV from the password alone in the same way, and no key, IV or salt is stored
 * with the output. So a ciphertext round-trips only through the matching decrypt method with the
 * same password. The methods are static, share no state and work in pairs: EncryptStringToBytes
 * with DecryptStringFromBytes, EncryptBytes with DecryptBytes, ZipBytes with UnzipBytes, and
 * ZipStringToByte with UnzipByteToString.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    public class EncryptionUtils
    {
        /// <summary>
        /// Returns the text of plainText, encoded as UTF-8 (StreamWriter's default), encrypted
        /// under a key derived from parPassword. Null or empty text throws ArgumentNullException,
        /// and a null parPassword fails when its Length is read.
        /// </summary>
        public static byte[] EncryptStringToBytes(string plainText, string parPassword)
        {
            // Check arguments.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");

            // The salt is the ASCII text of the password's length, so it depends only on how many
            // characters the password has. For a 6-character password the salt is the single byte
            // of the character '6', and for a 12-character one it is the two bytes of "12". Each
            // decrypt method rebuilds the same salt the same way.
            byte[] bytesKey = Encoding.ASCII.GetBytes(parPassword.Length.ToString());
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(parPassword, bytesKey);
            byte[] encrypted;
            // Create an Rijndael object
            // with the specified key and IV.
            using (Rijndael rijAlg = Rijndael.Create())
            {
                // GetBytes continues one derived stream, so the 32-byte (256-bit) key comes first
                // and the IV is the next 16 bytes, matching Rijndael's default 128-bit block.
                // Every decrypt method must request the same sizes in the same order to get the
                // same pair.
                rijAlg.Key = pdb.GetBytes(32);
                rijAlg.IV = pdb.GetBytes(16);

                ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);


                // Create the streams used for encryption.
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    // The CryptoStream pads and writes its final block only when it is closed.
                    // Disposing the StreamWriter flushes it and closes the CryptoStream, which is
                    // why the bytes are taken only after the writer's using block ends.
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                        }
                        // ToArray still works after the closing chain has closed the MemoryStream,
                        // and it returns the whole padded ciphertext, a multiple of 16 bytes; 5
                        // bytes of text give 16, and 16 bytes give 32.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }
            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }
        /// <summary>
        /// Reverses EncryptStringToBytes: the same password rebuilds the same salt, key and IV.
        /// Null or empty cipherText throws ArgumentNullException, and a different password gives a
        /// different key and IV, so the original text does not come back.
        /// </summary>
        public static string DecryptStringFromBytes(byte[] cipherText, string parPassword)
        {
            // Check arguments.
            if (cipherText == null || cipherText.Length == 0)
                throw new ArgumentNullException("cipherText");

            // Declare the string used to hold
            // the decrypted text.
            string plaintext = null;

            byte[] bytesKey = Encoding.ASCII.GetBytes(parPassword.Length.ToString());
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(parPassword, bytesKey);
            
            // Create an Rijndael object
            // with the specified key and IV.

            using (Rijndael rijAlg = Rijndael.Create())
            {
                rijAlg.Key = pdb.GetBytes(32);
                rijAlg.IV = pdb.GetBytes(16);

                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for decryption.
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        // ReadToEnd pulls every block through the decryptor, which strips the
                        // padding after the last block, and decodes the bytes as text, UTF-8 by
                        // default, matching the writer used for encryption.
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))

                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();
                    }
                }
            }
            return plaintext;
        }

        /// <summary>
        /// Encrypts raw bytes with the same password derivation as the string methods, and
        /// DecryptBytes reverses it. No argument is checked: a null parPassword fails when its
        /// Length is read, and parData goes straight to the BinaryWriter.
        /// </summary>
        public static byte[] EncryptBytes(byte[] parData, string parPassword)
        {
            byte[] bytesKey = Encoding.ASCII.GetBytes(parPassword.Length.ToString());
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(parPassword, bytesKey);
            byte[] encrypted;
            // Create an Rijndael object
            // with the specified key and IV.
            using (Rijndael rijAlg = Rijndael.Create())
            {
                rijAlg.Key = pdb.GetBytes(32);
                rijAlg.IV = pdb.GetBytes(16);

                ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for encryption.
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        // BinaryWriter.Write(byte[]) writes the bytes as they are, with no length
                        // prefix, so the ciphertext holds only the padded data. Disposing the
                        // writer closes the CryptoStream and writes the final block before ToArray
                        // runs.
                        using (BinaryWriter swEncrypt = new BinaryWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(parData);
                        }
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }
            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }
        /// <summary>
        /// Reverses EncryptBytes and returns the original bytes with the padding removed; 16 bytes
        /// of ciphertext made from a 5-byte input give back those 5 bytes.
        /// </summary>
        public static byte[] DecryptBytes(byte[] parData, string parPassword)
        {
            byte[] bytesKey = Encoding.ASCII.GetBytes(parPassword.Length.ToString());
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(parPassword, bytesKey);

            // Create an Rijndael object
            // with the specified key and IV.

            using (Rijndael rijAlg = Rijndael.Create())
            {
                rijAlg.Key = pdb.GetBytes(32);
                rijAlg.IV = pdb.GetBytes(16);


                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for decryption.
                using (MemoryStream msDecrypt = new MemoryStream(parData))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (BinaryReader srDecrypt = new BinaryReader(csDecrypt))
                        {
                            using (MemoryStream stream = new MemoryStream())
                            {
                                // Copies the decrypted bytes in chunks of up to 1000 until Read
                                // returns 0, so the output size need not be known in advance. The
                                // return inside the usings disposes every stream only after
                                // ToArray has taken the bytes.
                                byte[] buffer = new byte[1000];
                                int count;
                                while ((count = srDecrypt.Read(buffer, 0, buffer.Length)) != 0)
                                {
                                    stream.Write(buffer, 0, count);
                                }
                                return stream.ToArray();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// GZip-compresses parData and returns the compressed bytes; UnzipBytes reverses it.
        /// </summary>
        public static byte[] ZipBytes(byte[] parData)
        {
            byte[] buffer = new byte[1024];
            int count;
            using (MemoryStream stream = new MemoryStream())
            {
                // The GZipStream writes its remaining data and footer only when it is disposed, so
                // stream.ToArray runs after this using block ends. ToArray works even though
                // disposing the GZipStream has closed the MemoryStream.
                using (GZipStream zipStream = new GZipStream(stream, CompressionMode.Compress))
                {
                    using (MemoryStream data = new MemoryStream(parData))
                    {
                        while ((count = data.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            zipStream.Write(buffer, 0, count);
                        }
                    }
                }
                return (stream.ToArray());
            }
        }
        /// <summary>
        /// Decompresses GZip data made by ZipBytes, reading 1024 bytes at a time until Read returns
        /// 0. Input that is not GZip makes the read throw InvalidDataException.
        /// </summary>
        public static byte[] UnzipBytes(byte[] parData)
        {
            byte[] buffer = new byte[1024];
            int count;
            using (MemoryStream stream = new MemoryStream(parData))
            {
                using (GZipStream zipStream = new GZipStream(stream, CompressionMode.Decompress))
                {
                    using (MemoryStream data = new MemoryStream())
                    {
                        while ((count = zipStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            data.Write(buffer, 0, count);
                        }
                        return (data.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Encodes parText as UTF-8 and compresses it the same way as ZipBytes; a null parText
        /// throws inside Encoding.GetBytes.
        /// </summary>
        public static byte[] ZipStringToByte(string parText)
        {
            byte[] buffer = new byte[1024];
            int count;
            using (MemoryStream stream = new MemoryStream())
            {
                using (GZipStream zipStream = new GZipStream(stream, CompressionMode.Compress))
                {
                    using (MemoryStream data = new MemoryStream(Encoding.UTF8.GetBytes(parText)))
                    {
                        while ((count = data.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            zipStream.Write(buffer, 0, count);
                        }
                    }
                }
                return (stream.ToArray());
            }
        }
        /// <summary>
        /// Decompresses like UnzipBytes and decodes the result as UTF-8, so it reverses
        /// ZipStringToByte. Zipping "é" stores its two UTF-8 bytes, and this method returns "é"
        /// again.
        /// </summary>
        public static string UnzipByteToString(byte[] parData)
        {
            byte[] buffer = new byte[1024];
            int count;
            using (MemoryStream stream = new MemoryStream(parData))
            {
                using (GZipStream zipStream = new GZipStream(stream, CompressionMode.Decompress))
                {
                    using (MemoryStream data = new MemoryStream())
                    {
                        while ((count = zipStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            data.Write(buffer, 0, count);
                        }
                        return (Encoding.UTF8.GetString(data.ToArray()));
                    }
                }
            }
        }
    }
}
