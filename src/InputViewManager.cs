using System;

/// <summary>
/// The input view profile (the controls that labels name); labels refresh when it changes.
/// </summary>
public class InputViewManager : Singleton<InputViewManager>
{
    public event Action profileChanged;

    public string profile { get; private set; }

    public void SetProfile(string profileIn)
    {
        if (profile != profileIn)
        {
            profile = profileIn;
            profileChanged?.Invoke();
        }
    }
}
