/*
 * Turns string callbacks about timeline, login, post and request outcomes into static C# events,
 * decoding JSON results with MiniJSON before passing them on. Each handler raises its event only
 * when it has subscribers. The object renames itself in Awake and stays alive across scenes on
 * iOS, while on other platforms it is deactivated.
 */
using System;
using System.Collections;

public class SocialNetworkingManager : UnityBehaviour
{
    public static string ScreenToCaptureCaption;
    public static string ScreenToCapturePath;

    public static event Action<string> twitterHomeTimelineFailed;
    public static event Action<ArrayList> twitterHomeTimelineReceived;
    public static event Action twitterLogin;
    public static event Action<string> twitterLoginFailed;
    public static event Action twitterPost;
    public static event Action<string> twitterPostFailed;
    public static event Action<string> twitterRequestDidFailEvent;
    public static event Action<object> twitterRequestDidFinishEvent;

    private static System.Action facebookAction;

    public void twitterHomeTimelineDidFail(string error)
    {
        if (twitterHomeTimelineFailed != null)
            twitterHomeTimelineFailed(error);
    }

    public void twitterHomeTimelineDidFinish(string results)
    {
        if (twitterHomeTimelineReceived != null)
        {
            // Decoding happens only with a subscriber present; the decoded value must be an
            // ArrayList, or the cast throws.
            ArrayList timeline = (ArrayList)MiniJSON.jsonDecode(results);
            twitterHomeTimelineReceived(timeline);
        }
    }

    public void twitterLoginDidFail(string error)
    {
        if (twitterLoginFailed != null)
            twitterLoginFailed(error);
    }

    /// <summary>
    /// The string argument is ignored; subscribers get no payload.
    /// </summary>
    public void twitterLoginSucceeded(string empty)
    {
        if (twitterLogin != null)
            twitterLogin();
    }

    public void twitterPostDidFail(string error)
    {
        if (twitterPostFailed != null)
            twitterPostFailed(error);
    }

    public void twitterPostSucceeded(string empty)
    {
        if (twitterPost != null)
            twitterPost();
    }

    public void twitterRequestDidFail(string error)
    {
        if (twitterRequestDidFailEvent != null)
            twitterRequestDidFailEvent(error);
    }

    public void twitterRequestDidFinish(string results)
    {
        if (twitterRequestDidFinishEvent != null)
        {
            // Unlike the timeline handler, the decoded value is passed on untyped as object.
            twitterRequestDidFinishEvent(MiniJSON.jsonDecode(results));
        }
    }

    protected override void Awake()
    {
        // Naming the GameObject after the class lets anything that finds it by name reach it as
        // SocialNetworkingManager.
        this.gameObject.name = GetType().ToString();
        if (Version.IsIOs)
        {
            DontDestroyOnLoad(this);
        }
        else
        {
            gameObject.active = false;
        }
    }

    protected override void Update()
    {
    }
}
