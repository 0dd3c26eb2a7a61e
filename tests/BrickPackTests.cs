/*
 * Drives brick packs end to end: each test starts an AI match through Match with a pack name, runs
 * it to completion frame by frame, and then inspects the placed bricks, their child objects and
 * their material floats. CountingModifier records every Apply call in a static counter, so a test
 * can see how many modifiers a pack behaviour handed out. Match.Clear has to follow each match so
 * that its bricks are cleaned up and its world is destroyed before the next one starts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

class CountingModifier : AbstractBrickModifier
{
    /// <summary>
    /// Static, so it is shared by every instance and every test. A test must zero it before
    /// counting, and clones made by Clone add to the same counter.
    /// </summary>
    public static int applied;
    public CountingModifier() : base(null) { }
    public override void Apply() => applied++;
    public override AbstractBrickModifier Clone() => new CountingModifier();
}

public class BrickPackTests
{
    /// <summary>
    /// Builds a brick outside any match and gives it the game object that the resource manager
    /// creates for the same name, so modifiers have children and materials to act on.
    /// </summary>
    private static Brick NewBrick(string name)
    {
        var brick = new Brick(name);
        brick.SetGameObject(ResourceManager.instance.InstantiateByName(name));
        return brick;
    }

    [Fact]
    public void Boot_UnlocksEveryCharacter()
    {
        Host.Boot();
        Assert.Equal(WizardID.ALL, CharacterManager.instance.availableCharacters);
    }

    [Fact]
    public void ChristmasPack_GivesEachPlacedBrickOneModifierWithSnowForItsGraphic()
    {
        var game = Match.Start(new[] { "O", "T" }, "CHRISTMAS_PACK");
        Match.RunToEnd(game);
        Assert.Equal(2, game.tower.bricks.Count);
        foreach (Brick brick in game.tower.bricks)
        {
            Assert.True(brick.HasModifier<ChristmasBrickModifier>());
            // Assert.Single requires exactly one child under the brick, and the test treats that
            // child as the snow decoration.
            Transform snow = Assert.Single(brick.gameObject.transform.Cast<Transform>());
            // Switching to a graphic of another pack hides the snow, and switching back to the
            // Christmas graphic shows it again.
            brick.SetGraphic(brick.resourceId + "_SPRING_PACK");
            Assert.False(snow.gameObject.activeSelf);
            brick.SetGraphic(brick.resourceId + "_CHRISTMAS_PACK");
            Assert.True(snow.gameObject.activeSelf);
        }
        Match.Clear(game);
    }

    [Fact]
    public void DiamondAndHologramPacks_AnimateTheBrickMaterial()
    {
        foreach ((string pack, string[] names) in new[] { ("DIAMOND_PACK", new[] { "_Gloss", "_Angle" }), ("HOLOGRAM_PACK", new[] { "_DistortionAmount" }) })
        {
            var game = Match.Start(new[] { "O" }, pack);
            Brick brick = null;
            // The brick is captured when it spawns. Frames that run before the spawn record 0
            // through the null-conditional fallback.
            game.brickSpawned += spawned => brick = spawned;
            var seen = names.ToDictionary(name => name, name => new HashSet<float>());
            Match.RunToEnd(game, () =>
            {
                foreach (string name in names) seen[name].Add(brick?.GetMainGraphicMaterial().GetFloat(name) ?? 0f);
            });
            // More than two distinct values proves the float kept changing over the frames. The 0
            // placeholder plus one fixed value set at spawn would give only 2.
            Assert.All(names, name => Assert.True(seen[name].Count > 2, pack + " " + name));
            Match.Clear(game);
        }
    }

    [Fact]
    public void GalaxyPack_ScrollsAGalaxyDuringTheMatchOnly()
    {
        var game = Match.Start(new[] { "O" }, "GALAXY_PACK");
        GameObject galaxy = GameObject.Find("Galaxy");
        Assert.Equal(new Vector3(), galaxy.transform.position); // back in view once set up
        Material background = WBTools.FindChildByName(galaxy, "Background").GetComponent<Renderer>().material;
        Vector2 last = background.GetTextureOffset("_MainTex");
        int frames = 0, moved = 0;
        Match.RunToEnd(game, () =>
        {
            // The galaxy compares equal to null once Unity has destroyed it, and from then on
            // sampling stops.
            if (galaxy == null) return;
            Vector2 offset = background.GetTextureOffset("_MainTex");
            frames++;
            moved += offset.x > last.x && offset.y < last.y ? 1 : 0;
            last = offset;
        });
        Assert.True(frames > 50);
        Assert.Equal(frames, moved);
        Assert.True(galaxy == null && GameObject.Find("Galaxy") == null);
        Match.Clear(game);
    }

    [Fact]
    public void Modifiers_SubscribeOnceSkipUndoBricksAndKillTweensOnCleanup()
    {
        // Handed the same GAME controller twice, the pack still gives one modifier per brick.
        CountingModifier.applied = 0;
        var game = Match.Start(new[] { "O" });
        var behaviour = new ApplyModifierBrickPackBehaviour<CountingModifier>();
        game.Inject(behaviour);
        game.Inject(behaviour);
        Match.RunToEnd(game);
        behaviour.Stop();
        Assert.Equal(1, CountingModifier.applied);
        Match.Clear(game);

        // A brick with an undo modifier gets no decoration containers, and a new graphic is fine.
        Brick undone = NewBrick("T");
        undone.ApplyModifier(new UndoBrickModifier());
        undone.ApplyModifier(new ChristmasBrickModifier());
        undone.ApplyModifier(new EasterBrickModifier());
        // No children appear, even after both decoration modifiers were applied on top of the undo
        // modifier.
        Assert.Empty(undone.gameObject.transform.Cast<Transform>());
        undone.SetGraphic("T_CHRISTMAS_PACK");
        undone.SetGraphic("T_SPRING_PACK");
        undone.Cleanup();

        // Cleanup kills the material animation.
        Brick brick = NewBrick("O");
        Material material = brick.GetMainGraphicMaterial();
        brick.ApplyModifier(new HologramBrickModifier());
        // Three frames let the tween move the distortion away from 0 before it is sampled.
        Match.Frames(3);
        float value = material.GetFloat("_DistortionAmount");
        Assert.NotEqual(0f, value);
        brick.Cleanup();
        // Ten more frames after Cleanup leave the value unchanged, which shows that the tween no
        // longer runs.
        Match.Frames(10);
        Assert.Equal(value, material.GetFloat("_DistortionAmount"));
    }
}
