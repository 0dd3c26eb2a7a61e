using UnityEngine;

/// <summary>
/// One star of the galaxy pack: Twirl starts one full turn, which Update plays out.
/// </summary>
public class Star
{
    // MEMBERS: ---------------------------------------------------------------

    private const float _DEGREES_PER_SECOND = 360f;

    private GameObject _gameObject;
    private bool _flag;
    private float _angle;
    private float _angleLeft;

    // INIT: ------------------------------------------------------------------

    public Star(GameObject gameObject, bool flag)
    {
        _gameObject = gameObject;
        _flag = flag;
    }

    // PUBLIC: ----------------------------------------------------------------

    public void Twirl()
    {
        _angleLeft = 360f;
    }

    public void Update()
    {
        float step = System.Math.Min(_angleLeft, _DEGREES_PER_SECOND * Time.deltaTime);
        _angleLeft -= step;
        _angle += step;
        _gameObject.transform.localRotation = Quaternion.Euler(0, 0, _angle);
    }
}
