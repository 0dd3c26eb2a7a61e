/*
 * Drives whole games and their parts. Match boots the host, starts an AI game with a unique name,
 * advances a bounded number of frames and tears the game down. PlacedProbe sees each placement
 * through controller injection, and EdgeAI pushes each brick to the floor's last column. The game
 * mode registry is global, so a test that swaps or registers factories restores them or uses names
 * of its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Starts AI matches, runs games frame by frame (bounded) and clears them away.
static class Match
{
    /// <summary>
    /// A Guid makes every game name unique, so several games can exist side by side.
    /// LowestLandingAIBehavior is used when no AI is given.
    /// </summary>
    public static AIGameController Start(string[] bricks, string pack = null, AbstractAIBehavior ai = null)
    {
        Host.Boot();
        var game = new AIGameController("test-" + Guid.NewGuid(), ai ?? new LowestLandingAIBehavior(), bricks) { brickPack = pack };
        game.Init();
        return game;
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.RunFrame();
    }

    /// <summary>
    /// The loop is capped at 3000 frames, so a stuck game fails the assertion instead of hanging.
    /// eachFrame runs after every frame, including the one in which the game finishes.
    /// </summary>
    public static void RunToEnd(AbstractGameController game, Action eachFrame = null)
    {
        bool finished = false;
        game.gameFinished += () => finished = true;
        for (int frame = 0; frame < 3000 && !finished; frame++)
        {
            Engine.RunFrame();
            eachFrame?.Invoke();
        }
        Assert.True(finished, "the game did not finish");
    }

    public static void Clear(AbstractGameController game)
    {
        // Cleans up each brick and then destroys the grandparent of the floor object, which takes
        // the whole game world with it.
        game.tower.bricks.ForEach(brick => brick.Cleanup());
        UnityEngine.Object.Destroy(game.tower.floor.gameObject.transform.parent.parent.gameObject);
    }
}

class PlacedProbe : IGamePlayControllerInjectable
{
    public List<Brick> placed = new List<Brick>();
    public float lastTime;

    /// <summary>
    /// Adds every placed brick in order and keeps the time of the latest placement for the timing
    /// assertions.
    /// </summary>
    public void SetGamePlayController(AbstractGamePlayController controller) =>
        controller.placeBrick += brick => { placed.Add(brick); lastTime = Time.time; };
}

class EdgeAI : AbstractAIBehavior
{
    /// <summary>
    /// Sets x to the floor width minus one, so a brick wider than one column hangs past the right
    /// edge.
    /// </summary>
    public override void PositionBrick(Brick brick, Tower tower) => brick.x = tower.floor.width - 1;
}

public class GameTests
{
    private static string[] Next(IBrickPicker picker, int count) => Enumerable.Range(0, count).Select(_ => picker.GetNextBrickName()).ToArray();

    [Fact]
    public void AIMatch_PlacesTheSelectionInOrderAndFinishes()
    {
        string[] selection = { "I", "O", "T", "L" };
        var game = Match.Start(selection);
        float start = Time.time, firstSpawn = -1f;
        var spawned = new List<string>();
        // The conditional keeps the time of the first spawn only.
        game.brickSpawned += brick => { spawned.Add(brick.resourceId); firstSpawn = firstSpawn < 0f ? Time.time : firstSpawn; };
        var probe = new PlacedProbe();
        game.Inject(probe);
        Match.RunToEnd(game);

        Assert.Equal(selection, spawned);
        Assert.Equal(selection, game.tower.bricks.Select(brick => brick.resourceId));
        Assert.Equal(game.tower.bricks, probe.placed);
        float top = game.tower.bricks.Max(brick => brick.y + brick.height);
        Assert.Equal(5f, top); // lowest landings on the flat 6-column floor
        Assert.Equal(top, game.gameModel.GetDataModel<DataModelFloat>("TOWER_HEIGHT").value);
        Assert.True(firstSpawn - start > 0.45f); // INTRO first
        Assert.InRange(Time.time - probe.lastTime, 0.95f, 1.1f); // then FINISH and BASK
        Match.Clear(game);
    }

    [Fact]
    public void AutoBuild_BuildsOnThePuzzleFloorFromTheModesPicker()
    {
        Host.Boot();
        var mode = GameModeManager.instance.GetGameModeFactory(WorldType.PUZZLE);
        var saved = mode.brickPickerFactory;
        // Swaps the shared puzzle factory's picker for this test. The finally block puts the saved
        // one back so other tests see the original.
        mode.brickPickerFactory = new OrderedNamedBrickPickerFactory(new[] { "O", "I", "S" }, 3);
        try
        {
            var game = new AutoBuildGameController("autobuild-test", new LowestLandingAIBehavior(), WorldType.PUZZLE);
            game.Init();
            Match.RunToEnd(game);
            Assert.Equal(new[] { 0, 0, 0, 0 }, game.tower.floor.tops);
            Assert.Equal(new[] { "O", "I", "S" }, game.tower.bricks.Select(brick => brick.resourceId));
            Match.Clear(game);
        }
        finally
        {
            mode.brickPickerFactory = saved;
        }
    }

    [Fact]
    public void AGameThatThrows_LeavesLaterFramesAndOtherGamesRunning()
    {
        Host.Boot();
        Assert.Throws<KeyNotFoundException>(() => new AutoBuildGameController("throw-test", new LowestLandingAIBehavior(), "TETRIS").Init());
        var refused = Match.Start(new[] { "O", "Q", "T" });
        var beside = Match.Start(new[] { "I" });
        int finishes = 0;
        bool besideFinished = false;
        refused.gameFinished += () => finishes++;
        beside.gameFinished += () => besideFinished = true;
        TextWriter console = Console.Out;
        var log = new StringWriter();
        // Console output is captured to read the logged error. The finally block restores the
        // console even when RunToEnd fails its assertion.
        Console.SetOut(log);
        try
        {
            Match.RunToEnd(refused);
            // Fifty more frames after the finish show that gameFinished fires only once and that
            // the other game keeps running.
            Match.Frames(50);
        }
        finally
        {
            Console.SetOut(console);
        }

        // The one refused brick is logged and skipped; the half-built game gets no frames.
        Assert.Contains("Resource not registered: Q", log.ToString());
        Assert.DoesNotContain("NullReferenceException", log.ToString());
        Assert.Equal(new[] { "O", "T" }, refused.tower.bricks.Select(brick => brick.resourceId));
        Assert.Equal(1, finishes);
        Assert.True(besideFinished);
        UnityEngine.Object.Destroy(GameObject.Find("GameWorld throw-test"));
        Match.Clear(refused);
        Match.Clear(beside);
    }

    [Fact]
    public void ModeGame_StartsAtTheModesHealthAndEndsWithoutBricks()
    {
        Host.Boot();
        // An empty ordered picker gives the puzzle game no bricks, so it finishes with an empty
        // tower.
        GameModeManager.instance.RegisterGameModeFactory("P5", new EndlessPuzzleGameModeFactory(5) { brickPickerFactory = new OrderedNamedBrickPickerFactory(new string[0]) });
        GameModeManager.instance.RegisterGameModeFactory("S7", new SurvivalGameModeFactory(7, 1));
        var puzzle = new AutoBuildGameController("p5-test", new LowestLandingAIBehavior(), "P5");
        var survival = new LocalGameController("s7-test", "S7");
        puzzle.Init();
        survival.Init();
        Assert.Equal(5, puzzle.gameModel.GetDataModel<DataModelInt>("HEALTH").value);
        Assert.Equal(7, survival.gameModel.GetDataModel<DataModelInt>("HEALTH").value);
        Match.RunToEnd(puzzle);
        Assert.Empty(puzzle.tower.bricks);
        Match.Clear(puzzle);
        Match.Clear(survival);
    }

    [Fact]
    public void Tower_LandsOnTheHighestColumnAndDropsBricksOffTheFloor()
    {
        // Column tops are 0, 2, 1 and a gap.
        var tower = new Tower { floor = new Floor(null) { tops = new[] { 0, 2, 1, Floor.GAP } } };
        var o = new Brick("O");
        // The landing height is the highest top under the brick, here 2. The tower height becomes
        // 2 + 2 = 4 after the brick is added.
        Assert.Equal(2, tower.GetLandingHeight(o));
        tower.AddBrick(o);
        Assert.Equal(2f, o.y);
        Assert.Equal(4, tower.height);

        var half = new Brick("O") { x = 2 };
        var wide = new Brick("T") { x = 2 };
        wide.Rotate();
        // At x 2 the brick covers column 2 (top 1) and the gap, so it lands at 1. The true checker
        // counts that as dropped and the false checker does not. The rotated T at the same x is
        // dropped even by the false checker.
        Assert.Equal(1, tower.GetLandingHeight(half));
        Assert.True(new BrickDroppedChecker(true).IsDropped(half, tower));
        Assert.False(new BrickDroppedChecker(false).IsDropped(half, tower));
        Assert.True(new BrickDroppedChecker(false).IsDropped(wide, tower));

        // In a match, a brick landing partly off the floor is dropped for one health.
        var game = Match.Start(new[] { "O" }, ai: new EdgeAI());
        Match.RunToEnd(game);
        // The dropped brick costs one health and is not kept in the tower.
        Assert.Equal(Settings.game.maxHealth - 1, game.gameModel.GetDataModel<DataModelInt>("HEALTH").value);
        Assert.Empty(game.tower.bricks);
        Match.Clear(game);
    }

    [Fact]
    public void DropSpeed_AddsTowerHeightAndDeadPlayers()
    {
        var speed = new DataModelFloat();
        var controller = new DropSpeedControllerFactory(2f).CreateDropSpeedController(speed, new DataModelFloat { value = 25f });
        controller.deadPlayers = 1;
        controller.Update();
        Assert.Equal(6f, speed.value); // 2 + floor(25 / 10) + 2 per dead player
        // With both extras off, only the base speed of 2 remains.
        controller.useTowerHeight = controller.useDeadPlayerCount = false;
        controller.Update();
        Assert.Equal(2f, speed.value);
    }

    [Fact]
    public void BrickPickers_BagSharedSeedOrderAndCompound()
    {
        string[] drawn = Next(new RandomNamedBrickPickerFactory(null, 7, 9).CreateBrickPicker(), 10);
        // The first seven draws are a permutation of the normal bricks, and the tenth draw is
        // null.
        Assert.Equal(BrickHelper.NORMAL_BRICKS.OrderBy(b => b), drawn.Take(7).OrderBy(b => b));
        Assert.Null(drawn[9]);

        var shared = new SharedRandomNamedBrickPickerFactory();
        // Two pickers from one shared factory produce the same 14 names.
        Assert.Equal(Next(shared.CreateBrickPicker(), 14), Next(shared.CreateBrickPicker(), 14));

        // The ordered picker cycles its names and stops after 3, returning null from then on.
        Assert.Equal(new[] { "I", "O", "I", null }, Next(new OrderedNamedBrickPickerFactory(new[] { "I", "O" }, 3).CreateBrickPicker(), 4));
        Assert.Null(new OrderedNamedBrickPickerFactory(new string[0]).CreateBrickPicker().GetNextBrickName());
        Assert.Null(new RandomNamedBrickPickerFactory(new string[0]).CreateBrickPicker().GetNextBrickName());

        CompoundBrickPickerItem[] items =
        {
            new CompoundBrickPickerItem(new OrderedNamedBrickPickerFactory(new[] { "T" }), 1),
            new CompoundBrickPickerItem(new OrderedNamedBrickPickerFactory(new[] { "S", "Z", "J" }), 2),
        };
        // Each round takes one name from the first item and two from the second: T, then S and Z.
        // The default factory repeats the rounds, and the false factory stops after one round.
        Assert.Equal(new[] { "T", "S", "Z", "T", "S", "Z" }, Next(new CompoundBrickPickerFactory(items).CreateBrickPicker(), 6));
        Assert.Equal(new[] { "T", "S", "Z", null }, Next(new CompoundBrickPickerFactory(items, false).CreateBrickPicker(), 4));
    }

    [Fact]
    public void PuzzleFloor_ComesFromItsSeed()
    {
        var factory = new PuzzleFloorFactory("FLOOR_PUZZLE", 10f, 0.5f, 1, 8) { seed = 1234 };
        Floor first = factory.CreateFloor(null), second = factory.CreateFloor(null);
        first.Init(); second.Init();
        // The same seed yields the same floor twice. Its tops hold only gaps, 1 or 2, with at
        // least one gap.
        Assert.Equal(first.tops, second.tops);
        Assert.All(first.tops, top => Assert.Contains(top, new[] { Floor.GAP, 1, 2 }));
        Assert.Contains(Floor.GAP, first.tops);
    }
}
