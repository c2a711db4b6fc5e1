/*
 * Provides a single modal prompt with Yes and No buttons. ShowYesNo or ShowOk set the localized
 * texts and store the callbacks, then move the panel forward to z = -50 and enable it. A button
 * click hides the panel and then runs the stored callback, if any. Awake assigns Instance once and
 * wires the two buttons, and every method works through Instance.
 */
using UnityEngine;

public class GuiTournamentMessage : MonoBehaviour
{
	#region Delegates

	public delegate void MessageNoButtonFunction();
    public delegate void MessageYesButtonFunction();

	#endregion

	#region Fields

	private UILabel labelMessage;

    private MessageNoButtonFunction functionButtonNo;

    private MessageYesButtonFunction functionButtonYes;

    private UIPanel panel;

	#endregion

	#region Properties

    public static GuiTournamentMessage Instance { get; private set; }

	#endregion

    #region Methods

    /// <summary>
    /// The first component to wake becomes Instance. The panel and label lookups, the initial Hide
    /// and the button wiring run on each Awake, so the prompt starts hidden.
    /// </summary>
    private void Awake()
    {

        if (Instance == null)
        {
            Instance = this;
        }

        Instance.panel = GetComponent<UIPanel>();
        Instance.labelMessage = transform.FindChild("Anchor").FindChild("Label Message").GetComponent<UILabel>();
        Instance.Hide();
        var buttonYes = transform.FindChild("Anchor").FindChild("Button Yes").GetComponent<ButtonBehavior>();
        var buttonNo = transform.FindChild("Anchor").FindChild("Button No").GetComponent<ButtonBehavior>();
        buttonYes.ButtonClickEvent += OnYesButtonClick;
        buttonNo.ButtonClickEvent += OnNoButtonClick;
    }

	/// <summary>
	/// Hide runs before the callback, so a prompt opened from inside a callback stays shown.
	/// </summary>
	private static void OnNoButtonClick(object sender, System.EventArgs eventargs)
    {
        Instance.Hide();
		if(Instance.functionButtonNo != null)
		{
			Instance.functionButtonNo();
		}
        
    }
	
	/// <summary>
	/// Same order as the No handler: hide first, then run the Yes or Ok callback when one was
	/// given.
	/// </summary>
	private static void OnYesButtonClick(object sender, System.EventArgs eventargs)
    {
        Instance.Hide();
		if(Instance.functionButtonYes != null)
		{
			Instance.functionButtonYes();
		}
        
    }

    #endregion

    #region Public methods

    public void ShowYesNo(string message, MessageYesButtonFunction functionYes, MessageNoButtonFunction functionNo)
    {
        ShowButton(Instance.transform.FindChild("Anchor").FindChild("Button Yes"), Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Yes), true);
        ShowButton(Instance.transform.FindChild("Anchor").FindChild("Button No"), Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.No), true);
        GuiTournamentLocalizer.LocalizeLabel(Instance.labelMessage, message);
        Instance.functionButtonYes = functionYes;
        Instance.functionButtonNo = functionNo;
        Instance.panel.transform.localPosition = new Vector3(0, 0, -50);
        Instance.panel.enabled = true;
    }

    /// <summary>
    /// Relabels the Yes button as Ok and hides the No button; only the Yes callback is replaced.
    /// </summary>
    public void ShowOk(string message, MessageYesButtonFunction functionYes)
    {
        ShowButton(Instance.transform.FindChild("Anchor").FindChild("Button Yes"), Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.Ok), true);
        ShowButton(Instance.transform.FindChild("Anchor").FindChild("Button No"), string.Empty, false);
        GuiTournamentLocalizer.LocalizeLabel(Instance.labelMessage, message);
        Instance.functionButtonYes = functionYes;
        Instance.panel.transform.localPosition = new Vector3(0, 0, -50);
        Instance.panel.enabled = true;
    }

    /// <summary>
    /// Hidden means pushed back to z = 50 and disabled, the reverse of the show methods.
    /// </summary>
    public void Hide()
    {
        Instance.panel.transform.localPosition = new Vector3(0, 0, 50);
        Instance.panel.enabled = false;
    }

    /// <summary>
    /// Toggles the button's label, background and border together; the text is localized only when
    /// the button is shown.
    /// </summary>
    public void ShowButton(Transform button, string text, bool isShow = true)
    {
        button.FindChild("Label").gameObject.SetActive(isShow);
        button.FindChild("Background").gameObject.SetActive(isShow);
        button.FindChild("Border").gameObject.SetActive(isShow);
        if (isShow)
        {
            GuiTournamentLocalizer.LocalizeLabel(button.FindChild("Label").GetComponent<UILabel>(), text);
        }
    }

    #endregion
}
