/*
 * Blocks playing the rule's audio name while any controller for that name is playing; any other
 * name, or an empty or absent list for it, is allowed.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConcurrentAudioRule
{
	
	string _audioName;
	
	#region LIFECYCLE
	
	public ConcurrentAudioRule(string audioName)
	{
		_audioName = audioName;
	}
	
	#endregion
	
	#region API
	
	public bool CheckAudioAllowed(string audioNameIn, Dictionary<string, List<AudioController>> playingAudio)
	{
		if(audioNameIn 	 == _audioName && 
		   playingAudio.ContainsKey(_audioName) &&
		   playingAudio[_audioName].Count > 0 )
			return false;
		
		return true;
	}
	
	#endregion
}
