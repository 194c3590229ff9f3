// The start: plays the Unity host's part for the welcome scene, since Unity can't run here.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

// The welcome scene's objects, as its scene file would hold them.
SceneManager.LoadSceneAsync("welcome");
GameObject[] objects = { new("rememberer") { tag = "LevelRememberer" }, new("button"), new("welcome") };
objects[0].AddComponent<LevelRemembererBehaviour>();
objects[1].AddComponent<Animator>();
objects[1].AddComponent<ButtonBehaviour>().poofPrefab = new GameObject("poof");
objects[2].AddComponent<AudioSource>();
var welcome = objects[2].AddComponent<Welcome>();

// The Inspector's fields.
void Set(string field, object value) =>
    typeof(Welcome).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(welcome, value);
Animator NewAnimator(string name) => new GameObject(name).AddComponent<Animator>();
Set("hudAnimator", NewAnimator("hud"));
Set("instructionAnimations", new[] { NewAnimator("page 1"), NewAnimator("page 2") });
foreach (var clip in new[] { "rumble", "newGame", "click" })
    Set(clip + "Clip", new AudioClip { name = clip });

foreach (var obj in objects)
    obj.SendMessage("Start");

// A typed line is a frame: its method goes to each object, as a button's OnClick, then Update.
for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;)
{
    Input.pressed = line == "Escape" ? KeyCode.Escape : null;
    foreach (var obj in objects)
    {
        obj.SendMessage(line);
        obj.SendMessage("Update");
    }
}
