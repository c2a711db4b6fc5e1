using UnityEngine;
using Assets.Scripts.Localization;
/// <summary>
/// This is the Gui loading bar that will be displayed while content is getting fetched.
/// </summary>
public class GuiTournamentLoading : MonoBehaviour
{
    /// <summary>
    /// Another way to find the control for hiding and showing. Downside it can be prone to errors on
    /// more complex structures. But works great in most scenarios.
    /// </summary>
    private UIPanel panel;

    /// <summary>
    /// This is the safe guard. If the tournament plugin is not able to get the content from the server for
    /// whatever reason, then we need to be able to close the loading bar and the tournament plugin itself.
    /// </summary>
    private float timeoutTimer;

    public static GuiTournamentLoading Instance
    {
        get;
        private set;
    }

    /// <summary>
    /// This will be called when the loading bar is instantiated
    /// </summary>
    protected void Awake()
    {
        //Make this a singleton.
        if (null == Instance)
        {
            // Only the first instance becomes Instance; later copies still run Awake and act on
            // that first instance's panel.
            Instance = this;
        }

        //Get the panel object.
        Instance.panel = GetComponent<UIPanel>();

        //Hide first.
        Instance.Hide();
    }

    /// <summary>
    /// Shows the loading bar.
    /// </summary>
    public void Show()
    {
        //A safe guard. We cannot allow the loading bar to stay forever.
        //If a timer goes off in the Update(), force a cleanup and close all plugins.
        UILabel loadingLabel = transform.FindChild("Anchor").FindChild("Label Loading").GetComponent<UILabel>();
        // Localized on every Show, so the text follows the current language.
        GuiTournamentLocalizer.LocalizeLabel(loadingLabel, LocalizationKey.Loading);

        // Z of -50 brings the panel in front, and Hide pushes it back to 50.
        Instance.panel.transform.localPosition = new Vector3(0,0,-50);
        Instance.panel.enabled = true;
        // Thirty seconds from the latest Show; calling Show again restarts the count.
        Instance.timeoutTimer = 30;
    }

    /// <summary>
    /// Hides the loading bar.
    /// </summary>
    public void Hide()
    {
        Instance.panel.transform.localPosition = new Vector3(0, 0, 50);
        Instance.panel.enabled = false;
    }

    protected void Update()
    {
        if (null != Instance)
        {
            if (Instance.panel.enabled)
            {
                // Unscaled time keeps the timeout running even when Time.timeScale is zero, such
                // as while the game is paused.
                Instance.timeoutTimer -= Time.unscaledDeltaTime;

                if (Instance.timeoutTimer <= 0)
                {
                    Hide();
                    // The timeout also closes the tournament screen, so a failed fetch cannot
                    // leave it stuck behind the overlay.
                    GuiTournamentMain.Hide();
                }
            }
        }
    }
}
