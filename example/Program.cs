using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Boots the game as the Init scene would, then prints what boot set up.
Host.Boot();
LanguageManager language = LanguageManager.instance;
Console.WriteLine("State: " + StateManager.instance.currentState);
Console.WriteLine("Language: " + language.currentLanguage + ", TITLE = " + language.GetById("TITLE"));
Console.WriteLine("Characters: " + string.Join(", ", CharacterManager.instance.availableCharacters));
Console.WriteLine("Brick packs: " + string.Join(", ", BrickPackManager.instance.availableBrickPacks));
foreach (string gameType in new[] { WorldType.PUZZLE, WorldType.SURVIVAL })
{
    Console.WriteLine("Game type " + gameType + ": " + GameModeManager.instance.GetGameModeFactory(gameType).GetType().Name);
}

/// <summary>
/// The host's part of the engine: builds each loaded scene's objects (scenes are not written).
/// </summary>
public static class Host
{
    private static bool _booted;

    public static void BuildScene(string name)
    {
        if (name == "Init")
        {
            GameObject main = new GameObject("Main");
            main.AddComponent<Main>();
            main.AddComponent<InitMain>();
        }
    }

    /// <summary>
    /// Loads the Init scene and runs frames until Main has booted. Later calls return at once.
    /// </summary>
    public static void Boot()
    {
        if (_booted)
        {
            return;
        }
        _booted = true;
        SceneManager.sceneRequested += BuildScene;
        SceneManager.LoadScene("Init");
        for (int frame = 0; frame < 100 && !Main.STARTED; frame++)
        {
            Engine.RunFrame();
        }
    }
}
