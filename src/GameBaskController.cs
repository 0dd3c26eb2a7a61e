using System;
using UnityEngine;

/// <summary>
/// The last look at the tower; after half a second raises baskFinished, then finished. The flag is
/// only kept.
/// </summary>
public class GameBaskController : AbstractStateController
{
    public event Action baskFinished;

    private bool _flag;
    private float _timeLeft = 0.5f;

    public GameBaskController(bool flag)
    {
        _flag = flag;
    }

    public override void Update()
    {
        _timeLeft -= Time.deltaTime;
        if (_timeLeft <= 0f)
        {
            if (baskFinished != null)
            {
                baskFinished();
            }
            _OnFinished();
        }
    }
}
