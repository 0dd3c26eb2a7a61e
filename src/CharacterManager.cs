/*
 * A singleton list of available character ids, appended to by AddCharacter with no duplicate
 * check.
 */
using System.Collections.Generic;

public class CharacterManager:Singleton<CharacterManager>
{
	public List<int> availableCharacters;
	
	public CharacterManager()
	{
		availableCharacters = new List<int>();
	}

	public void AddCharacter(int wizardId)
	{
		availableCharacters.Add(wizardId);
	}
}
