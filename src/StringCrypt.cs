/*
 * Encrypts and decrypts strings with Rijndael in CBC mode with PKCS7 padding, and passes the
 * ciphertext around as Base64. The constructor sets the key and IV once, and each call creates its
 * own transform.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

public class StringCrypt
{
	private RijndaelManaged _rijndaelManaged;

	/// <summary>
	/// The key's UTF-8 byte length must be a size Rijndael accepts, such as 16, 24 or 32, or
	/// setting Key throws.
	/// </summary>
	public StringCrypt(string key)
	{
		byte[] keyBytes = Encoding.UTF8.GetBytes(key);
		_rijndaelManaged = new RijndaelManaged();
		_rijndaelManaged.Key = keyBytes;
		_rijndaelManaged.Mode = CipherMode.CBC;
		_rijndaelManaged.Padding = PaddingMode.PKCS7;
		_rijndaelManaged.IV = new byte[_rijndaelManaged.BlockSize / 8];
	}
	
	public string Encrypt(string input) 
	{
		byte[] inputBytes = Encoding.UTF8.GetBytes(input);

		ICryptoTransform transform = _rijndaelManaged.CreateEncryptor();
		byte[] output=transform.TransformFinalBlock(inputBytes,0,inputBytes.Length);
		return System.Convert.ToBase64String(output, 0, output.Length);
	}
	
	public string Decrypt(string input) 
	{
		byte[] inputBytes = System.Convert.FromBase64String(input);
		ICryptoTransform transform = _rijndaelManaged.CreateDecryptor();
		byte[] output=transform.TransformFinalBlock(inputBytes,0,inputBytes.Length);
		return Encoding.UTF8.GetString(output);
	}
}
