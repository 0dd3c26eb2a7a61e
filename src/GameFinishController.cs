using UnityEngine;

/// <summary>
/// Closes a game's play; ends after half a second. The flags are only kept.
/// </summary>
public class GameFinishController : AbstractStateController
{
    private bool _flag0;
    private bool _flag1;
    private bool _flag2;
    private float _timeLeft = 0.5f;

    public GameFinishController(bool flag0, bool flag1, bool flag2)
    {
        _flag0 = flag0;
        _flag1 = flag1;
        _flag2 = flag2;
    }

    public override void Update()
    {
        _timeLeft -= Time.deltaTime;
        if (_timeLeft <= 0f)
        {
            _OnFinished();
        }
    }
}
