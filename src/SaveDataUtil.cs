/*
 * Stores an object in PlayerPrefs as encrypted JSON next to a keyed, repeated SHA-512 check value,
 * and reads it back. Saving encodes to JSON and hashes the plain JSON, then stores the ciphertext
 * under id + "save" and the hash under id + "crc". Loading decrypts, recomputes the hash and
 * decodes only on a match. ResetPlayerPrefs deletes both keys.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;

public class SaveDataUtil
{

	private const string _CRC = "crc";
	private const string _SAVE = "save";

	//HASH
	private static SHA512 _HASH = SHA512.Create();

	private static StringCrypt _STRING_CRYPT = new StringCrypt(Settings.game.saveSecret);

	private static int _MAX_HASH_ITERATIONS = 50;

	#region API

	/// <summary>
	/// Hashes data + id + secret once, then rehashes 50 more times, each round feeding the previous
	/// digest's text with id and secret, and returns the final digest as Base64.
	/// </summary>
	public static string CreateSaveDataCRCHash(string id, string data)
	{
		//compute initial value		
		var value = _HASH.ComputeHash(System.Text.Encoding.UTF8.GetBytes(data + id + Settings.game.saveCRCSecret));
		
		//generate hash by repitition
		for (int i=0; i<_MAX_HASH_ITERATIONS; i++) {
			value = _HASH.ComputeHash(System.Text.Encoding.UTF8.GetBytes(System.Text.Encoding.UTF8.GetString(value) + id + Settings.game.saveCRCSecret));
		}
		
		return Convert.ToBase64String(value);
	}
	
	public static void SaveToPlayerPrefs(string uniqueId, object saveData)
	{
		string jsonIn = MiniJSON.jsonEncode(saveData);

		if (!string.IsNullOrEmpty(jsonIn))
		{
			//Do the CRC first as we need it later
			string crcHash = CreateSaveDataCRCHash(uniqueId, jsonIn);

			PlayerPrefs.SetString(uniqueId + _SAVE, _STRING_CRYPT.Encrypt(jsonIn));
			PlayerPrefs.SetString(uniqueId + _CRC, crcHash);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Returns null when no save exists, when the check value is missing or when the decrypted text
	/// is empty, and throws when the check value differs.
	/// </summary>
	public static object LoadFromPlayerPrefs(string uniqueId)
	{
		object jsonObj = null;
		string crcHash = PlayerPrefs.GetString(uniqueId + _CRC);
		String saveEncrypted = PlayerPrefs.GetString(uniqueId + _SAVE);
		if (!string.IsNullOrEmpty(saveEncrypted))
		{
			string saveDecrypted = _STRING_CRYPT.Decrypt(saveEncrypted);

			//Check crc if possible
			if (!string.IsNullOrEmpty(crcHash) && !string.IsNullOrEmpty(saveDecrypted))
			{
				string calculatedCRC = CreateSaveDataCRCHash(uniqueId, saveDecrypted);

				//CRC Is Fine
				if (calculatedCRC == crcHash)
					jsonObj = MiniJSON.jsonDecode(saveDecrypted);
				//CRC Failed
				else
					throw new Exception("CRC Hash not correct");
			}
		}

		return jsonObj;
	}

	public static void ResetPlayerPrefs(string id)
	{
		PlayerPrefs.DeleteKey(id + _SAVE);
		PlayerPrefs.DeleteKey(id + _CRC);
		PlayerPrefs.Save();
	}


	#endregion



}
