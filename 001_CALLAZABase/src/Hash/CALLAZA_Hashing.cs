using System;
using System.Text;

namespace CALLAZA.Base.Hash
{
	public class CALLAZA_Hashing
	{
		#region Private Variable
		// -: default KEY, 8 random bytes per instance:
		private byte[] key = CreateDefaultKey();
		private static byte[] CreateDefaultKey()
		{
			byte[] k = new byte[8];
			new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(k);
			return k;
		}
		private System.Text.Encoding enCoding = System.Text.Encoding.Unicode;
		#endregion
		#region Construktor
		public CALLAZA_Hashing() 
		{
		}
		public CALLAZA_Hashing(System.Text.Encoding enCoding) 
		{
			this.enCoding = enCoding;
		}
		public CALLAZA_Hashing(byte[] key, System.Text.Encoding enCoding) 
		{
			this.key = key;
			this.enCoding = enCoding;
		}
		#endregion
		#region public function
		public string CALLAZA_m_ComputeHash(string plainText)
		{
			// Convert the plain string pwd into an array
			byte[] plainTextBytes = enCoding.GetBytes(plainText);

			// Create a new array and copy the key and plain pwd into it
			byte[] byteData = new byte[plainTextBytes.Length + key.Length];
			for (int i = 0; i < plainTextBytes.Length; i++)
			{
				byteData[i] = plainTextBytes[i];
			}
			for (int i = 0; i < key.Length; i++)
			{
				byteData[plainTextBytes.Length + i] = key[i];
			}

			byte[] hash, hashPartKey;

			// Compute the hash based on the byteData
			System.Security.Cryptography.MD5CryptoServiceProvider md5 = 
				new System.Security.Cryptography.MD5CryptoServiceProvider();
			hash = md5.ComputeHash(byteData);

			// Concatenate the hash and the key
			hashPartKey = new byte[hash.Length + key.Length];
			for (int i = 0; i < hash.Length; i++)
			{
				hashPartKey[i] = hash[i];
			}
			for (int i = 0; i < key.Length; i++)
			{
				hashPartKey[hash.Length + i] = key[i];
			}

			// Return the hashed word converted to a Base64 string
			return System.Convert.ToBase64String(hashPartKey);
		}
		#endregion
	}
}
