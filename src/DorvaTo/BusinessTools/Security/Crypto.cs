using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace DorvaTo.BusinessTools.Security
{
	/// <summary>
	/// Encryption of the stored keys and the settings file. Bytes are encrypted with AES under a
	/// key derived from the password (PBKDF2) and carry an HMAC, so a wrong password fails instead
	/// of giving garbage.
	/// </summary>
	[DebuggerNonUserCode]
	internal static class Crypto
	{
		private const string SYSTEM_STORAGE_NAME = "system";
		private const int SALT_LEN = 16;
		private const int MAC_LEN = 32;
		private const int ITERATIONS = 10000;

		/// <summary>
		/// The characters of the string as UTF-16 bytes, two a character.
		/// </summary>
		public static byte[] SecureStringToByteArray(SecureString value)
		{
			if (value == null) throw new ArgumentNullException("value");
			byte[] result = new byte[value.Length * 2];
			IntPtr bstr = Marshal.SecureStringToBSTR(value);
			try
			{
				Marshal.Copy(bstr, result, 0, result.Length);
			}
			finally
			{
				Marshal.ZeroFreeBSTR(bstr);
			}
			return result;
		}

		/// <summary>
		/// The reverse of SecureStringToByteArray: each pair of bytes becomes one character, so an
		/// even count of bytes comes back the same.
		/// </summary>
		public static SecureString ByteArrayToSecureString(byte[] value)
		{
			if (value == null) throw new ArgumentNullException("value");
			SecureString result = new SecureString();
			for (int i = 0; i + 1 < value.Length; i += 2)
			{
				result.AppendChar((char)(value[i] | (value[i + 1] << 8)));
			}
			result.MakeReadOnly();
			return result;
		}

		/// <summary>
		/// A random secret made on the first call and kept, protected for this user, in Storage's
		/// key/IV entry; later runs read the same secret back.
		/// </summary>
		public static byte[] GetSystemPassword()
		{
			byte[][] keyAndIV;
			try
			{
				keyAndIV = Storage.LoadKeyAndIVFromStorage(SYSTEM_STORAGE_NAME);
			}
			catch (Exception)
			{
				keyAndIV = null;
			}
			if (keyAndIV == null || keyAndIV[0] == null || keyAndIV[0].Length == 0)
			{
				using (Aes aes = Aes.Create())
				{
					Storage.SaveKeyAndIVInStorage(SYSTEM_STORAGE_NAME, aes.Key, aes.IV);
					keyAndIV = new byte[][] { aes.Key, aes.IV };
				}
			}
			byte[] result = new byte[keyAndIV[0].Length + keyAndIV[1].Length];
			Array.Copy(keyAndIV[0], 0, result, 0, keyAndIV[0].Length);
			Array.Copy(keyAndIV[1], 0, result, keyAndIV[0].Length, keyAndIV[1].Length);
			return result;
		}

		/// <summary>
		/// Layout: salt, IV, cipher text, HMAC-SHA256 over all before it.
		/// </summary>
		public static byte[] Encrypt(byte[] data, byte[] password)
		{
			if (data == null) throw new ArgumentNullException("data");
			byte[] salt = new byte[SALT_LEN];
			RandomNumberGenerator.Create().GetBytes(salt);
			using (Aes aes = Aes.Create())
			{
				byte[] macKey = deriveKeys(password, salt, aes);
				aes.GenerateIV();
				using (MemoryStream output = new MemoryStream())
				{
					output.Write(salt, 0, salt.Length);
					output.Write(aes.IV, 0, aes.IV.Length);
					using (ICryptoTransform encryptor = aes.CreateEncryptor())
					{
						byte[] cipher = encryptor.TransformFinalBlock(data, 0, data.Length);
						output.Write(cipher, 0, cipher.Length);
					}
					byte[] body = output.ToArray();
					using (HMACSHA256 hmac = new HMACSHA256(macKey))
					{
						output.Write(hmac.ComputeHash(body), 0, MAC_LEN);
					}
					return output.ToArray();
				}
			}
		}

		/// <summary>
		/// Throws CryptographicException when the password is wrong or the data was changed.
		/// </summary>
		public static byte[] Decrypt(byte[] data, byte[] password)
		{
			if (data == null) throw new ArgumentNullException("data");
			using (Aes aes = Aes.Create())
			{
				int ivLen = aes.BlockSize / 8;
				if (data.Length < SALT_LEN + ivLen + MAC_LEN) throw new CryptographicException("Неверные данные");
				byte[] salt = new byte[SALT_LEN];
				Array.Copy(data, salt, SALT_LEN);
				byte[] macKey = deriveKeys(password, salt, aes);
				int bodyLen = data.Length - MAC_LEN;
				using (HMACSHA256 hmac = new HMACSHA256(macKey))
				{
					byte[] mac = hmac.ComputeHash(data, 0, bodyLen);
					int diff = 0;
					for (int i = 0; i < MAC_LEN; i++) diff |= mac[i] ^ data[bodyLen + i];
					if (diff != 0) throw new CryptographicException("Неверный пароль");
				}
				byte[] iv = new byte[ivLen];
				Array.Copy(data, SALT_LEN, iv, 0, ivLen);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					return decryptor.TransformFinalBlock(data, SALT_LEN + ivLen, bodyLen - SALT_LEN - ivLen);
				}
			}
		}

		/// <summary>
		/// Replaces the element by its EncryptedData; the salt of the key goes in its KeyName.
		/// </summary>
		public static void Encrypt(XmlElement element, SecureString securePassword)
		{
			if (element == null) throw new ArgumentNullException("element");
			byte[] salt = new byte[SALT_LEN];
			RandomNumberGenerator.Create().GetBytes(salt);
			using (Aes aes = Aes.Create())
			{
				byte[] password = SecureStringToByteArray(securePassword);
				try
				{
					deriveKeys(password, salt, aes);
				}
				finally
				{
					Array.Clear(password, 0, password.Length);
				}
				EncryptedData encryptedData = new EncryptedData();
				encryptedData.Type = EncryptedXml.XmlEncElementUrl;
				encryptedData.EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncAES256Url);
				encryptedData.KeyInfo = new KeyInfo();
				encryptedData.KeyInfo.AddClause(new KeyInfoName(Convert.ToBase64String(salt)));
				encryptedData.CipherData.CipherValue = new EncryptedXml().EncryptData(element, aes, false);
				EncryptedXml.ReplaceElement(element, encryptedData, false);
			}
		}

		/// <summary>
		/// Puts the decrypted element back in place of the document's EncryptedData. A wrong
		/// password throws CryptographicException.
		/// </summary>
		public static void Decrypt(XmlDocument document, SecureString securePassword)
		{
			if (document == null) throw new ArgumentNullException("document");
			XmlElement element = document.GetElementsByTagName("EncryptedData", EncryptedXml.XmlEncNamespaceUrl)[0] as XmlElement;
			if (element == null) throw new CryptographicException("Нет зашифрованных данных");
			EncryptedData encryptedData = new EncryptedData();
			encryptedData.LoadXml(element);
			byte[] salt = null;
			foreach (KeyInfoClause clause in encryptedData.KeyInfo)
			{
				if (clause is KeyInfoName) salt = Convert.FromBase64String(((KeyInfoName)clause).Value);
			}
			if (salt == null) throw new CryptographicException("Нет соли ключа");
			using (Aes aes = Aes.Create())
			{
				byte[] password = SecureStringToByteArray(securePassword);
				try
				{
					deriveKeys(password, salt, aes);
				}
				finally
				{
					Array.Clear(password, 0, password.Length);
				}
				EncryptedXml encryptedXml = new EncryptedXml();
				byte[] clear = encryptedXml.DecryptData(encryptedData, aes);
				XmlDocument check = new XmlDocument();
				check.XmlResolver = null;
				try
				{
					check.LoadXml(System.Text.Encoding.UTF8.GetString(clear));
				}
				catch (XmlException e)
				{
					throw new CryptographicException("Неверный пароль", e);
				}
				encryptedXml.ReplaceData(element, clear);
			}
		}

		/// <summary>
		/// Sets a 256-bit AES key from the password and salt and returns a separate MAC key.
		/// </summary>
		private static byte[] deriveKeys(byte[] password, byte[] salt, SymmetricAlgorithm algorithm)
		{
			if (password == null) throw new ArgumentNullException("password");
			using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password, salt, ITERATIONS))
			{
				algorithm.KeySize = 256;
				algorithm.Key = derive.GetBytes(32);
				return derive.GetBytes(MAC_LEN);
			}
		}
	}
}
