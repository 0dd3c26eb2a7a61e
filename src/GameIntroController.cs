using UnityEngine;

/// <summary>
/// Opens a game; ends after half a second.
/// </summary>
public class GameIntroController : AbstractStateController
{
    private float _timeLeft = 0.5f;

    public override void Update()
    {
        _timeLeft -= Time.deltaTime;
        if (_timeLeft <= 0f)
        {
            _OnFinished();
        }
    }
}
