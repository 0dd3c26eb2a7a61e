/*
 * Adds each frame's time to a running total. Once the total reaches the interval, it picks one
 * curse name uniformly and passes it to _OnCurseSpawned.
 */
using UnityEngine;

/// <summary>
/// Spawns a random one of its curses every interval seconds.
/// </summary>
public class IntervalCurseSpawner : AbstractCurseSpawner
{
    private float _interval;
    private string[] _curses;
    private float _time;

    public IntervalCurseSpawner(float interval, string[] curses, GameModel gameModel) : base(gameModel)
    {
        _interval = interval;
        _curses = curses;
    }

    public override void Update(float deltaTime)
    {
        _time += deltaTime;
        if (_time >= _interval)
        {
            // Subtracting keeps the overshoot; for example, interval 5 and time 5.3 leave 0.3. At
            // most one curse is spawned per Update, even after a long frame.
            _time -= _interval;
            // The int overload of Random.Range excludes its upper bound, so every index falls
            // within _curses.
            _OnCurseSpawned(_curses[Random.Range(0, _curses.Length)]);
        }
    }
}
