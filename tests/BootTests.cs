using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BootTests
{
    /// <summary>
    /// Logs its data, which the assertions show is the name given. It reports success at once, or,
    /// with wait, only when Finish is called.
    /// </summary>
    private class Step : AbstractCommand
    {
        private readonly List<string> _log;
        private readonly bool _wait;

        public Step(string name, List<string> log, bool wait = false) : base(name, null) { _log = log; _wait = wait; }

        public override void Execute()
        {
            _log.Add((string)data);
            if (!_wait) Finish();
        }

        public void Finish() => _CommandDone(CommandState.SUCCESS);
    }

    [Fact]
    public void BootThroughTheInitSceneReachesStartOnce()
    {
        Host.Boot();
        Assert.True(Main.STARTED);
        Assert.Equal(StateName.START, StateManager.instance.currentState);
        Assert.NotNull(Main.instance.GetComponent<InitMain>());
        Assert.Equal(Language.EN, LanguageManager.instance.currentLanguage);
        Assert.NotNull(GameModeManager.instance.GetGameModeFactory(WorldType.PUZZLE));
        // An unknown state name throws and leaves the current state as it was.
        Assert.Throws<KeyNotFoundException>(() => StateManager.instance.ChangeState("NOT_A_STATE"));
        Assert.Equal(StateName.START, StateManager.instance.currentState);

        // A second Init queues nothing, so the result handler does not run again.
        Main.STARTED = false;
        try { Main.instance.Init(); Assert.False(Main.STARTED); }
        finally { Main.STARTED = true; }

        // With Main present the redirect removes itself; the demo-only object goes on Awake
        // unless the game is in demo mode.
        GameObject demo = new GameObject("testA demo");
        demo.AddComponent<OnlyShowInDemoMode>();
        // Object's == treats a destroyed object as null, so this shows that Awake destroyed it.
        Assert.True(demo == null);
        Settings.game.demoMode = true;
        try { demo = new GameObject("testA demo"); demo.AddComponent<OnlyShowInDemoMode>(); }
        finally { Settings.game.demoMode = false; }
        Assert.False(demo == null);
        UnityEngine.Object.Destroy(demo);
        GameObject redirect = new GameObject("testA redirect");
        redirect.AddComponent<MainRedirect>();
        string requested = null;
        Action<string> watch = scene => requested = scene;
        SceneManager.sceneRequested += watch;
        try { Engine.RunFrame(); }
        finally { SceneManager.sceneRequested -= watch; }
        Assert.True(redirect == null);
        Assert.Null(requested);
    }

    [Fact]
    public void SynchronousQueueRunsEachCommandOnceInOrder()
    {
        var log = new List<string>();
        var results = new List<object>();
        var queue = new CommandQueue(false, results.Add, synchronous: true);
        var waiting = new Step("b", log, wait: true);
        queue.AddCommand(new Step("a", log));
        queue.AddCommand(waiting);
        queue.AddCommand(new Step("c", log));
        Assert.Empty(log);
        // Runs a, then b, which does not finish, so c waits.
        queue.Start();
        Assert.Equal(new[] { "a", "b" }, log);
        waiting.Finish();
        // Resumes with c; a and b are not run again, and only now does the result handler receive
        // anything.
        queue.Start();
        Assert.Equal(new[] { "a", "b", "c" }, log);
        Assert.Equal(new object[] { "c" }, results);
    }

    [Fact]
    public void WorldTypeConvertsKnownNamesAndRejectsOthers()
    {
        Assert.Equal(3, WorldType.ConvertToInt(WorldType.PUZZLE));
        // An unknown name gives -1 rather than throwing.
        Assert.Equal(-1, WorldType.ConvertToInt("testA"));
    }
}
