using System.Collections.Generic;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// A queue of modal alerts and notifications. The first one is shown by OnGui with its buttons;
/// while it is up, the other menu buttons take no clicks. Update counts down the notifications that
/// hide by themselves and takes the keys: Escape or Backspace cancels, Enter confirms, the arrows
/// move the highlight.
/// </summary>
public static class AlertHelper
{
    private const float DefaultShowingTime = 3f;

    private static readonly List<Alert> alerts = new List<Alert>();

    private static int keyTakenFrame = -1;

    public static bool IsActive
    {
        get { return alerts.Count > 0; }
    }

    /// <summary>
    /// Whether the alert that is up wants bigger hit areas for its buttons.
    /// </summary>
    public static bool NeedToExtendButtonRegion
    {
        get { return IsActive && alerts[0].NeedToExtendButtonRegion; }
    }

    /// <summary>
    /// Whether Update has answered a key in this frame, which a field under the alert must not
    /// take again.
    /// </summary>
    internal static bool HasTakenKeyThisFrame
    {
        get { return keyTakenFrame == Time.frameCount; }
    }

    /// <summary>
    /// With a toggle field, the OK handler gets parametersOk followed by the toggle's state.
    /// </summary>
    public static void AddAlert(
        string title,
        string message,
        bool yesNoButNotOkCancel,
        Delegates.DelegateWithManyParameters onOkClick,
        object[] parametersOk = null,
        Delegates.DelegateWithManyParameters onCancelClick = null,
        object[] parametersCancel = null,
        bool hideAutomatically = false,
        float showingTime = 0f,
        bool drawCancelButton = true,
        bool needToExtendButtonRegion = false,
        bool needToHighlightButton = false,
        bool isOkButtonSelected = false,
        bool needToDrawBackground = true,
        bool hasToggleField = false,
        string toggleFieldText = "")
    {
        alerts.Add(new Alert
        {
            Title = title,
            Message = message,
            YesNoButNotOkCancel = yesNoButNotOkCancel,
            OnOkClick = onOkClick,
            ParametersOk = parametersOk,
            OnCancelClick = onCancelClick,
            ParametersCancel = parametersCancel,
            HideAutomatically = hideAutomatically,
            TimeLeft = showingTime > 0 ? showingTime : DefaultShowingTime,
            DrawCancelButton = drawCancelButton,
            NeedToExtendButtonRegion = needToExtendButtonRegion,
            NeedToHighlightButton = needToHighlightButton,
            IsOkButtonSelected = isOkButtonSelected,
            NeedToDrawBackground = needToDrawBackground,
            HasToggleField = hasToggleField,
            ToggleFieldText = toggleFieldText
        });
    }

    /// <summary>
    /// The second button runs neutralAction; textTimer, when given, is shown under the message; a
    /// tap outside the window closes it and runs backgroundCallback.
    /// </summary>
    public static void AddAlert(
        string title,
        string message,
        bool yesNoButNotOkCancel,
        Delegates.DelegateWithManyParameters onOkClick,
        Delegates.DelegateWithManyParameters neutralAction,
        string textTimer,
        Delegates.DelegateWithoutParameters backgroundCallback)
    {
        AddAlert(title, string.IsNullOrEmpty(textTimer) ? message : message + "\n" + textTimer, yesNoButNotOkCancel, onOkClick, null, neutralAction);
        alerts[alerts.Count - 1].BackgroundCallback = backgroundCallback;
    }

    /// <summary>
    /// A message with an OK button only.
    /// </summary>
    public static void AddAlertWindow(string title, string message, Delegates.DelegateWithManyParameters onOkClick, object[] parametersOk)
    {
        AddAlert(title, message, false, onOkClick, parametersOk, null, null, false, 0f, false);
    }

    /// <summary>
    /// A notification is dropped while the same text is already queued, unless told otherwise.
    /// </summary>
    public static void AddNotification(string message, bool hideAutomatically = false, float showingTime = 0f, bool skipIfAlreadyAdded = true)
    {
        if (skipIfAlreadyAdded && alerts.Exists(alert => alert.Message == message))
        {
            return;
        }

        AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), message, false, null, null, null, null, hideAutomatically, showingTime, false);
    }

    /// <summary>
    /// Closes the alert that is up without running its handlers; it can itself be an alert's
    /// handler.
    /// </summary>
    public static void Hide(params object[] objects)
    {
        if (IsActive)
        {
            alerts.RemoveAt(0);
        }
    }

    public static void OnGui()
    {
        if (!IsActive)
        {
            return;
        }

        Alert alert = alerts[0];
        object[] parameters = { alert };

        if (alert.NeedToDrawBackground)
        {
            GuiMenuCommon.Draw.DrawLoadingScreen(0.5f, 0f);
        }

        GuiMenuCommon.Draw.DrawConfirmation(
            OnOkClick,
            parameters,
            OnCancelClick,
            parameters,
            alert.Title,
            alert.Message,
            alert.YesNoButNotOkCancel,
            alert.DrawCancelButton,
            null,
            null,
            alert.NeedToHighlightButton,
            alert.IsOkButtonSelected);

        if (alert.HasToggleField)
        {
            DrawToggleField(alert);
        }

        // Drawn last so the window's own buttons take their clicks first.
        if (alert.BackgroundCallback != null && alerts.Count > 0 && alerts[0] == alert)
        {
            Rect screenRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 640);
            ButtonHelper.Button(screenRect, OnBackgroundClick, parameters, attachAudioToClickEvent: false, createButtonAnyway: true);
        }
    }

    public static void Update()
    {
        if (!IsActive)
        {
            return;
        }

        Alert alert = alerts[0];
        if (alert.HideAutomatically)
        {
            alert.TimeLeft -= Time.unscaledDeltaTime;
            if (alert.TimeLeft <= 0)
            {
                alerts.Remove(alert);
                return;
            }
        }

        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Backspace))
        {
            // A window with one button has nothing to cancel: the key confirms it.
            keyTakenFrame = Time.frameCount;
            Close(alert, !alert.DrawCancelButton);
        }
        else if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
        {
            keyTakenFrame = Time.frameCount;
            Close(alert, !alert.DrawCancelButton || !alert.NeedToHighlightButton || alert.IsOkButtonSelected);
        }
        else if (alert.NeedToHighlightButton && alert.DrawCancelButton && (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow)))
        {
            alert.IsOkButtonSelected = !alert.IsOkButtonSelected;
        }
    }

    private static void DrawToggleField(Alert alert)
    {
        const int left = 150;
        const int top = 335;

        Texture checkBox = GetMenuTexture(alert.ToggleValue ? "GUI/Textures/Menu3/MenuCheckBoxSelected" : "GUI/Textures/Menu3/MenuCheckBoxUnselected");
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, checkBox.width, checkBox.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        GUI.DrawTexture(rect, checkBox);

        FontHelper.SetFontSize(FontSize.Pt24);
        GUIStyle style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        style.alignment = TextAnchor.MiddleLeft;
        Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + checkBox.width + 8, top, 250, checkBox.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        LabelHelper.GuiLabel(labelRect, alert.ToggleFieldText, style);

        Rect clickRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, checkBox.width + 258, checkBox.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        ButtonHelper.Button(clickRect, OnToggleClick, new object[] { alert }, createButtonAnyway: true);
    }

    private static Texture GetMenuTexture(string path)
    {
        Texture texture = GuiMenuManager.Instance != null ? GuiMenuManager.Instance.MainMenuTextures[path] : null;
        return texture ?? (Texture)Resources.Load(path, typeof(Texture));
    }

    private static void OnOkClick(object[] objects)
    {
        Close((Alert)objects[0], true);
    }

    private static void OnCancelClick(object[] objects)
    {
        Close((Alert)objects[0], false);
    }

    private static void OnToggleClick(object[] objects)
    {
        var alert = (Alert)objects[0];
        alert.ToggleValue = !alert.ToggleValue;
    }

    private static void OnBackgroundClick(object[] objects)
    {
        var alert = (Alert)objects[0];
        alerts.Remove(alert);
        alert.BackgroundCallback();
    }

    /// <summary>
    /// The handler runs before the alert leaves the queue, so a handler that calls Hide closes this
    /// alert and not the next one.
    /// </summary>
    private static void Close(Alert alert, bool isOk)
    {
        try
        {
            if (isOk)
            {
                if (alert.OnOkClick != null)
                {
                    alert.OnOkClick(alert.HasToggleField ? AppendToggleValue(alert) : alert.ParametersOk);
                }
            }
            else if (alert.OnCancelClick != null)
            {
                alert.OnCancelClick(alert.ParametersCancel);
            }
        }
        finally
        {
            alerts.Remove(alert);
        }
    }

    private static object[] AppendToggleValue(Alert alert)
    {
        var parameters = new List<object>();
        if (alert.ParametersOk != null)
        {
            parameters.AddRange(alert.ParametersOk);
        }

        parameters.Add(alert.ToggleValue);
        return parameters.ToArray();
    }

    private class Alert
    {
        public string Title;
        public string Message;
        public bool YesNoButNotOkCancel;
        public Delegates.DelegateWithManyParameters OnOkClick;
        public object[] ParametersOk;
        public Delegates.DelegateWithManyParameters OnCancelClick;
        public object[] ParametersCancel;
        public bool HideAutomatically;
        public float TimeLeft;
        public bool DrawCancelButton;
        public bool NeedToExtendButtonRegion;
        public bool NeedToHighlightButton;
        public bool IsOkButtonSelected;
        public bool NeedToDrawBackground;
        public bool HasToggleField;
        public string ToggleFieldText;
        public bool ToggleValue;
        public Delegates.DelegateWithoutParameters BackgroundCallback;
    }
}
