// Plain stand-in for Unity's scene loading.
using System;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex;
}

public static class SceneManager
{
    static string[] scenes = { "welcome", "game" };
    internal static Scene current;

    // Destroys all objects but those kept, then makes the named scene current.
    public static void LoadSceneAsync(string sceneName)
    {
        foreach (var obj in GameObject.all.ToArray())
            if (!obj.kept)
                Object.Destroy(obj);
        GameObject.all.RemoveAll(obj => obj.destroyed);
        current.buildIndex = Array.IndexOf(scenes, sceneName);
        Console.WriteLine($"Scene {sceneName} loaded");
    }
}
