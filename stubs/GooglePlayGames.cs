// Plain stand-in for the Google Play Games plug-in: it signs a local player in at once.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames;

public class PlayGamesPlatform : ISocialPlatform, ILocalUser
{
    public static bool DebugLogEnabled;

    public ILocalUser localUser => this;
    public bool authenticated { get; private set; }

    public static void Activate() => Social.Active = new PlayGamesPlatform();

    public void Authenticate(Action<bool> callback)
    {
        authenticated = true;
        Console.WriteLine("Signed in to Play Games");
        callback(true);
    }

    public void ShowAchievementsUI() => Console.WriteLine("Achievements list shown");
}
