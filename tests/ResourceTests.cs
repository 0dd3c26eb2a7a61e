/*
 * Checks the resource layer's pooling and effect rules, with ResourceManager.instance used only
 * after Host.Boot(). A returned object is deactivated, reset, and handed out again when the same
 * name is requested. A destroyed pooled object drops out of its pool. Particle effects restart,
 * hand themselves back when finished, and switch to unscaled time at very low time scales. The
 * audio rule is tested on its own, against a dictionary of playing controllers built by hand.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ResourceTests
{
    [Fact]
    public void PooledResource_ComesBackAsTheSameObjectAtItsFirstPlace()
    {
        Host.Boot();
        var resources = ResourceManager.instance;
        GameObject snow = resources.InstantiateByName("SNOW_0");
        // Recorded before the moves so the reuse below can show the position is put back where the
        // first instance stood.
        Vector3 start = snow.transform.position;
        snow.transform.position = new Vector3(3f, 4f);
        snow.transform.localScale = new Vector3(2f, 2f);
        snow.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
        // Returning deactivates the object rather than destroying it, so the same reference can be
        // checked again after the next request.
        resources.ReturnToPool(snow);
        Assert.False(snow.activeSelf);

        GameObject again = resources.InstantiateByName("SNOW_0");
        // The same reference shows the pool handed back the returned object instead of building
        // one, with scale reset to one and rotation to zero.
        Assert.Same(snow, again);
        Assert.Equal(start, again.transform.position);
        Assert.Equal(Vector3.one, again.transform.localScale);
        Assert.Equal(Vector3.zero, again.transform.localRotation.eulerAngles);
        UnityEngine.Object.Destroy(again);

        // With removeFromParent a returned instance leaves its parent, so that reused under a new
        // container it sits where a fresh one does.
        var oldContainer = new GameObject("testC old");
        var newContainer = new GameObject("testC new");
        oldContainer.transform.position = new Vector3(5f, 5f);
        newContainer.transform.position = new Vector3(9f, 1f);
        GameObject used = resources.InstantiateByName("SNOW_0");
        used.GetComponent<AbstractPoolableBehaviour>().removeFromParent = true;
        used.transform.SetParent(oldContainer.transform, false);
        resources.ReturnToPool(used);
        Assert.Null(used.transform.parent);
        Assert.Same(used, resources.InstantiateByName("SNOW_0"));
        used.transform.SetParent(newContainer.transform, false);
        // Parenting with worldPositionStays false keeps a local position of (0,0,0), so the world
        // position equals the new container's (9,1,0) and nothing of the old container's (5,5)
        // carries over.
        Assert.Equal(new Vector3(9f, 1f), used.transform.position);
        UnityEngine.Object.Destroy(oldContainer);
        UnityEngine.Object.Destroy(newContainer);

        // An unknown name throws a plain Exception whose message names the resource.
        var e = Assert.Throws<Exception>(() => resources.InstantiateByName("NO_SUCH_RESOURCE_C"));
        Assert.Contains("NO_SUCH_RESOURCE_C", e.Message);
    }

    [Fact]
    public void ParticleDestroyAndUnscaledTimeRules()
    {
        Host.Boot();
        // A child's systems serve when the object has none; ReStart plays them from the start, and
        // once none plays the object is handed back (unregistered, so destroyed).
        var effect = new GameObject("effect-test");
        var part = new GameObject("part");
        part.transform.SetParent(effect.transform);
        var system = part.AddComponent<ParticleSystem>();
        var poolable = effect.AddComponent<PoolableParticleSystemBehaviour>();
        // Frames run before ReStart so the check below shows the time was rewound to 0.
        Match.Frames(25);
        poolable.ReStart();
        Assert.Equal(0f, system.time);
        Match.Frames(45);
        Assert.True(effect != null && system.isPlaying);
        Match.Frames(15);
        // Unity's overloaded == reports a destroyed object as null, which is how the hand-back is
        // observed.
        Assert.True(effect == null);

        // A destroyed pooled object leaves its pool and frees its own material.
        GameObject snow = ResourceManager.instance.InstantiateByName("SNOW_1");
        Material material = snow.GetComponent<PoolableSpriteRendererBehaviour>().material;
        ResourceManager.instance.ReturnToPool(snow);
        // Destroyed after being returned, so the next request below must build a new object.
        UnityEngine.Object.Destroy(snow);
        Assert.True(material == null);
        GameObject fresh = ResourceManager.instance.InstantiateByName("SNOW_1");
        Assert.NotSame(snow, fresh);
        UnityEngine.Object.Destroy(fresh);

        // Below 1% time scale the systems run on unscaled time; above it, on scaled time only.
        var slow = new GameObject("unscaled-test");
        var slowSystem = slow.AddComponent<ParticleSystem>();
        slow.AddComponent<UnscaledTimeParticle>();
        try
        {
            Time.timeScale = 0.001f;
            Match.Frames(10);
            // Ten frames at scale 0.001 advance about 0.2, so each frame steps 0.02 of unscaled
            // time; at scale 0.5 the next ten frames add 10 × 0.02 × 0.5 = 0.1, reaching 0.3.
            Assert.InRange(slowSystem.time, 0.19f, 0.21f);
            Time.timeScale = 0.5f;
            Match.Frames(10);
            Assert.InRange(slowSystem.time, 0.29f, 0.31f);
        }
        finally
        {
            // Time scale is process-wide, so it is restored even when an assertion fails.
            Time.timeScale = 1f;
            UnityEngine.Object.Destroy(slow);
        }
    }

    [Fact]
    public void ConcurrentAudioRule_RefusesOnlyASecondPlayOfItsSound()
    {
        // Only a non-empty list under the rule's own name refuses; a missing key, an empty list or
        // another name is allowed.
        var rule = new ConcurrentAudioRule("JUMP");
        var playing = new Dictionary<string, List<AudioController>>();
        Assert.True(rule.CheckAudioAllowed("JUMP", playing));
        playing["JUMP"] = new List<AudioController>();
        Assert.True(rule.CheckAudioAllowed("JUMP", playing));
        playing["JUMP"].Add(new AudioController());
        Assert.False(rule.CheckAudioAllowed("JUMP", playing));
        Assert.True(rule.CheckAudioAllowed("LAND", playing));
    }
}
