/*
 * Keeps the last loader awakened in a static Instance and hands scene names to SceneManager's
 * asynchronous load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    public static SceneLoader Instance;

    private void Awake()
    {
        Instance = this;
    }

    public void LoadSceneByNameAsync(string sceneName)
    {
        SceneManager.LoadSceneAsync(sceneName);
    }
}
