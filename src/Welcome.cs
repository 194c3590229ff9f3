using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

/// <summary>
/// Controls the welcome scene.
/// <para>
/// It also manages logging-in to Google <see href="https://play.google.com"/> services.
/// </para>
/// </summary>
public class Welcome : MonoBehaviour
{
    [SerializeField]
    private Animator hudAnimator; //reference to hud animator
    [SerializeField]
    private Animator[] instructionAnimations; //& instruction animators
    [SerializeField]
    private AudioClip rumbleClip; //'welcome rumble' clip
    [SerializeField]
    private AudioClip newGameClip; //'new game' swish clip
    [SerializeField]
    private AudioClip clickClip; //button clicked clip

    private AudioSource welcomeSounds; //mixer for audio clips

    private bool isConnectedToGoogleServices;

    void Start()
    {
        /// Load welcome metrics ///
        welcomeSounds = GetComponent<AudioSource>();

        hudAnimator.SetTrigger("App Launch"); //return to app-launch state

        // Activate makes Play Games the active social platform, so it has to run before
        // ConnectToGoogleServices or Social.localUser would not reach Play Games.
        PlayGamesPlatform.Activate();
        PlayGamesPlatform.DebugLogEnabled = false;

        ConnectToGoogleServices();
    }

    void Update()
    {
        // On Android the back button arrives as Escape, so it quits from the title screen.
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
    }

    /// <summary>
    /// Attempts to login anonymously to Google Play Games services, if available.
    /// <para>
    /// Google Play Games <see href="https://github.com/playgameservices/play-games-plugin-for-unity"/>
    /// is a powerful library that we're still getting to grips with. It provides a number
    /// social, community and game-related services from <see href="play.google.com"/> via a
    /// free account.
    /// </para>
    /// </summary>
    public bool ConnectToGoogleServices()
    {
        // Any reachability other than NotReachable counts as online; offline skips sign-in
        // entirely.
        isConnectedToGoogleServices = Application.internetReachability != NetworkReachability.NotReachable;

        if (isConnectedToGoogleServices)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                isConnectedToGoogleServices = success;
            });
        }
        // The callback overwrites the field with the sign-in result, so this return only reflects
        // reachability unless the callback has already run.
        return isConnectedToGoogleServices;
    }

    public void StartNewGame()
    {
        // Scene "game" must be in the build settings or loading fails.
        SceneManager.LoadSceneAsync("game");
    }

    public void PlayWelcomeSound()
    {
        welcomeSounds.clip = rumbleClip;
        welcomeSounds.PlayDelayed(0.140f);
    }

    public void OnClickExitGame()
    {
        welcomeSounds.clip = clickClip;
        welcomeSounds.Play(); 
        Application.Quit();
    }

    public void OnClickNewGame()
    {
        hudAnimator.SetTrigger("New Game");
        welcomeSounds.clip = newGameClip;
        welcomeSounds.Play();
    }

    public void OnClickAchievement()
    {
        // Without a signed-in user the click does nothing.
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
    }

    public void OnClickInstructions()
    {
        hudAnimator.SetTrigger("How to Play");

        foreach (var anim in instructionAnimations)
            anim.SetTrigger("Refresh");

        welcomeSounds.clip = clickClip;
        welcomeSounds.Play();
    }

    public void OnClickNext()
    {
        hudAnimator.SetTrigger("Next");

        foreach (var anim in instructionAnimations)
            anim.SetTrigger("Refresh");

        welcomeSounds.clip = clickClip;
        welcomeSounds.Play();
    }

    public void OnClickBack()
    {
        hudAnimator.SetTrigger("Back");

        foreach (var anim in instructionAnimations)
            anim.SetTrigger("Refresh");

        welcomeSounds.clip = clickClip;
        welcomeSounds.Play();
    }

    /// <summary>
    /// Throws if no object tagged LevelRememberer with this component exists when the scene
    /// unloads.
    /// </summary>
    void OnDestroy()
    {
        //save the current scene number to the level rememberer.
        GameObject.FindGameObjectWithTag("LevelRememberer")
            .GetComponent<LevelRemembererBehaviour>().lastLevelPlayed = gameObject.scene.buildIndex;
    }
}
