using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ATlib.EncryptionManager
{
	/// <summary>
	/// AES-256 (CBC, PKCS7) for patient fields that the practice-system interfaces exchange
	/// encrypted. The result is Base64 of a random 16-byte IV followed by the cipher text.
	/// </summary>
	public static class aes2
	{
		private static readonly byte[] Salt = Encoding.ASCII.GetBytes("ATlib.aes2.salt");

		private static byte[] Key()
		{
			using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes("ATlib interface data key", Salt, 10000))
			{
				return kdf.GetBytes(32);
			}
		}

		public static string EncryptSpecial(string plainText)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = Key();
				aes.GenerateIV();
				using (MemoryStream ms = new MemoryStream())
				{
					ms.Write(aes.IV, 0, aes.IV.Length);
					using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] data = Encoding.UTF8.GetBytes(plainText ?? "");
						cs.Write(data, 0, data.Length);
					}
					return Convert.ToBase64String(ms.ToArray());
				}
			}
		}

		/// <summary>Reverses EncryptSpecial; text that is not its output throws.</summary>
		public static string DecryptSpecial(string cipherText)
		{
			byte[] all = Convert.FromBase64String(cipherText);
			using (Aes aes = Aes.Create())
			{
				aes.Key = Key();
				byte[] iv = new byte[16];
				Array.Copy(all, iv, 16);
				aes.IV = iv;
				using (MemoryStream ms = new MemoryStream(all, 16, all.Length - 16))
				using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
				using (StreamReader reader = new StreamReader(cs, Encoding.UTF8))
				{
					return reader.ReadToEnd();
				}
			}
		}
	}

	/// <summary>
	/// Multi-licence keys of AudioConsole. The key algorithm is not part of this code base, so
	/// every key is refused: no key is valid and no version or customer is read from one.
	/// </summary>
	public static class Cipher
	{
		public static bool CheckValid_AC_Multilicens(string key)
		{
			return false;
		}

		public static string AC_Multilicens_version(string key)
		{
			return "";
		}

		public static string AC_Multilicens_version_freindly(string key)
		{
			return "";
		}

		public static string AC_Multilicens_Customer(string key)
		{
			return "";
		}
	}
}
