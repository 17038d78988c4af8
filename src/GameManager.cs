using UnityEngine;

/// <summary>
/// Holds the chosen patient (ch 1 to 4), the chosen department (scene 1 to 6) and a flag set to 1
/// for each finished department. It is made on first use and kept across scene loads.
/// </summary>
public class GameManager : MonoBehaviour
{
    static GameManager instance;
    public int ch, scene, dental, emergency, general, ear, eyes, ortho;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("GameManager").AddComponent<GameManager>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }
}
