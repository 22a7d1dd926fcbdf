/*
 * Wraps .NET cryptography behind string-in, string-out helpers that log exceptions through Logger
 * and return an empty string or false rather than throwing. AES encryption generates a fresh
 * random key and IV on every call and stores them, Base64 encoded, in instance fields that the
 * Key, IV and AESFileLine properties expose. A caller must therefore read those properties after
 * an encrypt call and before the next one on the same instance. The AES decrypt overloads take
 * that key and IV back explicitly. Further helpers cover DES with a caller-supplied key, RSA with
 * key XML from resources, Base64 decoding, and keyed hashing with a matching check.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Security.Permissions;
using System.Security.Principal;

namespace MinoZo
{

    internal class Crypto
    {
        /// <summary>
        /// Base64 of the 32-byte key from the latest AES encrypt. It is XML-escaped when
        /// AESEncryptToken set it and plain when AESEncrypt did. It is left unchanged if the
        /// encrypt threw before reaching the assignment.
        /// </summary>
        private string _aes_key_64 = "";
        /// <summary>
        /// Base64 of the 16-byte IV from the latest AES encrypt, always 24 characters, with the
        /// same escaping and failure rules as _aes_key_64.
        /// </summary>
        private string _iv_64 = "";

        /// <summary>
        /// XML fragment built only by AESEncrypt, wrapping Key and IV nodes; AESEncryptToken leaves
        /// it as it was.
        /// </summary>
        private string _aes_file_line = "";
        internal Crypto()
        {
        }

        internal string Key
        {
            get { return _aes_key_64; }
        }

        internal string IV
        {
            get { return _iv_64; }
        }
        internal string AESFileLine
        {
            get { return _aes_file_line; }
        }

        /// <summary>
        /// DES-encrypts UTF-8 text with the fixed 8-byte IV below, in the provider's default CBC
        /// mode with PKCS7 padding, then Base64-encodes the result and passes it through
        /// Utilities.EncodeURL. The key's UTF-8 bytes must be exactly 8 long, e.g. "abcdefgh"; any
        /// other length, or a null key, throws, is logged and yields "". Null or empty input
        /// returns "" without logging.
        /// </summary>
        internal string EncryptStringData(string stringToEncrypt, string sEncryptionKey)
        {
            string sret = "";
            byte[] key = new byte[0];
            byte[] IV = {0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef};

            try
            {
                if (false == string.IsNullOrEmpty(stringToEncrypt))
                {
                    key = Encoding.UTF8.GetBytes(sEncryptionKey);
                    DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                    byte[] inputByts = System.Text.Encoding.UTF8.GetBytes(stringToEncrypt);
                    var ms = new MemoryStream();

                    var cs = new CryptoStream(ms, des.CreateEncryptor(key, IV), CryptoStreamMode.Write);
                    cs.Write(inputByts, 0, inputByts.Length);
                    // FlushFinalBlock writes the padded last block, so ms must be read only after
                    // it. A 3-byte input becomes 8 cipher bytes and a 12-character Base64 string.
                    cs.FlushFinalBlock();

                    var urlEncoded = Convert.ToBase64String(ms.ToArray());
                    sret = Utilities.EncodeURL(urlEncoded);
                    cs.Dispose();
                    ms.Dispose();
                    des.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                sret = "";
            }
            return sret;
        }

        /// <summary>
        /// Performs the same AES-256-CBC encryption as AESEncrypt, but the ciphertext and the
        /// stored Key and IV each pass through XMLUtilities.XMLEscape, and AESFileLine is not
        /// updated. Returns "" on failure.
        /// </summary>
        internal string AESEncryptToken(string plainText)
        {
            // ==============================================================
            // AES Encryption Request
            // ==============================================================
            string base64EncodedEncryptedText = "";
            try
            {
                SymmetricAlgorithm mobjCryptoService = null;
                // Create resolves the algorithm from the name held in this resource. An
                // unrecognized name returns null, so the next line throws and the method returns
                // "" from the catch.
                mobjCryptoService = SymmetricAlgorithm.Create(Properties.Resources.AesCryptoServiceProvider);
                mobjCryptoService.Mode = CipherMode.CBC;
                mobjCryptoService.Padding = PaddingMode.PKCS7;
                // A 128-bit block gives a 16-byte IV, and a 256-bit key is 32 bytes.
                mobjCryptoService.BlockSize = 128;
                mobjCryptoService.KeySize = 256;
                mobjCryptoService.FeedbackSize = 128;

                var originalMessage = (new UTF8Encoding()).GetBytes(plainText);

                // The parameterless CreateEncryptor uses the algorithm's own Key and IV, which are
                // generated randomly because none were assigned.
                ICryptoTransform encryptor = mobjCryptoService.CreateEncryptor();
                var memoryStream = new MemoryStream();
                var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
                cryptoStream.Write(originalMessage, 0, originalMessage.Length);
                // Ciphertext length is the UTF-8 length rounded up to the next multiple of 16,
                // because PKCS7 always adds padding: 5 bytes give 16, and exactly 16 give 32.
                cryptoStream.FlushFinalBlock();
                var encryptedBytes = memoryStream.ToArray();

                memoryStream.Close();
                cryptoStream.Close();

                base64EncodedEncryptedText = Convert.ToBase64String(encryptedBytes);
                base64EncodedEncryptedText = XMLUtilities.XMLEscape(base64EncodedEncryptedText);

                // Key and IV are read from the same instance that built the encryptor, so they are
                // the values that encrypted this text. Nowhere else keeps them, so a caller must
                // read Key and IV to decrypt later.
                byte[] mKey = mobjCryptoService.Key;  // initialized randomly
                byte[] mIV = mobjCryptoService.IV;

                var keyBase64 = Convert.ToBase64String(mKey);
                _aes_key_64 = XMLUtilities.XMLEscape(keyBase64);

                var ivBase64 = Convert.ToBase64String(mIV);
                _iv_64 = XMLUtilities.XMLEscape(ivBase64);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
            return base64EncodedEncryptedText;
        }
        /// <summary>
        /// Encrypts UTF-8 text with AES-256-CBC under a freshly generated key and IV and returns
        /// the plain Base64 ciphertext. The key and IV are stored unescaped, in the form the string
        /// AESDecrypt overload expects.
        /// </summary>
        internal string AESEncrypt(string plainText)
        {
            // ==============================================================
            // AES Encryption Request
            // ==============================================================
            string base64EncodedEncryptedText = "";
            try
            {
                SymmetricAlgorithm mobjCryptoService = null;
                mobjCryptoService = SymmetricAlgorithm.Create(Properties.Resources.AesCryptoServiceProvider);
                mobjCryptoService.Mode = CipherMode.CBC;
                mobjCryptoService.Padding = PaddingMode.PKCS7;
                mobjCryptoService.BlockSize = 128;
                mobjCryptoService.KeySize = 256;
                mobjCryptoService.FeedbackSize = 128;

                var originalMessage = (new UTF8Encoding()).GetBytes(plainText);

                ICryptoTransform encryptor = mobjCryptoService.CreateEncryptor();
                var memoryStream = new MemoryStream();
                var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
                cryptoStream.Write(originalMessage, 0, originalMessage.Length);
                cryptoStream.FlushFinalBlock();
                var encryptedBytes = memoryStream.ToArray();

                memoryStream.Close();
                cryptoStream.Close();

                base64EncodedEncryptedText = Convert.ToBase64String(encryptedBytes);

                byte[] mKey = mobjCryptoService.Key;  // initialized randomly
                byte[] mIV = mobjCryptoService.IV;

                _aes_key_64 = Convert.ToBase64String(mKey);
                _iv_64 = Convert.ToBase64String(mIV);

                var sKey = XMLUtilities.MakeXMLNode(Properties.Resources.Key, _aes_key_64);
                var sIV = XMLUtilities.MakeXMLNode(Properties.Resources.IV, _iv_64);
                // Nests the Key and IV nodes inside a node named by the Crypto resource, giving
                // one string that carries the material needed for decryption.
                _aes_file_line =
                    XMLUtilities.MakeXMLNode(
                        Properties.Resources.Crypto, sKey + sIV
                        );
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
            return base64EncodedEncryptedText;
        }

        /// <summary>
        /// Decrypts raw AES-256-CBC bytes with a caller-supplied key and IV of 32 and 16 bytes. A
        /// wrong length throws in CreateDecryptor, and a wrong key or altered ciphertext usually
        /// fails the PKCS7 padding check; either case is logged and yields "".
        /// </summary>
        internal string AESDecrypt(byte[] cipherText, byte[] Secret, byte[] IV)
        {
            var sret = "";
            try
            {
                byte[] key = Secret;

                byte[] cipherBytes = cipherText;

                SymmetricAlgorithm mobjCryptoService = null;
                mobjCryptoService = SymmetricAlgorithm.Create(Properties.Resources.AesCryptoServiceProvider);
                mobjCryptoService.Mode = CipherMode.CBC;
                mobjCryptoService.Padding = PaddingMode.PKCS7;
                mobjCryptoService.BlockSize = 128;
                mobjCryptoService.KeySize = 256;
                mobjCryptoService.FeedbackSize = 128;

                ICryptoTransform decryptor = mobjCryptoService.CreateDecryptor(key, IV);

                var memoryStream = new MemoryStream(cipherBytes);
                var cryptoStream = new CryptoStream(memoryStream,
                    decryptor, CryptoStreamMode.Read);
                // The buffer is sized to the ciphertext because PKCS7 plaintext is always shorter.
                // decryptedByteCount then limits decoding to the real plaintext, e.g. 32 cipher
                // bytes holding 20 plain bytes decode only the first 20.
                var plainText = new byte[cipherBytes.Length];

                var decryptedByteCount = cryptoStream.Read(plainText,
                    0, plainText.Length);

                memoryStream.Close();
                cryptoStream.Close();
                sret = Encoding.UTF8.GetString(plainText, 0, decryptedByteCount);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
            return sret;
        }

        /// <summary>
        /// String overload taking the Base64 ciphertext, key and IV that AESEncrypt returns and
        /// stores. It repeats the byte overload's steps rather than calling it. Invalid Base64
        /// throws FormatException, which is logged, and "" is returned.
        /// </summary>
        internal string AESDecrypt(string cipherText, string Secret, string IV)
        {
            string sret = "";
            try
            {
                var keyBytes = Convert.FromBase64String(Secret);
                var ivBytes = Convert.FromBase64String(IV);

                byte[] cipherBytes = Convert.FromBase64String(cipherText);

                SymmetricAlgorithm mobjCryptoService = null;
                mobjCryptoService = SymmetricAlgorithm.Create(Properties.Resources.AesCryptoServiceProvider);
                mobjCryptoService.Mode = CipherMode.CBC;
                mobjCryptoService.Padding = PaddingMode.PKCS7;
                mobjCryptoService.BlockSize = 128;
                mobjCryptoService.KeySize = 256;
                mobjCryptoService.FeedbackSize = 128;

                ICryptoTransform decryptor = mobjCryptoService.CreateDecryptor(keyBytes, ivBytes);

                var memoryStream = new MemoryStream(cipherBytes);
                var cryptoStream = new CryptoStream(memoryStream,
                    decryptor, CryptoStreamMode.Read);
                var plainText = new byte[cipherBytes.Length];

                var decryptedByteCount = cryptoStream.Read(plainText,
                    0, plainText.Length);

                memoryStream.Close();
                cryptoStream.Close();
                sret = Encoding.UTF8.GetString(plainText, 0, decryptedByteCount);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
            return sret;
        }

        /// <summary>
        /// Encrypts UTF-8 text with the RSA key read from the minozo_public_key resource XML and
        /// returns Base64. Passing false selects PKCS#1 v1.5 padding over OAEP, which limits input
        /// to the modulus size in bytes minus 11, e.g. 245 bytes for a 2048-bit key. Longer input
        /// throws and yields "".
        /// </summary>
        internal string RSAEncrypt(string plaintext)
        {
            string sret = "";
            try
            {
                if (false == string.IsNullOrEmpty(plaintext))
                {
                    var xmlKey = Properties.Resources.minozo_public_key;

                    byte[] plainBytes = Encoding.UTF8.GetBytes(plaintext);

                    var enc = new RSACryptoServiceProvider();
                    enc.FromXmlString(xmlKey);
                    var encryptGetByteFormData = enc.Encrypt(plainBytes, false);
                    sret = Convert.ToBase64String(encryptGetByteFormData);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
            return sret;
        }

        /// <summary>
        /// Base64-decodes the input and RSA-decrypts it with PKCS#1 v1.5 padding, using the key XML
        /// from the minozo_public_key resource. Decrypt needs private parameters in that XML;
        /// without them it throws a CryptographicException, which is logged, and "" is returned.
        /// </summary>
        internal string RSADecrypt(string ciphertext)
        {
            string sret = "";
            try
            {
                if (false == string.IsNullOrEmpty(ciphertext))
                {
                    byte[] cipherBytes = Convert.FromBase64String(ciphertext);

                    var key = Properties.Resources.minozo_public_key;

                    var dec = new RSACryptoServiceProvider();
                    dec.FromXmlString(key);
                    var decryptGetByteFormData = dec.Decrypt(cipherBytes, false);
                    sret = Encoding.UTF8.GetString(decryptGetByteFormData);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
            return sret;
        }

        /// <summary>
        /// Returns the Base64-decoded bytes and, through Decoded, their UTF-8 text, e.g. "aGk="
        /// gives {0x68, 0x69} and "hi". Null, empty or malformed input gives an empty array and an
        /// empty string, and malformed input is also logged.
        /// </summary>
        internal byte[] GetDecodedString(string inputToDecode, out string Decoded)
        {
            byte[] decodedBytes = new byte[0];
            Decoded = "";
            if (false == string.IsNullOrEmpty(inputToDecode))
            {
                try
                {
                    decodedBytes = Convert.FromBase64String(inputToDecode);

                    Decoded = Encoding.UTF8.GetString(decodedBytes, 0, decodedBytes.Length);
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex, new object[] { ex.Message });
                    Decoded = "";
                }
            }
            return decodedBytes;
        }

        /// <summary>
        /// Keys the algorithm named by the HMACSHA1 resource with the UTF-8 password bytes and
        /// returns the Base64 digest of the UTF-8 message. If that algorithm is HMAC-SHA1, the
        /// 20-byte digest becomes 28 characters. A null argument or an unknown algorithm name
        /// throws, is logged and returns "".
        /// </summary>
        internal string ComputeKeyedHashCode(string message, string password)
        {
            string retCode = "";
            try
            {
                // Declare a UTF-8 encoding object
                var encoding = new UTF8Encoding();

                // Encode the string into an array of bytes
                byte[] inputMessage = encoding.GetBytes(message);
                byte[] inputPassword = encoding.GetBytes(password);

                var hmacsha1 = KeyedHashAlgorithm.Create(Properties.Resources.HMACSHA1);
                hmacsha1.Key = inputPassword;

                var outputCode = hmacsha1.ComputeHash(inputMessage);

                retCode = Convert.ToBase64String(outputCode);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
            return retCode;
        }

        /// <summary>
        /// Compares byte by byte: different lengths return false at once, and otherwise the first
        /// differing byte returns false. A null array throws inside the try and also yields false.
        /// </summary>
        private bool CompareHashCodes(byte[] x_hash_code1, byte[] x_hash_code2)
        {
            try
            {
                if (x_hash_code1.Length != x_hash_code2.Length)
                {
                    return false;
                }
                for (int i = 0; i < x_hash_code1.Length; i++)
                {
                    if (x_hash_code1[i] != x_hash_code2[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                return false;
            }
        }

        /// <summary>
        /// Recomputes the keyed hash of p_data with the same password encoding as
        /// ComputeKeyedHashCode and compares it with the Base64-decoded p_hash_string. Output of
        /// ComputeKeyedHashCode over the same UTF-8 message and password therefore validates as
        /// true. Bad Base64 or a null argument is logged and returns false.
        /// </summary>
        private bool ValidateHashCode(string p_hash_string, byte[] p_data, string password)
        {
            try
            {
                // Convert the base64 hashcode to a byte array
                byte[] inputBytes = Convert.FromBase64String(p_hash_string);

                var hmacsha1 = KeyedHashAlgorithm.Create(Properties.Resources.HMACSHA1);
                var encoding = new UTF8Encoding();
                byte[] inputPassword = encoding.GetBytes(password);
                hmacsha1.Key = inputPassword;

                return CompareHashCodes(inputBytes, hmacsha1.ComputeHash(p_data));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
                return false;
            }
        }

        /// <summary>
        /// UTF-8 encodes rawMessage and runs ValidateHashCode on it. The boolean result is not
        /// passed back, so only logged exceptions are observable.
        /// </summary>
        private void TestValidate(string rawMessage, string hashCode, string password)
        {
            try
            {
                // Declare a UTF-8 encoding object
                var encoding = new UTF8Encoding();

                byte[] arrayRawMessage = encoding.GetBytes(rawMessage);

                ValidateHashCode(hashCode, arrayRawMessage, password);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, new object[] { ex.Message });
            }
        }
    }
}
