using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Quadetor.Common
{
	/// <summary>
	/// Encryption for AudioConsole's own stored data (AES-256, e.g. the speech-material list in
	/// UserSettings.xml) and the licence and module key checks. The key algorithms are not part of
	/// this code base, so every licence or module key is refused.
	/// </summary>
	public class EncryptionManager
	{
		private static readonly EncryptionManager _instance = new EncryptionManager();
		private static readonly byte[] Salt = Encoding.ASCII.GetBytes("AudioConsole.settings");
		private readonly ModuleKeyEncryption _moduleKeyEncryption = new ModuleKeyEncryption();

		private EncryptionManager()
		{
		}

		public static EncryptionManager GetInstance
		{
			get { return _instance; }
		}

		/// <summary>Serial number of the Quadetor device plugged in (module keys are bound to it).</summary>
		public string PluggedInQuadetorSerielnumber { get; set; } = "";

		public ModuleKeyEncryption ModuleKeyEncryptionObject
		{
			get { return _moduleKeyEncryption; }
		}

		/// <summary>
		/// The licence key a stored key stands for. Refused: the result matches no instrument key.
		/// </summary>
		public string DekrypterLicenseKey(string key)
		{
			return "";
		}

		private static byte[] Key()
		{
			using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes("AudioConsole settings key", Salt, 10000))
			{
				return kdf.GetBytes(32);
			}
		}

		/// <summary>AES-256-CBC; Base64 of a random IV followed by the cipher text.</summary>
		public string AESEncrypt(string plainText)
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

		/// <summary>Reverses AESEncrypt; text that is not its output throws.</summary>
		public string AESDecrypt(string cipherText)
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

		/// <summary>
		/// Module keys (speech materials, licence modules). Their algorithm is not part of this
		/// code base: no key decrypts to a serial number, model key or value, and no key passes.
		/// </summary>
		public class ModuleKeyEncryption
		{
			public int Version { get; set; } = 1;

			public string Decrypt(string key) { return ""; }
			public string Decrypt_GetSerielNumber(string key) { return ""; }
			public string Decrypt_GetModelKeyNumber(string key) { return ""; }
			public string Decrypt_GetValue(string key) { return ""; }
			public string Decrypt_GetFriendlyValue(string key) { return ""; }

			public bool CheckModuleKey(string key, int moduleId)
			{
				return false;
			}
		}
	}
}
