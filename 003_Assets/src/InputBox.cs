using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// A window with one text field and OK / Cancel buttons, used to enter names and messages. On
/// desktops the field is a GUI.TextField and Enter confirms; on mobiles the text comes from the
/// platform keyboard, which opens when the window first shows and on a tap on the field.
/// </summary>
public class InputBox
{
    private const string ControlName = "InputBoxTextField";
    private const int InputTop = 100;

    private readonly string caption;
    private readonly string hint;
    private readonly int maxLength;
    private readonly string okButtonName;
    private readonly Delegates.DelegateWithManyParameters onOkClick;
    private readonly object[] parametersOk;
    private readonly Delegates.DelegateWithManyParameters onCancelClick;
    private readonly object[] parametersCancel;
    private readonly bool numericOnlyKeyboard;

    private string text;
    private bool isShown;

    /// <summary>
    /// Without a cancel handler the window has no Cancel button, so a value must be entered.
    /// </summary>
    public InputBox(string text, string caption, string hint, int maxLength, string okButtonName, Delegates.DelegateWithManyParameters onOkClick, object[] parametersOk = null, Delegates.DelegateWithManyParameters onCancelClick = null, object[] parametersCancel = null, bool numericOnlyKeyboard = false)
    {
        this.text = text ?? string.Empty;
        this.caption = caption;
        this.hint = hint;
        this.maxLength = maxLength;
        this.okButtonName = okButtonName;
        this.onOkClick = onOkClick;
        this.parametersOk = parametersOk;
        this.onCancelClick = onCancelClick;
        this.parametersCancel = parametersCancel;
        this.numericOnlyKeyboard = numericOnlyKeyboard;
    }

    public string Text
    {
        get { return text; }
    }

    public void ClearText()
    {
        text = string.Empty;
    }

    public void HideKeyboard()
    {
        IphoneKeyboardHelper.HideKeyboard();
    }

    public void OnGui()
    {
        GuiMenuCommon.Draw.DrawMainWindowSmall(caption, false);

        if (Version.IsMobileOs)
        {
            DrawMobileField();
        }
        else
        {
            DrawDesktopField();
        }

        GuiMenuCommon.Draw.DrawRightButtonOnMainWindowSmall(OnOkClick, null, okButtonName);
        if (onCancelClick != null)
        {
            GuiMenuCommon.Draw.DrawRightLeftButtonOnAnyWindow(
                OnCancelClick,
                null,
                LocalizationManager.ToLocalizedString(LocalizationKey.Cancel),
                Consts.MainWindowSmallLeft,
                59,
                Consts.MainWindowSmallLeftNotScaleFrom,
                Consts.MainWindowSmallTopNotScaleFrom,
                Consts.MainWindowRightLeftCentralButtonLeftOffset,
                Consts.MainWindowSmallRightButtonTopOffset,
                TextAnchor.UpperCenter,
                false,
                true);
        }

        isShown = true;
    }

    private void DrawDesktopField()
    {
        string shownText = string.Empty;
        GuiMenuCommon.Draw.DrawBigInput(InputTop, hint, ref shownText, true);

        FontHelper.SetFontSize(FontSize.Pt36);
        GUIStyle style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        style.alignment = TextAnchor.UpperCenter;

        if (!isShown)
        {
            GUI.FocusControl(ControlName);
        }

        GUI.SetNextControlName(ControlName);
        text = GUI.TextField(GetFieldRect(), text, maxLength, style);
        text = StringHelper.ProcessString(text, false, maxLength);

        Event current = Event.current;
        if (current != null && current.type == EventType.KeyDown && (current.keyCode == KeyCode.Return || current.keyCode == KeyCode.KeypadEnter) && !AlertHelper.IsActive && !AlertHelper.HasTakenKeyThisFrame)
        {
            current.Use();
            OnOkClick(null);
        }
    }

    private void DrawMobileField()
    {
        // The keyboard opens by itself when the window first shows, except for the first pilot's
        // name on the profile screen, where the player is to read the screen first.
        if (!isShown && !(GuiMenuProfile.DontShowKeyboard && DialogsHelper.CurrentDialog == GameDialog.Profile))
        {
            IphoneKeyboardHelper.ShowKeyboard();
        }

        GuiMenuCommon.Draw.DrawBigInput(InputTop, hint, ref text, true, true);
        ButtonHelper.Button(GetFieldRect(), ShowKeyboard, null);

        if (IphoneKeyboardHelper.DrawIphoneKeyboard(ref text, hint, maxLength, numericOnlyKeyboard))
        {
            text = StringHelper.ProcessString(text, false, maxLength);
            OnOkClick(null);
        }
        else
        {
            text = StringHelper.ProcessString(text, false, maxLength);
        }
    }

    private static void ShowKeyboard(object[] objects)
    {
        IphoneKeyboardHelper.ShowKeyboard();
    }

    /// <summary>
    /// The value line of DrawBigInput: the input texture centred on the small window, 43 below the
    /// caption of the field.
    /// </summary>
    private static Rect GetFieldRect()
    {
        Texture window = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"];
        Texture input = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuBigInput"];
        int left = (window.width - input.width) / 2 + Consts.MainWindowSmallLeft;
        return RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, InputTop + 35 + 8 + 59, input.width, input.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
    }

    private void OnOkClick(object[] objects)
    {
        text = StringHelper.ProcessString(text, true, maxLength);
        HideKeyboard();
        if (onOkClick != null)
        {
            onOkClick(parametersOk);
        }
    }

    private void OnCancelClick(object[] objects)
    {
        HideKeyboard();
        onCancelClick(parametersCancel);
    }
}
