/*
 * Encrypts and decrypts text, streams and files with RijndaelManaged. It uses that class's default
 * 128-bit block, CBC chaining and PKCS7 padding, and it returns ciphertext as Base64 for the text
 * and stream paths. Every string and Stream entry point first derives a 16-byte key and IV from a
 * one-letter mode through CALLAZA_m_SetSecurityG, which reads the add-on name and code stored by
 * the constructor. A round trip therefore only succeeds when both sides use the same mode and
 * constructor arguments. The public overloads only pick a branch in the shared private workers
 * CALLAZA_m_EncDataG and CALLAZA_m_DecDataG. A separate version-selected path decrypts with a
 * variant derivation that has no offset in its IV seed.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace CALLAZA.Base.GlobalCrypting
{
	public class CALLAZA_GlobalCrypting
	{
		#region Private variable
		/// <summary>
		/// Only the length of this name feeds the key, and only in mode "A".
		/// </summary>
		private string callaza_i_sAddOnName = "";
		/// <summary>
		/// The first two characters of this code seed the IV in mode "A" and in every mode other
		/// than "G", so it must hold at least two characters for those modes.
		/// </summary>
		private string callaza_i_sAddOnCode = "";
		#endregion
		#region Constructor
		public CALLAZA_GlobalCrypting(string callaza_a_sAddOnName, string callaza_a_sAddOnCode) 
		{
			callaza_i_sAddOnName = callaza_a_sAddOnName;
			callaza_i_sAddOnCode = callaza_a_sAddOnCode;
		}
		#endregion
		#region public method
		/// <summary>
		/// Returns "" for a null or empty input. Otherwise it returns the Base64 of the ciphertext
		/// of the string's UTF-8 bytes, the StreamWriter default encoding.
		/// </summary>
		public string CALLAZA_m_EncryptDataG(string callaza_a_sMode, string callaza_a_sString) {
			string callaza_l_encData = CALLAZA_m_EncDataG(callaza_a_sMode, callaza_a_sString, "String");
			return callaza_l_encData;
		}

		/// <summary>
		/// Encrypts whatever remains in the stream from its current position. The input stream is
		/// read here but not closed.
		/// </summary>
		public string CALLAZA_m_EncryptDataG(string callaza_a_sMode, Stream callaza_a_sStream) {
			string callaza_l_encData = CALLAZA_m_EncDataG(callaza_a_sMode, callaza_a_sStream, "Stream");
			return callaza_l_encData;
		}

		/// <summary>
		/// Inverse of the string overload and expects Base64 text. Malformed Base64 raises
		/// FormatException, while a mismatched mode or altered data usually fails the padding check
		/// with a CryptographicException.
		/// </summary>
		public string CALLAZA_m_DecryptDataG(string callaza_a_sMode, string callaza_a_sString) {
			string callaza_l_decData = CALLAZA_m_DecDataG(callaza_a_sMode, callaza_a_sString, "String");
			return callaza_l_decData;
		}

		/// <summary>
		/// Reads raw ciphertext, not Base64, from the stream's current position to its end and
		/// returns it decoded as text. Closing the reader inside also closes this stream.
		/// </summary>
		public string CALLAZA_m_DecryptDataG(string callaza_a_sMode, Stream callaza_a_sStream) {
			string callaza_l_decData = CALLAZA_m_DecDataG(callaza_a_sMode, callaza_a_sStream, "Stream");
			return callaza_l_decData;
		}

		/// <summary>
		/// Encrypts or decrypts a whole file into another file using the caller's key and IV rather
		/// than the mode-derived ones. The key must be 16, 24 or 32 bytes and the IV 16 bytes,
		/// otherwise creating the transform throws.
		/// </summary>
		public void CALLAZA_m_EncDecDataRG(string callaza_a_sInName, string callaza_a_sOutName, string callaza_a_sEncDec, Byte[] callaza_a_byKey, Byte[] callaza_a_byIV) 
		{
			//- EncryptData/DecryptData from filename to filename
			FileStream callaza_l_fileStreamIn  = new FileStream(callaza_a_sInName, FileMode.Open, FileAccess.Read);
			// OpenOrCreate keeps an existing file's bytes, so the length is cut to zero below.
			// Without that, leftover tail bytes from a longer earlier file would trail the new
			// output.
			FileStream callaza_l_fileStreamOut = new FileStream(callaza_a_sOutName, FileMode.OpenOrCreate, FileAccess.Write);
			callaza_l_fileStreamOut.SetLength(0);

			// Serves only as a factory for the transform. Its own generated key and IV are not
			// used.
			RijndaelManaged callaza_l_myRMCrypt  = new RijndaelManaged();

			CryptoStream callaza_l_csEncrDecr;
			// Only an exact, case-sensitive "E" encrypts, so "e" or "D" both decrypt.
			if(callaza_a_sEncDec == "E") {
				callaza_l_csEncrDecr = new CryptoStream(callaza_l_fileStreamOut, callaza_l_myRMCrypt.CreateEncryptor(callaza_a_byKey, callaza_a_byIV), CryptoStreamMode.Write);
			}
			else {
				callaza_l_csEncrDecr = new CryptoStream(callaza_l_fileStreamOut, callaza_l_myRMCrypt.CreateDecryptor(callaza_a_byKey, callaza_a_byIV), CryptoStreamMode.Write);
			}

			//- define variable used to store data (prevent big files not to be loaded into memory at one time)
			byte[] bin = new byte[1000];
			// The length is captured once, and the loop counts the bytes Read actually returned. A
			// 2500-byte file is processed as reads of 1000, 1000 and 500, ending exactly at the
			// file length.
			long  callaza_l_lFileLength = callaza_l_fileStreamIn.Length;
			long  callaza_l_iBytesProcessed = 0;
      
			while(callaza_l_iBytesProcessed < callaza_l_lFileLength) 
			{
				int callaza_l_iBytesRead = callaza_l_fileStreamIn.Read (bin, 0, 1000);
				callaza_l_csEncrDecr.Write(bin, 0, callaza_l_iBytesRead);
				callaza_l_iBytesProcessed = callaza_l_iBytesProcessed + callaza_l_iBytesRead;
			}
			// Closing the crypto stream first writes the final padded block, or when decrypting
			// checks and strips the padding, before the file handles are released. Closing the
			// file first would lose the last block.
			callaza_l_csEncrDecr.Close();
			callaza_l_fileStreamOut.Close();
			callaza_l_fileStreamIn.Close();
		}
		/// <summary>
		/// Builds the key from the length of one string and the IV from the first two characters of
		/// another, both chosen by mode. "A" uses the stored name and code, and "G" uses fixed
		/// built-in strings. Any other mode uses the mode text itself for the length together with
		/// the stored code. The arrays allocated first are replaced by the generator results.
		/// </summary>
		public void CALLAZA_m_SetSecurityG(string callaza_a_sMode, out Byte[] callaza_a_byKey, out Byte[] callaza_a_byIV) 
		{
			callaza_a_byKey  = new byte[16];
			callaza_a_byIV   = new byte[16];

			string callaza_l_sSecNmbA;
			string callaza_l_sSecNmbC;
			switch (callaza_a_sMode)
			{
				case "A":
					callaza_l_sSecNmbA = callaza_i_sAddOnName;
					callaza_l_sSecNmbC = callaza_i_sAddOnCode;
					break;
				case "G":
					callaza_l_sSecNmbA = "CALLAZA_ADDON";
					callaza_l_sSecNmbC = "JALNERO";
					break;
				default:
					callaza_l_sSecNmbA = callaza_a_sMode;
					callaza_l_sSecNmbC = callaza_i_sAddOnCode;
					break;
			}

			// Only the length matters: a 5-character string gives key bytes 0, 5, 10 … 75.
			int callaza_l_iSecNmb1 =  callaza_l_sSecNmbA.Length;
			char[] callaza_l_arrChar = callaza_l_sSecNmbC.ToCharArray();

			// A code shorter than two characters raises IndexOutOfRangeException here.
			int callaza_l_iIdx1 = callaza_l_arrChar[0];
			int callaza_l_iIdx2 = callaza_l_arrChar[1];

			byte callaza_l_byTemp;
			// The IV seed depends on the order of the two character codes. 'B' (66) then 'A' (65)
			// gives 66 − 65 + 65 = 66, and 'A' then 'B' gives 66 − 65 + 63 = 64. Equal codes
			// 'A','A' give 65 + 33 = 98. The byte cast wraps results above 255 modulo 256.
			if (callaza_l_iIdx1 > callaza_l_iIdx2) {
				callaza_l_byTemp = (byte)(callaza_l_iIdx1 - callaza_l_iIdx2 + 65);
			} else if (callaza_l_iIdx1 < callaza_l_iIdx2) {
				callaza_l_byTemp = (byte)(callaza_l_iIdx2 - callaza_l_iIdx1 + 63);
			} else {
				callaza_l_byTemp = (byte)(callaza_l_iIdx1 + 33);
			}

			// Round-trips the byte through its decimal text, so the seed is simply the byte value,
			// 0 to 255.
			int callaza_l_iSecNmb2 = int.Parse(callaza_l_byTemp.ToString());

			callaza_a_byKey = CALLAZA_m_GetKeyG(callaza_l_iSecNmb1);
			callaza_a_byIV  = CALLAZA_m_GetIVG(callaza_l_iSecNmb2);
		}
		#endregion
		#region Private method
		/// <summary>
		/// Shared encryptor for both overloads: the tag "String" picks the text branch and any
		/// other tag treats the object as a Stream. For a Stream, ToString normally yields its type
		/// name, so the emptiness check in practice filters only null input and empty strings.
		/// </summary>
		private string CALLAZA_m_EncDataG(string callaza_a_sMode, Object callaza_a_oInput, string callaza_a_sInput) {
			string callaza_l_encData="";
			if (callaza_a_oInput != null && callaza_a_oInput.ToString().Length > 0)
			{
				bool callaza_l_bIsString = (callaza_a_sInput == "String" ? true : false);

				string callaza_l_data;
				Stream callaza_l_stream;

				byte[] callaza_a_byKey  = new byte[16];
				byte[] callaza_a_byIV   = new byte[16];
				// The key and IV are rebuilt on every call, and nothing is cached between calls.
				CALLAZA_m_SetSecurityG(callaza_a_sMode, out callaza_a_byKey, out callaza_a_byIV);

				try 
				{
					//===============================================================      
					//- Create a RijndaelManaged object to encrypt the string
					//===============================================================      
					if (callaza_l_bIsString) {
						callaza_l_data = callaza_a_oInput.ToString();
						// Data flows string → StreamWriter → CryptoStream → MemoryStream. The
						// writer is flushed before FlushFinalBlock, otherwise characters still
						// buffered in it would be missing from the ciphertext.
						RijndaelManaged callaza_l_myRMCrypt =new RijndaelManaged();

						//===============================================================      
						//- Create a memory stream
						//===============================================================      
						MemoryStream callaza_l_encrypted   =new MemoryStream();

						//===============================================================      
						//- Create a CryptoStream using the memory stream and the 
						//-   Rijndael key and initialization vector
						//===============================================================      
						CryptoStream callaza_l_cstream=new CryptoStream(callaza_l_encrypted,
							callaza_l_myRMCrypt.CreateEncryptor(callaza_a_byKey, callaza_a_byIV),
							CryptoStreamMode.Write);

						//===============================================================      
						//- Create a StreamWriter using the CryptoStream
						//===============================================================      
						StreamWriter callaza_l_sw = new StreamWriter(callaza_l_cstream);

						//===============================================================      
						//- Write the data to the stream to encrypt it.
						//===============================================================      
						callaza_l_sw.Write(callaza_l_data);

						//===============================================================      
						//- Flush the StreamWriter
						//===============================================================      
						callaza_l_sw.Flush();
						//===============================================================      
						//- Flush the final block of the CryptoStream
						//===============================================================      
						callaza_l_cstream.FlushFinalBlock();

						//===============================================================      
						//- Flush the memory stream.
						//- Get an array of bytes that represent the memory stream
						//===============================================================      
						callaza_l_encrypted.Flush();

						// GetBuffer returns the whole internal buffer, which can be longer than
						// the data written, so only Length bytes are encoded.
						Byte[] x=callaza_l_encrypted.GetBuffer();

						//===============================================================      
						//- Return an encrypted string of the encrypted memory stream
						//===============================================================      
						callaza_l_encData = System.Convert.ToBase64String(x, 0, (int)callaza_l_encrypted.Length);

						callaza_l_sw.Close();
						callaza_l_encrypted.Close();
						callaza_l_cstream.Close();
					}
					else {	//- Stream
						callaza_l_stream = (Stream)callaza_a_oInput;
						//===============================================================      
						//- Create a RijndaelManaged object to encrypt the string
						//===============================================================      
						RijndaelManaged callaza_l_tripleDES = new RijndaelManaged();

						//===============================================================      
						//- Create a memory stream
						//===============================================================      
						MemoryStream callaza_l_encrypted   =new MemoryStream();

						//===============================================================      
						//- Create a CryptoStream using the memory stream and the 
						//-   Rijndael key and initialization vector
						//===============================================================      
						CryptoStream callaza_l_cstream= new CryptoStream(callaza_l_encrypted,
							callaza_l_tripleDES.CreateEncryptor(callaza_a_byKey, callaza_a_byIV), CryptoStreamMode.Write);
						//===============================================================      
						//- Create a StreamWriter using the CryptoStream
						//===============================================================      
						StreamWriter callaza_l_sw = new StreamWriter(callaza_l_cstream);

						//===============================================================      
						//- Write the data to the stream to encrypt it.
						//===============================================================      
						callaza_l_stream.CopyTo(callaza_l_cstream);

						//===============================================================      
						//- Flush the StreamWriter
						//===============================================================      
						callaza_l_sw.Flush();
						//===============================================================      
						//- Flush the final block of the CryptoStream
						//===============================================================      
						callaza_l_cstream.FlushFinalBlock();

						//===============================================================      
						//- Flush the memory stream and rewind it
						//===============================================================      
						callaza_l_encrypted.Flush();
						callaza_l_encrypted.Position = 0;

						//===============================================================      
						//- Return an encrypted string of the encrypted memory stream
						//===============================================================      
						StreamReader callaza_l_sr = new StreamReader(callaza_l_encrypted);
						// ToArray returns exactly the bytes written, regardless of Position. With
						// PKCS7 padding, n input bytes become n rounded up to the next multiple of
						// 16, plus a full block when n is already a multiple. So 20 bytes give 32
						// and 32 bytes give 48.
						callaza_l_encData = System.Convert.ToBase64String(callaza_l_encrypted.ToArray());

						callaza_l_sr.Close();
						callaza_l_sw.Close();
						callaza_l_encrypted.Close();
						callaza_l_cstream.Close();
					}
				}
				catch (CryptographicException cr)
				{
					throw cr;
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			// An empty return means the input was null or an empty string, since real ciphertext
			// is never empty.
			return (callaza_l_encData);
		}

		/// <summary>
		/// Mirror of CALLAZA_m_EncDataG, with the same emptiness check and per-call key derivation.
		/// Its text branch takes Base64 while its Stream branch reads raw ciphertext, and it
		/// returns an empty string for null or empty input.
		/// </summary>
		private string CALLAZA_m_DecDataG(string callaza_a_sMode, Object callaza_a_oInput, string callaza_a_sInput) {
			string callaza_l_decData="";
			if (callaza_a_oInput != null && callaza_a_oInput.ToString().Length > 0)
			{
				bool callaza_l_bIsString = (callaza_a_sInput == "String" ? true : false);

				byte[] callaza_a_byKey  = new byte[16];
				byte[] callaza_a_byIV   = new byte[16];
				CALLAZA_m_SetSecurityG(callaza_a_sMode, out callaza_a_byKey, out callaza_a_byIV);

				try {
					//===============================================================      
					//- Create a RijndaelManaged object to decrypt the string
					//===============================================================      
					if (callaza_l_bIsString) {
						//===============================================================      
						//- Convert the string to a byte array
						//===============================================================      
						Byte[] b =Convert.FromBase64String(callaza_a_oInput.ToString());

						//=============================================================
						//- Create a new decryption object
						//=============================================================
						RijndaelManaged callaza_l_myRMCrypt = new RijndaelManaged();

						//===============================================================      
						//- Create a memory stream 
						//===============================================================      
						MemoryStream callaza_l_ms   = new MemoryStream(b); 

						//===============================================================      
						//- Create a crypto stream 
						//===============================================================      
						CryptoStream callaza_l_encStream = new CryptoStream(callaza_l_ms, 
							callaza_l_myRMCrypt.CreateDecryptor(callaza_a_byKey, callaza_a_byIV), 
							CryptoStreamMode.Read); 

						//===============================================================      
						//- Create a stream for reading the result
						//===============================================================      
						StreamReader callaza_l_sr=new StreamReader(callaza_l_encStream);

						//===============================================================      
						//- Read the crypto stream
						//===============================================================      
						callaza_l_decData = callaza_l_sr.ReadToEnd();
						//===============================================================      
						//- Return the decrypted string, which is stored in callaza_l_decData
						//===============================================================  
						callaza_l_sr.Close();
						callaza_l_ms.Close();
						callaza_l_encStream.Close();
					}
					else {	//- Stream
						//===============================================================      
						//- Read the crypto stream
						//===============================================================      
						Stream callaza_l_stream  = (Stream)callaza_a_oInput;
						// The crypto stream pulls from the caller's stream at its current
						// position. StreamReader decodes the result as UTF-8 unless a byte-order
						// mark says otherwise.
						RijndaelManaged callaza_l_tripleDESCSP = new RijndaelManaged();
						//===============================================================      
						//- Create a crypto stream 
						//===============================================================      
						CryptoStream callaza_l_encStream = new CryptoStream(callaza_l_stream, 
							callaza_l_tripleDESCSP.CreateDecryptor(callaza_a_byKey, callaza_a_byIV),
							CryptoStreamMode.Read); 

						//===============================================================      
						//- Create a stream for reading the result
						//===============================================================      
						StreamReader callaza_l_sr=new StreamReader(callaza_l_encStream);

						//===============================================================      
						//- Read the crypto stream
						//===============================================================      
						callaza_l_decData = callaza_l_sr.ReadToEnd();
						//===============================================================      
						//- Return the decrypted string, which is stored in callaza_l_decData
						//===============================================================      
						callaza_l_sr.Close();
						callaza_l_encStream.Close();
					}
				}
				catch (CryptographicException cr)
				{
					throw cr;
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return callaza_l_decData;
		}
		/// <summary>
		/// Fills 16 bytes with i × n truncated to a byte, that is modulo 256. With n = 20 this
		/// gives 0, 20 … 240, then 260 wraps to 4 and 280 to 24.
		/// </summary>
		private byte[] CALLAZA_m_GetKeyG(int callaza_a_iNum) {
		
			byte[] callaza_l_byKey = new byte[16];
			for(int i = 0;i < callaza_l_byKey.Length;i++)
			{
				callaza_l_byKey[i] = (byte)(i*callaza_a_iNum);
			}
			return callaza_l_byKey;
		}
		/// <summary>
		/// Same generator as CALLAZA_m_GetKeyG, so passing both the same number yields identical
		/// arrays.
		/// </summary>
		private byte[] CALLAZA_m_GetIVG(int callaza_a_iNum) {
		
			byte[] callaza_l_byIV = new byte[16];
			for(int i = 0;i < callaza_l_byIV.Length;i++)
			{
				callaza_l_byIV[i] = (byte)(i*callaza_a_iNum);
			}
			return callaza_l_byIV;
		}
		#endregion
		#region Backdate Crypting
		public string CALLAZA_m_DecryptDataG(string callaza_a_sMode, string callaza_a_sString, string callaza_a_sVer) {
			string callaza_l_decData = callaza_a_sString;

			if (callaza_a_sVer == "8.80.01.01") {
				callaza_l_decData = CALLAZA_m_DecryptDataG_8800101(callaza_a_sString);
			}

			return callaza_l_decData;
		}

		/// <summary>
		/// Decrypts Base64 input using the fixed built-in strings for key derivation, with no mode.
		/// An empty string returns empty.
		/// </summary>
		private string CALLAZA_m_DecryptDataG_8800101(string callaza_a_sString) {
			string callaza_l_decData = "";
			if (callaza_a_sString != string.Empty) {
				try {
					RijndaelManaged callaza_l_tripleDESCSP = new RijndaelManaged();

					byte[] callaza_a_byKey  = new byte[16];
					byte[] callaza_a_byIV   = new byte[16];
					CALLAZA_m_SetSecurityG_8800101(out callaza_a_byKey, out callaza_a_byIV);

					MemoryStream callaza_l_ms = new MemoryStream(Convert.FromBase64String(callaza_a_sString)); 

					// -: Create a crypto stream 
					CryptoStream callaza_l_encStream = new CryptoStream(callaza_l_ms, 
						callaza_l_tripleDESCSP.CreateDecryptor(callaza_a_byKey, callaza_a_byIV), 
						CryptoStreamMode.Read); 

					// -: Create a stream for reading the result
					StreamReader callaza_l_sr = new StreamReader(callaza_l_encStream);

					// -: Read the crypto stream
					callaza_l_decData = callaza_l_sr.ReadToEnd();
				}
				catch (CryptographicException cr)
				{
					throw cr;
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return callaza_l_decData;
		}

		/// <summary>
		/// Uses the same key rule as mode "G" in CALLAZA_m_SetSecurityG, but the IV seed is the
		/// plain absolute difference of the two character codes with no offset. 'B','A' gives 1
		/// here versus 66 under the other rule, so data encrypted under one rule cannot be
		/// decrypted with the other.
		/// </summary>
		private void CALLAZA_m_SetSecurityG_8800101(out Byte[] callaza_a_byKey, out Byte[] callaza_a_byIV)
		{
			callaza_a_byKey  = new byte[16];
			callaza_a_byIV   = new byte[16];

			//- Get the information Security item
			string callaza_l_sSecNmbA = "CALLAZA_ADDON";
			string callaza_l_sSecNmbC = "JALNERO";

			int callaza_l_iSecNmb1 =  callaza_l_sSecNmbA.Length;
			char[] callaza_l_arrChar = callaza_l_sSecNmbC.ToCharArray();

			int callaza_l_iIdx1 = callaza_l_arrChar[0];
			int callaza_l_iIdx2 = callaza_l_arrChar[1];

			// A difference of two char codes can reach 65535, and the byte cast keeps only its low
			// 8 bits.
			byte callaza_l_byTemp = (byte)System.Math.Abs((callaza_l_iIdx1-callaza_l_iIdx2));
			int callaza_l_iSecNmb2 = int.Parse(callaza_l_byTemp.ToString());

			callaza_a_byKey = CALLAZA_m_GetKeyG(callaza_l_iSecNmb1);
			callaza_a_byIV  = CALLAZA_m_GetIVG(callaza_l_iSecNmb2);
		}
		#endregion
	}
}
