// Replacement for the outside TeaCrypto library, which no package registry serves.
// Text in, text out: XTEA (BouncyCastle's XteaEngine, PKCS7 padding) over the UTF-8 text,
// keyed by the MD5 of the key string, and written out as Base64.
using System;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace TeaCrypto.XTea
{
	public class xTea
	{
		public static string EncryptString(string text, string key)
		{
			return Convert.ToBase64String(Run(true, Encoding.UTF8.GetBytes(text), key));
		}

		public static string Decrypt(string text, string key)
		{
			return Encoding.UTF8.GetString(Run(false, Convert.FromBase64String(text), key));
		}

		private static byte[] Run(bool encrypt, byte[] data, string key)
		{
			byte[] keyBytes = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(key));
			PaddedBufferedBlockCipher cipher = new PaddedBufferedBlockCipher(new EcbBlockCipher(new XteaEngine()));
			cipher.Init(encrypt, new KeyParameter(keyBytes));
			return cipher.DoFinal(data);
		}
	}
}
