/*
 * Sets up a multiplayer survival game mode. Create builds a SurvivalGameModeFactory from four
 * parts: a drop-speed factory, a shared named brick picker, a spell picker that depends on health,
 * and a world-curse spawner. SharedAgonyHelper.CreateSharedAgony supplies the spawner. It builds
 * seven curses, groups them into waves, groups the waves into four difficulty levels and hands
 * those levels to a WorldCurseSpawnerFactory. Nothing is cached, so every Create call allocates
 * new factories, spell sets and curse objects.
 */
using UnityEngine;

public class MultiplayerSurvivalModeProFactory : AbstractMultiplayerSurvivalModeFactory
{
	public MultiplayerSurvivalModeProFactory()
	{
	}

	public override SurvivalGameModeFactory Create()
	{


		// Settings.game.maxHealth is read each time Create runs, so only factories created
		// afterwards see a changed setting. The literal 66 appears here and as the brick picker
		// factory's last argument, so check both when changing it. The spell picker gets two
		// rules. The first is guarded by a HEALTH LESS_THAN 3 comparison and is the only set
		// offering EXTRA_LIFE. The second has a null condition and offers IVY, MINIBASE and
		// PETRIFY.
		return new SurvivalGameModeFactory(Settings.game.maxHealth, 66)
		{
			dropSpeedControllerFactory = new DropSpeedControllerFactory(4f),
			brickPickerFactory = new SharedRandomNamedBrickPickerFactory(null, -1, 66),
			spellPickerFactory = new RubberBandingSpellPickerFactory(
				new SpellSetRuleFactory(
					new CompareConditionIntFactory("HEALTH",3,ComparisonType.LESS_THAN, ValueDirection.FREE),
					new SpellSet( 
						new SpellStruct("EXTRA_LIFE",3),
						new SpellStruct("IVY",1),
						new SpellStruct("MINIBASE",1),
						new SpellStruct("PETRIFY",1)
					),null
				),
				new SpellSetRuleFactory(
					null,
					new SpellSet( 
						new SpellStruct("IVY",1),
						new SpellStruct("MINIBASE",1),
						new SpellStruct("PETRIFY",1)
					),null
				)
			),
			worldCurseSpawnerFactory = SharedAgonyHelper.CreateSharedAgony()
		};


	}

}

public class SharedAgonyHelper
{

	/// <summary>
	/// Each curse is an ordered effect list. It starts with an effect that picks a target (the
	/// current brick, the tower's top part or the tower's last brick) and ends with
	/// ClearEffectPipeEffect. One call makes exactly one instance of each curse, and that instance
	/// is shared by every wave that lists it.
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

		// WC2 and WC6 are the only curses whose ApplyModifierEffect gets false as its second
		// argument.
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

		// WC5 is the only curse aimed at the tower's top part rather than a brick, and the only
		// one built with false as its final argument.
		WorldCurse WC5 = new WorldCurse(
			new AbstractEffect[]{
				new GetTopTowerpartFromTowerEffect(),
				new SpawnMistEffect(),
				new ClearEffectPipeEffect()
			},false
			);

		// The target effect is given the Ghosts, Petrify, Ivy and IvyChild modifier types, and the
		// Ghosts modifier applied afterwards is built with 1.5f.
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

		// Each wave takes the curses it can fire plus two integers. In every wave here the first
		// integer is not larger than the second, for example 6 and 8 here, or 14 and 14 for W2.
		WorldCurseWave W1 = new WorldCurseWave(new WorldCurse[]{WC1},6,8);
		WorldCurseWave W2 = new WorldCurseWave(new WorldCurse[]{WC5},14,14);
		WorldCurseWave W3 = new WorldCurseWave(new WorldCurse[]{WC7},6,8);
		WorldCurseWave W4 = new WorldCurseWave(new WorldCurse[]{WC3},6,8);
		WorldCurseWave W5 = new WorldCurseWave(new WorldCurse[]{WC2},6,8);
		// DL1 holds five single-curse waves, and WC4 and WC6 appear nowhere in it.
		WorldCurseWaveDifficultyLevel DL1 = new WorldCurseWaveDifficultyLevel(new WorldCurseWave[]{W1,W2,W3,W4,W5});

		WorldCurseWave W6 = new WorldCurseWave(new WorldCurse[]{WC1},8,11);
		WorldCurseWave W7 = new WorldCurseWave(new WorldCurse[]{WC7},8,11);
		WorldCurseWave W8 = new WorldCurseWave(new WorldCurse[]{WC4},6,8);
		WorldCurseWave W9 = new WorldCurseWave(new WorldCurse[]{WC3},8,11);
		WorldCurseWave W10 = new WorldCurseWave(new WorldCurse[]{WC2},8,11);
		WorldCurseWave W11 = new WorldCurseWave(new WorldCurse[]{WC3,WC1},4,6);
		WorldCurseWave W12 = new WorldCurseWave(new WorldCurse[]{WC7,WC2},4,6);
		WorldCurseWave W13 = new WorldCurseWave(new WorldCurse[]{WC5,WC1},6,8);
		// DL2 adds WC4 and the first waves that combine two curses.
		WorldCurseWaveDifficultyLevel DL2 = new WorldCurseWaveDifficultyLevel(new WorldCurseWave[]{W6,W7,W8,W9,W10,W11,W12,W13});


		WorldCurseWave W14 = new WorldCurseWave(new WorldCurse[]{WC1},12,16);
		WorldCurseWave W15 = new WorldCurseWave(new WorldCurse[]{WC4},8,11);
		WorldCurseWave W16 = new WorldCurseWave(new WorldCurse[]{WC2},11,15);
		WorldCurseWave W17 = new WorldCurseWave(new WorldCurse[]{WC6},6,8);
		WorldCurseWave W18 = new WorldCurseWave(new WorldCurse[]{WC5,WC2},8,11);
		WorldCurseWave W19 = new WorldCurseWave(new WorldCurse[]{WC7,WC4},6,8);
		WorldCurseWave W20 = new WorldCurseWave(new WorldCurse[]{WC2,WC3},8,11);
		WorldCurseWave W21 = new WorldCurseWave(new WorldCurse[]{WC2,WC1},8,11);
		// DL3 is the first level that uses WC6, through W17.
		WorldCurseWaveDifficultyLevel DL3 = new WorldCurseWaveDifficultyLevel(new WorldCurseWave[]{W14,W15,W16,W17,W18,W19,W20,W21});

		WorldCurseWave W22 = new WorldCurseWave(new WorldCurse[]{WC3},12,16);
		WorldCurseWave W23 = new WorldCurseWave(new WorldCurse[]{WC2},12,16);
		WorldCurseWave W24 = new WorldCurseWave(new WorldCurse[]{WC4},11,15);
		WorldCurseWave W25 = new WorldCurseWave(new WorldCurse[]{WC7},12,16);
		WorldCurseWave W26 = new WorldCurseWave(new WorldCurse[]{WC6,WC3},6,8);
		WorldCurseWave W27 = new WorldCurseWave(new WorldCurse[]{WC4,WC1},6,8);
		WorldCurseWave W28 = new WorldCurseWave(new WorldCurse[]{WC7,WC4},8,11);
		// WC1 fills both slots of this array as the same instance.
		WorldCurseWave W29 = new WorldCurseWave(new WorldCurse[]{WC1,WC1},6,8);
		WorldCurseWave W30 = new WorldCurseWave(new WorldCurse[]{WC5,WC7},8,11);
		WorldCurseWave W31 = new WorldCurseWave(new WorldCurse[]{WC1,WC6},7,10);
		WorldCurseWave W32 = new WorldCurseWave(new WorldCurse[]{WC7,WC1,WC2},6,8);
		WorldCurseWave W33 = new WorldCurseWave(new WorldCurse[]{WC1,WC3,WC2},6,8);
		// DL4 has twelve waves, and W32 and W33 each combine three curses.
		WorldCurseWaveDifficultyLevel DL4 = new WorldCurseWaveDifficultyLevel(new WorldCurseWave[]{W22,W23,W24,W25,W26,W27,W28,W29,W30,W31,W32,W33});

		// The array order is the level order handed to the spawner, with DL1 first.
		WorldCurseWaveDifficultyLevel[] allLevels = new WorldCurseWaveDifficultyLevel[]{DL1,DL2,DL3,DL4};

		// SharedAgonyLeaderboardHelper ends with the same call, except that the first two numbers
		// are 15 and 29.
		return new WorldCurseSpawnerFactory(allLevels, 12, 18, 1, 1000);
	}

}
