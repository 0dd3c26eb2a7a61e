/*
 * Holds two unrelated pieces. SharedAgonyLeaderboardHelper builds the same seven world curses,
 * with the same effect lists, as SharedAgonyHelper, and groups them into four difficulty levels
 * for a WorldCurseSpawnerFactory. Its waves are WorldCurseWaveBrickCount objects, each taking one
 * integer, and its spawner gets 15 and 29 where SharedAgonyHelper passes 12 and 18.
 * OutputUsedCharactersCommand loads twelve languages in turn through the LanguageManager singleton
 * and queries unique characters after each load. It logs only the last query's result and then
 * reports success.
 */
using UnityEngine;

public class SharedAgonyLeaderboardHelper
{
	/// <summary>
	/// Returns a freshly allocated spawner factory on each call, and within one call every wave
	/// that names a curse holds that same instance.
	/// </summary>
	public static AbstractWorldCurseSpawnerFactory CreateSharedAgony() {
		// Make all your world curses
		WorldCurse WC1 = new WorldCurse(
			new AbstractEffect[]{
				new GetCurrentBrickEffect(),
				new BrickCameraShakeEffect(),
				new CurrentBrickAudioEffect("SFX_RUMBLE",1f,0f,1f,false,false),
				new ApplyModifierEffect(new LargeBrickModifier(),true,false,null),
				new ClearEffectPipeEffect()
			},true
		);

		WorldCurse WC2 = new WorldCurse(
			new AbstractEffect[]{
				new GetCurrentBrickEffect(),
				new ApplyModifierEffect(new NoRotateBrickModifier(),false,false,null),
				new ClearEffectPipeEffect()
			},true
		);

		WorldCurse WC3 = new WorldCurse(
			new AbstractEffect[]{
				new GetCurrentBrickEffect(),
				new ApplyModifierEffect(new FastBrickModifier(),true,false,null),
				new ClearEffectPipeEffect()
			},true
		);

		WorldCurse WC4 = new WorldCurse(
			new AbstractEffect[]{
				new GetCurrentBrickEffect(),
				new ApplyModifierEffect(new IceBrickModifier(),true,false,null),
				new ClearEffectPipeEffect()
			},true
		);

		// This is the only curse here with false as its final argument, and it spawns mist on the
		// tower's top part instead of modifying a brick.
		WorldCurse WC5 = new WorldCurse(
			new AbstractEffect[]{
				new GetTopTowerpartFromTowerEffect(),
				new SpawnMistEffect(),
				new ClearEffectPipeEffect()
			},false
		);

		// The four modifier types passed to the target effect are the same set SharedAgonyHelper
		// uses, including GhostsBrickModifier, the modifier this curse applies.
		WorldCurse WC6 = new WorldCurse(
			new AbstractEffect[]{
				new GetLastBrickFromTowerEffect(typeof(GhostsBrickModifier),typeof(PetrifyBrickModifier),typeof(IvyBrickModifier),typeof(IvyChildBrickModifier)),
				new ApplyModifierEffect(new GhostsBrickModifier(1.5f),false,false,null),
				new ClearEffectPipeEffect()
			},true
		);

		WorldCurse WC7 = new WorldCurse(
			new AbstractEffect[]{
				new GetCurrentBrickEffect(),
				new SpawnMysteryBrickEffect(),
				new ClearEffectPipeEffect()
			},true
		);

		// Each wave takes its curse array and a single integer, ranging from 2 to 7 across all
		// levels. DL1 through DL3 list the same curses wave for wave as SharedAgonyHelper.
		WorldCurseWave W1 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC1}, 2);
		WorldCurseWave W2 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC5}, 3);
		WorldCurseWave W3 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC7}, 2);
		WorldCurseWave W4 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC3}, 4);
		WorldCurseWave W5 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC2}, 3);
		WorldCurseWaveDifficultyLevel DL1 = new WorldCurseWaveDifficultyLevel(new WorldCurseWave[]{W1,W2,W3,W4,W5});

		WorldCurseWave W6 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC1},3);
		WorldCurseWave W7 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC7},3);
		WorldCurseWave W8 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC4},3);
		WorldCurseWave W9 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC3},5);
		WorldCurseWave W10 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC2},4);
		WorldCurseWave W11 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC3,WC1},2);
		WorldCurseWave W12 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC7,WC2},2);
		WorldCurseWave W13 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC5,WC1},2);
		WorldCurseWaveDifficultyLevel DL2 = new WorldCurseWaveDifficultyLevel(new WorldCurseWave[]{W6,W7,W8,W9,W10,W11,W12,W13});


		WorldCurseWave W14 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC1},4);
		WorldCurseWave W15 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC4},4);
		WorldCurseWave W16 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC2},5);
		// W17 is WC6's only single-curse wave, and its 2 is the smallest count in DL3.
		WorldCurseWave W17 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC6},2);
		WorldCurseWave W18 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC5,WC2},4);
		WorldCurseWave W19 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC7,WC4},3);
		WorldCurseWave W20 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC2,WC3},4);
		WorldCurseWave W21 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC2,WC1},3);
		WorldCurseWaveDifficultyLevel DL3 = new WorldCurseWaveDifficultyLevel(new WorldCurseWave[]{W14,W15,W16,W17,W18,W19,W20,W21});

		// DL4 departs from SharedAgonyHelper: WC1 gets its own single-curse wave, W23, and no wave
		// lists WC1 twice. Every wave from W23 to W29 therefore names different curses than its
		// same-named wave there.
		WorldCurseWave W22 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC3},5);
		// With 7, W23 carries the largest count in any level.
		WorldCurseWave W23 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC1},7);
		WorldCurseWave W24 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC2},6);
		WorldCurseWave W25 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC4},5);
		WorldCurseWave W26 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC7},6);
		WorldCurseWave W27 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC6,WC3},3);
		WorldCurseWave W28 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC4,WC1},4);
		WorldCurseWave W29 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC7,WC4},5);
		WorldCurseWave W30 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC5,WC7},5);
		WorldCurseWave W31 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC1,WC6},5);
		WorldCurseWave W32 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC7,WC1,WC2},4);
		WorldCurseWave W33 = new WorldCurseWaveBrickCount(new WorldCurse[]{WC1,WC3,WC2},5);
		WorldCurseWaveDifficultyLevel DL4 = new WorldCurseWaveDifficultyLevel(new WorldCurseWave[]{W22,W23,W24,W25,W26,W27,W28,W29,W30,W31,W32,W33});

		// The array order fixes the level order given to the spawner, with DL1 first.
		WorldCurseWaveDifficultyLevel[] allLevels = new WorldCurseWaveDifficultyLevel[]{DL1,DL2,DL3,DL4};

		// Only the first two numbers differ from the spawner call in SharedAgonyHelper.
		return new WorldCurseSpawnerFactory(allLevels, 15, 29, 1, 1000);
	}
}



/// <summary>
/// Runs all of its work synchronously inside Execute and signals completion through _CommandDone.
/// </summary>
public class OutputUsedCharactersCommand: AbstractCommand {
	public OutputUsedCharactersCommand():base(null,null) {}
	
	public override void Execute()
	{
		Debug.Log("----------------------------------- Normal characters, put them in enzoBlackChars.txt");
		// Each language is loaded with false as the second argument and then queried with
		// GetUniqueCharacters. The return values of these queries are not used.
		Singleton<LanguageManager>.instance.LoadLanguage("de",false);
		Singleton<LanguageManager>.instance.GetUniqueCharacters();
		Singleton<LanguageManager>.instance.LoadLanguage("en",false);
		Singleton<LanguageManager>.instance.GetUniqueCharacters();
		Singleton<LanguageManager>.instance.LoadLanguage("es",false);
		Singleton<LanguageManager>.instance.GetUniqueCharacters();
		Singleton<LanguageManager>.instance.LoadLanguage("fr",false);
		Singleton<LanguageManager>.instance.GetUniqueCharacters();
		Singleton<LanguageManager>.instance.LoadLanguage("it",false);
		Singleton<LanguageManager>.instance.GetUniqueCharacters();
		Singleton<LanguageManager>.instance.LoadLanguage("nl",false);
		Singleton<LanguageManager>.instance.GetUniqueCharacters();
		Singleton<LanguageManager>.instance.LoadLanguage("pt",false);
		Singleton<LanguageManager>.instance.GetUniqueCharacters();
		Singleton<LanguageManager>.instance.LoadLanguage("pl",false);
		Singleton<LanguageManager>.instance.GetUniqueCharacters();
		Singleton<LanguageManager>.instance.LoadLanguage("fl",false);
		Singleton<LanguageManager>.instance.GetUniqueCharacters();
		Singleton<LanguageManager>.instance.LoadLanguage("sv",false);
		Singleton<LanguageManager>.instance.GetUniqueCharacters();
		Singleton<LanguageManager>.instance.LoadLanguage("no",false);
		Singleton<LanguageManager>.instance.GetUniqueCharacters();
		// tr is the twelfth and last language loaded, and only the query after it has its result
		// passed to Debug.Log.
		Singleton<LanguageManager>.instance.LoadLanguage("tr",false);
		Debug.Log(Singleton<LanguageManager>.instance.GetUniqueCharacters());
		// Success is reported once the calls return without checking any result, and an exception
		// from LanguageManager would skip this line.
		_CommandDone(CommandState.SUCCESS);
	}
}
