/*
 * String keys naming the music and ambient audio categories.
 */
using UnityEngine;

public class MusicType
{

	#region CAUTION! THESE VALUES MUST MATCH THOSE SET UP IN THE MANAGER

	public const string MUSIC = "MUSIC";
	public const string AMBIENT = "AMBIENT"; 

	#endregion



}
