/*
 * Encrypts and decrypts byte arrays with Rijndael, deriving both key and IV from a password
 * through Rfc2898DeriveBytes with a fixed salt, so one password always gives the same key and IV
 * and Decrypt reverses Encrypt.
 */
using System.IO;
using System.Security.Cryptography;

namespace PortableAppLauncher.Classes {
	public static class Crypto {

		private static readonly byte[] SALT = new byte[16];

		public static byte[] Encrypt(byte[] plain, string password) {

			Rijndael AES = Rijndael.Create();
			var key = new Rfc2898DeriveBytes(password, SALT);
			
			// Key bytes are drawn first and IV bytes next from one derivation stream; Decrypt
			// takes them in the same order and sizes.
			AES.Key = key.GetBytes(AES.KeySize / 8);
			AES.IV = key.GetBytes(AES.BlockSize / 8);

			var stream = new MemoryStream();
			var cs = new CryptoStream(stream, AES.CreateEncryptor(), CryptoStreamMode.Write);

			cs.Write(plain, 0, plain.Length);
			// Closing flushes the final padded block; ToArray still works after the MemoryStream
			// is closed along with it.
			cs.Close();

			return stream.ToArray();
		}

		public static byte[] Decrypt(byte[] cipher, string password) {

			Rijndael AES = Rijndael.Create();
			var key = new Rfc2898DeriveBytes(password, SALT);

			AES.Key = key.GetBytes(AES.KeySize / 8);
			AES.IV = key.GetBytes(AES.BlockSize / 8);

			var stream = new MemoryStream();
			var cs = new CryptoStream(stream, AES.CreateDecryptor(), CryptoStreamMode.Write);

			cs.Write(cipher, 0, cipher.Length);
			// With a wrong password, padding removal here usually throws a CryptographicException.
			cs.Close();

			return stream.ToArray();
		}
	}
}
