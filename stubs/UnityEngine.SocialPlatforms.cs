// Plain stand-in for Unity's social API.
using System;

namespace UnityEngine.SocialPlatforms;

public interface ISocialPlatform
{
    ILocalUser localUser { get; }
    void ShowAchievementsUI();
}

public interface ILocalUser
{
    bool authenticated { get; }
    void Authenticate(Action<bool> callback);
}
