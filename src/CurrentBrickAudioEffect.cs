/// <summary>
/// Holds an audio id, three floats and two flags, all set once by the constructor.
/// </summary>
public class CurrentBrickAudioEffect : AbstractEffect
{
    private string _audioId;
    private float _value1;
    private float _value2;
    private float _value3;
    private bool _flag1;
    private bool _flag2;

    public CurrentBrickAudioEffect(string audioId, float value1, float value2, float value3, bool flag1, bool flag2)
    {
        _audioId = audioId;
        _value1 = value1;
        _value2 = value2;
        _value3 = value3;
        _flag1 = flag1;
        _flag2 = flag2;
    }
}
