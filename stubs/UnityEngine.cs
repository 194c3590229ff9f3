// Plain stand-in for the Unity engine: what is called, printing what a player sees or hears.
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

namespace UnityEngine;

public class SerializeField : Attribute { }

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original, Transform parent, bool instantiateInWorldSpace)
    {
        // Unlike Unity, which clones the original with all its components, this stub only prints
        // and returns a new object with the same name and a Transform.
        Console.WriteLine($"{original.name} made under {parent.name}");
        return new GameObject(original.name);
    }

    public static void Destroy(GameObject obj, float t = 0)
    {
        // A delayed destroy here runs on a thread-pool continuation after real time passes, not on
        // Unity's frame loop; without a delay it destroys at once rather than at the end of the
        // frame as Unity does.
        if (t > 0)
            Task.Delay(TimeSpan.FromSeconds(t)).ContinueWith(_ => Destroy(obj));
        else if (!obj.destroyed)
        {
            obj.SendMessage("OnDestroy");
            obj.destroyed = true;
            Console.WriteLine($"{obj.name} destroyed");
        }
    }

    public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.GetComponent<Transform>();
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Call(string methodName) => GetType()
        .GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
}

public class Transform : MonoBehaviour { }

public class GameObject : Object
{
    internal static List<GameObject> all = new();
    List<MonoBehaviour> components = new();
    internal bool kept, destroyed;
    public string tag;
    public Scene scene = SceneManager.current;

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        all.Add(this);
    }

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this, name = name };
        components.Add(component);
        component.Call("Awake");
        return component;
    }

    public T GetComponent<T>() => (T)(object)components.Find(component => component is T);

    /// <summary>
    /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => all.Find(obj => !obj.destroyed && obj.tag == tag);

    public void SendMessage(string methodName)
    {
        foreach (var component in components)
            if (!destroyed)
                component.Call(methodName);
    }
}

public class Animator : MonoBehaviour
{
    public void SetTrigger(string name) => Console.WriteLine($"{this.name}: {name}");
}

public class AudioClip : Object { }

public class AudioSource : MonoBehaviour
{
    public AudioClip clip;
    public void Play() => Console.WriteLine($"Plays {clip.name}");
    public void PlayDelayed(float delay) => Console.WriteLine($"Plays {clip.name} after {delay} s");
}

public enum KeyCode { Escape }

public static class Input
{
    public static KeyCode? pressed; // for one frame
    public static bool GetKeyDown(KeyCode key) => key == pressed;
}

public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

public static class Application
{
    public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable()
        ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
    public static bool hasQuit;

    public static void Quit()
    {
        hasQuit = true;
        Console.WriteLine("Game quits");
    }
}

public static class Social
{
    public static ISocialPlatform Active;
    public static ILocalUser localUser => Active.localUser;
    public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
}
