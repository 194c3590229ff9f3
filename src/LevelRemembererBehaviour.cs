using UnityEngine;

public class LevelRemembererBehaviour : MonoBehaviour
{
    public int lastLevelPlayed;

    void Awake()
    {
        // Kept through scene loads, so the game scene can read the last level.
        DontDestroyOnLoad(gameObject);
    }
}
