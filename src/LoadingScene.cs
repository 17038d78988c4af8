using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Script of the loading scene. The scene that leaves sets SceneNumber, a build index, before it
/// loads this one; after a short wait that scene is loaded.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

    void Start()
    {
        StartCoroutine(Load());
    }

    IEnumerator Load()
    {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(SceneNumber);
    }
}
