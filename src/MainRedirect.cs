/*
 * Loads the Init scene when no Main singleton exists yet; otherwise this object destroys its own
 * GameObject.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainRedirect : MonoBehaviour
{
    private void Start()
    {
        if (!MonoBehaviourSingleton<Main>.exists)
        {
            SceneManager.LoadScene("Init");
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
