/*
 * Covers the game mode factories and their parts: the factories registered in GameModeManager
 * after Host.Boot, spell and brick pickers, curse spawners, conditions bound to named data models,
 * random wind direction and background factories. Model builds a GameModel from name and value
 * pairs, and Draws pulls n spells from a picker. Cam makes a throwaway camera that the caller
 * destroys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameModeTests
{
    private static GameModel Model(params (string, object)[] models)
    {
        var model = new GameModel();
        foreach (var (name, m) in models) model.AddDataModel(name, m);
        return model;
    }

    /// <summary>
    /// Lazily evaluated, so every enumeration calls PickSpell n more times. The assertions
    /// enumerate each result only once.
    /// </summary>
    private static IEnumerable<string> Draws(AbstractSpellPicker p, int n) => Enumerable.Range(0, n).Select(_ => p.PickSpell());

    private static ZoomableCamera Cam() => new ZoomableCamera(new GameObject("testB-cam").AddComponent<Camera>());

    [Fact]
    public void PuzzleFactory_CreatesEndlessPuzzleMode()
    {
        Host.Boot();
        AbstractGameModeFactory factory = GameModeManager.instance.GetGameModeFactory(WorldType.PUZZLE);
        string seen = null;
        // Builds one string from lives, floor resource name and wind maximum, all captured at the
        // moment preInit fires.
        Action<AbstractGameMode> check = m => seen = ((EndlessPuzzleGameMode)m).lives + m.floorFactory.resourceName + m.windStrengthMax;
        factory.preInit += check;
        AbstractGameMode mode = factory.CreateGameMode();
        factory.preInit -= check;
        // Reads as "3" + "FLOOR_PUZZLE" + "0". Wind is still 0 at preInit and is 1 on the finished
        // mode.
        Assert.Equal("3FLOOR_PUZZLE0", seen); // settings before preInit, wind only after Init
        Assert.Equal((1f, WorldId.PUZZLE, 10f), (mode.windStrengthMax, mode.worldId, mode.floorFactory.height));
        ZoomableCamera cam = Cam();
        AbstractBackground[] backgrounds = mode.backgroundFactory.CreateBackgrounds(cam);
        UnityEngine.Object.Destroy(cam.camera.gameObject);
        Assert.Equal(7, backgrounds.Length);
        Assert.IsType<DesertBackgroundEndlessSun>(backgrounds[0]);
    }

    [Fact]
    public void SurvivalFactory_CreatesProSurvivalMode()
    {
        Host.Boot();
        var mode = (SurvivalGameMode)GameModeManager.instance.GetGameModeFactory(WorldType.SURVIVAL).CreateGameMode();
        Assert.Equal((3, 66, WorldId.SURVIVAL), (mode.maxHealth, mode.bricks, mode.worldId));
        var speed = new DataModelFloat();
        mode.dropSpeedControllerFactory.CreateDropSpeedController(speed, new DataModelFloat()).Update();
        Assert.Equal(4f, speed.value);

        IBrickPicker a = mode.brickPickerFactory.CreateBrickPicker(), b = mode.brickPickerFactory.CreateBrickPicker();
        // The null fallback on a's side makes an early end of a fail the comparison with b. The
        // two pickers from one factory must therefore agree on all 66 names.
        for (int i = 0; i < 66; i++) Assert.Equal(a.GetNextBrickName() ?? "none", b.GetNextBrickName());
        // The 67th draw is null, so a picker yields exactly 66 bricks.
        Assert.Null(a.GetNextBrickName());

        var health = new DataModelInt { value = 2 };
        AbstractSpellPicker picker = mode.spellPickerFactory.CreateSpellPicker(Model(("HEALTH", health)));
        // At health 2 the picker can offer EXTRA_LIFE, and at health 3 it never does over 200
        // draws. Distinct plus OrderBy compares the sets of names and ignores how often each
        // appears.
        Assert.Equal(new[] { "EXTRA_LIFE", "IVY", "MINIBASE", "PETRIFY" }, Draws(picker, 200).Distinct().OrderBy(s => s));
        health.value = 3;
        Assert.Equal(new[] { "IVY", "MINIBASE", "PETRIFY" }, Draws(picker, 200).Distinct().OrderBy(s => s));
        Assert.Equal(new[] { 5, 8, 8, 12 }, ((WorldCurseSpawnerFactory)mode.worldCurseSpawnerFactory).levels.Select(l => l.waves.Length));
    }

    [Fact]
    public void LeaderboardAgony_BuildsFourLevelsOfBrickCountWaves()
    {
        var levels = ((WorldCurseSpawnerFactory)SharedAgonyLeaderboardHelper.CreateSharedAgony()).levels;
        Assert.Equal(new[] { 5, 8, 8, 12 }, levels.Select(l => l.waves.Count(w => w is WorldCurseWaveBrickCount)));
    }

    [Fact]
    public void IntervalCurseSpawner_HandsOutACurseEveryInterval()
    {
        var factory = new SurvivalGameModeFactory(3, 10);
        // Given an empty model, both creators throw ArgumentNullException instead of building a
        // picker or spawner.
        Assert.Throws<ArgumentNullException>(() => factory.CreateSpellPicker(new GameModel()));
        Assert.Throws<ArgumentNullException>(() => factory.CreateCurseSpawner(new GameModel()));
        factory.curseSpawnerFactory = new IntervalCurseSpawnerFactory(1f, new[] { "X" });
        var spawned = new List<string>();
        AbstractCurseSpawner spawner = factory.CreateCurseSpawner(new GameModel());
        spawner.curseSpawned += spawned.Add;
        // Eight updates of 0.75 s add up to 6 s, and a 1 s interval gives 6 spawns.
        for (int i = 0; i < 8; i++) spawner.Update(0.75f);
        Assert.Equal(6, spawned.Count(c => c == "X")); // 6 s, interval 1 s
    }

    [Fact]
    public void Conditions_CompareBoundModels_AndFailOnAWrongName()
    {
        var hp = new DataModelInt { value = 2 };
        var f = new DataModelFloat { value = 1.5f };
        GameModel model = Model(("HP", hp), ("F", f), ("G", new DataModelFloat { value = 1f }));
        AbstractCondition[] c = {
            new CompareConditionIntFactory("HP", 3, ComparisonType.LESS_THAN).CreateCondition(model),
            new CompareConditionIntFactory("HP", 3).CreateCondition(model),
            new CompareConditionFloatFactory("F", 2f, ComparisonType.LESS_THAN).CreateCondition(model),
            new DifferenceCompareConditionFloatFactory("F", "G", 1, ComparisonType.LESS_THAN).CreateCondition(model) };
        // First pass: HP 2 < 3 is true, the default comparison of 2 against 3 is false, 1.5 < 2 is
        // true, and the difference 1.5 - 1 = 0.5 < 1 is true. After the changes: 3 < 3 is false,
        // the default comparison now holds, 2 < 2 is false, and 1 < 1 is false.
        Assert.Equal(new[] { true, false, true, true }, c.Select(x => x.IsMet()));
        hp.value = 3;
        f.value = 2f;
        Assert.Equal(new[] { false, true, false, false }, c.Select(x => x.IsMet()));
        foreach (AbstractConditionFactory bad in new AbstractConditionFactory[] { new CompareConditionIntFactory("NONE", 3),
            new CompareConditionFloatFactory("NONE", 3), new DifferenceCompareConditionFloatFactory("F", "NONE", 1) })
            Assert.Contains("NONE", Assert.Throws<Exception>(() => bad.CreateCondition(model)).Message);
    }

    [Fact]
    public void SpellPicker_PicksByWeight_OrNullWhenNoRuleHolds()
    {
        var hp = new DataModelInt { value = 1 };
        var set = new SpellSet(new SpellStruct("A", 3), new SpellStruct("B", 1), new SpellStruct("C", 0));
        AbstractSpellPicker picker = new RubberBandingSpellPickerFactory(new SpellSetRuleFactory(null, set, new CompareConditionIntFactory("HP", 1)))
            .CreateSpellPicker(Model(("HP", hp)));
        List<string> draws = Draws(picker, 400).ToList();
        // Weights are 3, 1 and 0, so A is expected about 300 times in 400 draws. The weight-0
        // spell C never appears.
        Assert.InRange(draws.Count(s => s == "A"), 240, 360); // weight 3 of 4
        Assert.DoesNotContain("C", draws);
        hp.value = 2;
        // HP 2 fails the default comparison against 1, no rule holds, and PickSpell returns null.
        Assert.Null(picker.PickSpell());
    }

    [Fact]
    public void ScriptedCurseSpawner_RepeatsOnlyWhenReused()
    {
        var script = new AbstractCurseSpawnStruct[] { new TimedCurseSpawnStruct("A", 1f), new TimedCurseSpawnStruct("B", 2f) };
        foreach (bool reuse in new[] { true, false })
        {
            AbstractCurseSpawner spawner = new ScriptedCurseSpawnerFactory(script, reuse).CreateCurseSpawner(new GameModel());
            string spawned = "";
            spawner.curseSpawned += c => spawned += c;
            // A is timed at 1 s and B at 2 s. Six 1 s updates replay the script three times when
            // it is reused, and only once when it is not.
            for (int i = 0; i < 6; i++) spawner.Update(1f);
            Assert.Equal(reuse ? "ABABAB" : "AB", spawned);
        }
    }

    [Fact]
    public void RandomWindDirection_LeansAwayFromTheLastOne()
    {
        var factory = new SurvivalGameModeFactory(3, 10) { randomInitialWindDirection = true };
        int sum = 0, lefts = 0;
        for (int i = 0; i < 300; i++)
        {
            int direction = factory.CreateGameMode().initialWindDirection;
            Assert.Equal(1, Math.Abs(direction));
            sum += direction;
            lefts += direction == -1 ? 1 : 0;
            Assert.InRange(sum, -5, 5); // the balance, 50 + 10 * sum, stays within 0..100
        }
        // Both directions must appear over the 300 modes.
        Assert.InRange(lefts, 1, 299);
    }

    [Fact]
    public void Backgrounds_AreBuiltInOrder_WithOptionalOffsetModel()
    {
        ZoomableCamera cam = Cam();
        var types = new[] { typeof(RaceBackground), typeof(RaceForeground) };
        var offset = new DataModelFloat();
        // A passed offset model is shared by every background. Without one, each background gets
        // its own model.
        Assert.All(new BackgroundsFactory(types).CreateBackgrounds(cam, offset), b => Assert.Same(offset, b.cameraOffsetModel));
        AbstractBackground[] own = new BackgroundsFactory(types).CreateBackgrounds(cam);
        Assert.NotSame(own[0].cameraOffsetModel, own[1].cameraOffsetModel);
        // A stale controller is planted so that CreateBackground has an old one to replace.
        new GameObject("BackgroundController");
        // The backgrounds come back in the order of the given types.
        Assert.Equal(types, new BackgroundFactory(types).CreateBackground(cam).Select(b => b.GetType()));
        Assert.Null(GameObject.Find("BackgroundController")); // the old one is destroyed
        UnityEngine.Object.Destroy(cam.camera.gameObject);
    }
}
