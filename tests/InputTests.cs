/*
 * Checks input methods and filters by wiring a test Source to a filter on a fresh GameObject,
 * sending id, controller and value triples, and comparing the log of what the filter emits. Log
 * writes "id/controller=value" entries into a static list, and Rig clears that list so each test
 * starts empty. The key test instead presses real keys through Engine and listens to the booted
 * KeyInputMethod.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class InputTests
{
    // A test-only source that raises what it is told.
    private class Source : AbstractInputMethod
    {
        /// <summary>
        /// Raises the input as if it came from controller "C" unless another controller is named.
        /// </summary>
        public void Send(string id, float v, string controller = "C") => _OnInput(id, controller, v);
    }

    private static List<string> log = new List<string>();

    private static void Log(AbstractInputMethod m, string id, string controller, float v) => log.Add(id + "/" + controller + "=" + (v == 0f ? 0f : v)); // -0 is 0

    /// <summary>
    /// Returns the source and the filter, with the filter already reading that source and reporting
    /// to Log.
    /// </summary>
    private static (Source, T) Rig<T>() where T : AbstractFilter
    {
        log.Clear();
        var go = new GameObject("testB-filter");
        var filter = go.AddComponent<T>();
        filter.AddInputMethod(go.AddComponent<Source>());
        filter.input += Log;
        return (go.GetComponent<Source>(), filter);
    }

    /// <summary>
    /// Applies the action to every key before one frame runs, so all the presses land in the same
    /// frame.
    /// </summary>
    private static void Frame(System.Action<KeyCode> action, params KeyCode[] keys)
    {
        foreach (KeyCode key in keys) action(key);
        Engine.RunFrame();
    }

    [Fact]
    public void KeyInputMethod_ReportsEachPressAndReleaseOnce_AndFeedsAJoinedAxis()
    {
        Host.Boot();
        log.Clear();
        var keys = GameObject.Find("Input").GetComponent<KeyInputMethod>();
        var join = new GameObject("testB-join").AddComponent<JoinFilter>();
        join.AddInputMethod(keys);
        join.AddJoin("LeftArrow", "RightArrow", "X");
        var axis = new List<float>();
        join.input += (m, id, c, v) => { if (id == "X") axis.Add(v); };
        keys.input += Log;
        KeyCode[] pressed = { KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.LeftShift, KeyCode.JoystickButton0, KeyCode.LeftCommand };
        Frame(Engine.PressKey, pressed);
        Frame(Engine.ReleaseKey, pressed);
        keys.input -= Log;
        Object.Destroy(join.gameObject);
        // Sorted, because the order of emissions across keys is not asserted.
        log.Sort();
        var expected = new[] { "LeftArrow", "RightArrow" }.SelectMany(k => new[] { k + "/KEYBOARD=0", k + "/KEYBOARD=1" });
        Assert.Equal(expected, log); // only the registered keys
        // Pressing Left gives -1 and pressing Right gives 1 on the joined axis. Each release then
        // gives 0.
        Assert.Equal(new[] { -1f, 1f, 0f, 0f }, axis);
    }

    [Fact]
    public void DeadzoneFilter_PassesOnlyValuesBeyondTheThresholds()
    {
        var (source, filter) = Rig<DeadzoneFilter>();
        filter.AddDeadzone("a", 0.2f);
        filter.AddDeadzone("a", 0.9f); // ignored: the first registration wins
        // With the 0.2 threshold, ±0.15 and 0 are dropped and ±0.25 pass. An unregistered id
        // passes unchanged.
        foreach (float v in new[] { 0.15f, 0.25f, -0.15f, -0.25f, 0f }) source.Send("a", v);
        source.Send("free", 0.1f);
        Assert.Equal(new[] { "a/C=0.25", "a/C=-0.25", "free/C=0.1" }, log);
    }

    [Fact]
    public void DigitalDeadZoneFilter_KeepsHysteresisPerController()
    {
        var (source, filter) = Rig<DigitalDeadZoneFilter>();
        filter.AddDeadzone("h", 0.5f, 0.3f);
        // The first value always goes out; 0.4 stays on only after a 1; the negative side mirrors.
        foreach (float v in new[] { 0.4f, 0.6f, 0.4f, 0.2f, 0.4f, -0.6f, -0.4f, -0.2f, 0.6f }) source.Send("h", v);
        source.Send("h", 0.4f, "D"); // a new controller starts afresh
        source.Send("h", 0.4f);      // C stays on: unchanged, so nothing
        source.Send("raw", 0.37f);
        // With this flag off, an unchanged state is sent again. That is why the final 0.4 yields a
        // second "h/C=1".
        filter.dispatchOnlyOnChange = false;
        source.Send("h", 0.4f);
        // Trace with on 0.5 and off 0.3: 0.4 gives 0 as the first value, 0.6 gives 1, and 0.4
        // stays on (nothing). Then 0.2 gives 0, 0.4 gives nothing, -0.6 gives -1, -0.4 gives
        // nothing, -0.2 gives 0, and 0.6 gives 1.
        Assert.Equal(new[] { "h/C=0", "h/C=1", "h/C=0", "h/C=-1", "h/C=0", "h/C=1", "h/D=0", "raw/C=0.37", "h/C=1" }, log);
    }

    [Fact]
    public void DigitalFilter_FollowsSignAndDirectionOfChange()
    {
        var (source, filter) = Rig<DigitalFilter>();
        // With no ids registered every input is filtered; all controllers share one state.
        foreach (float v in new[] { 0.5f, 0.7f, 0.6f, 0.8f, 0.8f, -0.3f, 0f, -0.2f }) source.Send("d", v);
        source.Send("d", -0.1f, "D"); // compared with C's -0.2
        // Once an id is registered, only registered ids are filtered, so "raw" passes with its
        // value intact.
        filter.AddFilteredInput("d");
        source.Send("raw", 0.37f);
        Assert.Equal(new[] { "d/C=1", "d/C=0", "d/C=1", "d/C=-1", "d/C=0", "d/C=-1", "d/D=0", "raw/C=0.37" }, log);
    }

    [Fact]
    public void JoinFilter_NegatesTheNegativeInput_AndPassesThroughAfterTheJoin()
    {
        var (source, filter) = Rig<JoinFilter>();
        filter.AddJoin("left", "right", "x");
        filter.AddJoin("down", "up", "y", true);
        foreach (string id in new[] { "left", "right", "down", "other" }) source.Send(id, 0.5f);
        // Left arrives negated on "x" and right arrives as it is. With the extra flag, down is
        // sent both as a negated "y" and as itself. Ids outside any join pass unchanged.
        Assert.Equal(new[] { "x/C=-0.5", "x/C=0.5", "y/C=-0.5", "down/C=0.5", "other/C=0.5" }, log);
    }

    [Fact]
    public void SplitFilter_SplitsBySign_AndSendsZeroToBoth()
    {
        var (source, filter) = Rig<SplitFilter>();
        filter.AddSplit("x", "left", "right");
        filter.AddSplit("y", "down", "up", false, true);
        foreach (float v in new[] { -0.4f, 0.6f, 0f }) source.Send("x", v);
        source.Send("y", -0.4f);
        source.Send("other", 0.3f);
        // x at -0.4 goes to left as 0.4, 0.6 goes to right, and 0 goes to right and then left. y,
        // split with different flags, sends down unnegated and then forwards y itself.
        Assert.Equal(new[] { "left/C=0.4", "right/C=0.6", "right/C=0", "left/C=0", "down/C=-0.4", "y/C=-0.4", "other/C=0.3" }, log);
    }
}
