/// <summary>
/// Plain (non-MonoBehaviour) singleton: the instance is made on first use.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new T();
            }
            return _instance;
        }
    }

    /// <summary>
    /// True once the instance has been made; reading it never makes one.
    /// </summary>
    public static bool exists { get { return _instance != null; } }
}
