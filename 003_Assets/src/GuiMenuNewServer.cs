/*
 * Collects the settings of a new personal server and hands them on. Awake brings the stored
 * Options (map, game type, player count) back into the ranges the form offers and loads the name.
 * OnGui redraws the form each frame, and each slider writes its value straight back into Options.
 * Create cleans the name and calls GuiMenuCommon.CreateNewServer. The map list is rebuilt from the
 * Level enum on each use, and the one static MapSlider keeps its scroll state across every caller
 * of DrawMapSlider until ResetSliderPosition.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

/// <summary>
/// The form of a new personal server: its name, map, game type, length and number of players.
/// Create opens the server on the game server and enters its match on the chosen map. The map
/// slider is also the game center's, for a game with friends.
/// </summary>
public static class GuiMenuNewServer
{
    /// <summary>
    /// Passed as the last two arguments of every CreateScaledRect of the form outside the map
    /// slider's cells.
    /// </summary>
    private const int LeftNotScaleFrom = 480;
    private const int TopNotScaleFrom = 320;
    private const int ContentLeft = 140;
    private const int NameTop = 105;
    private const int MapTop = 160;
    private const int SlidersTop = 400;
    private const int SecondSliderLeft = 480;
    private const int NameMaxLength = 20;

    /// <summary>
    /// The narrow width is used when a caller passes isNarrow.
    /// </summary>
    private const int MapSliderWidth = 680;
    private const int NarrowMapSliderWidth = 496;
    /// <summary>
    /// Each cell centres a 150 icon in 165, leaving (165 - 150) / 2 = 7 on each side. The 190
    /// height leaves 190 - 150 - 5 = 35 for the short name under the icon.
    /// </summary>
    private const int MapCellWidth = 165;
    private const int MapIconSize = 150;
    private const int MapCellHeight = 190;
    private const int MapCaptionHeight = 45;

    /// <summary>
    /// Game length bounds in seconds: 180 is 3:00 and 600 is 10:00.
    /// </summary>
    private const float MinGameTime = 180f;
    private const float MaxGameTime = 600f;

    /// <summary>
    /// A single instance shared by this form and any other page that calls DrawMapSlider, so its
    /// scroll position carries over between them.
    /// </summary>
    private static readonly GuiMenuSlider MapSlider = new GuiMenuSlider();

    /// <summary>
    /// Holds the edited text between frames; Options.NewServerName is written only on Create.
    /// </summary>
    private static string serverName = string.Empty;

    /// <summary>
    /// The maps a server can be played on: those with a name.
    /// </summary>
    private static Level[] Maps
    {
        // Rebuilt on every access, so Awake builds it twice and DrawMapSlider builds it once a
        // frame. The order follows Enum.GetValues, ascending by the enum's underlying values.
        get
        {
            var maps = new List<Level>();
            foreach (Level level in Enum.GetValues(typeof(Level)))
            {
                if (!string.IsNullOrEmpty(LevelHelper.GetFullNameOfMap(level)))
                {
                    maps.Add(level);
                }
            }

            return maps.ToArray();
        }
    }

    /// <summary>
    /// The form starts from the last server's settings, with a map and the pilot's name when
    /// there are none.
    /// </summary>
    public static void Awake()
    {
        ResetSliderPosition();

        // A stored level that has no map name, and so is not in Maps, is replaced by the first
        // named map.
        if (Array.IndexOf(Maps, Options.SelectedLevel) < 0)
        {
            Options.SelectedLevel = Maps[0];
        }

        // Only the two types the game type slider can show are kept. Any other stored type becomes
        // DeathMatch, which the slider shows at position 0.
        if (Options.GameType != GameType.DeathMatch && Options.GameType != GameType.FreeForAllMode)
        {
            Options.GameType = GameType.DeathMatch;
        }

        // For example, a stored 0 becomes 1, and a value above MaxPlayersWithoutServer drops to
        // that maximum.
        Options.MaxPlayersWithoutServerCurrent = Mathf.Clamp(Options.MaxPlayersWithoutServerCurrent, 1, Options.MaxPlayersWithoutServer);
        // An empty stored name falls back to the pilot's name, so the field never opens blank.
        serverName = string.IsNullOrEmpty(Options.NewServerName) ? Profile.Pilot.Name : Options.NewServerName;
    }

    public static void Back()
    {
        GuiMenuCommon.Click.OnBackClick(null);
    }

    public static void OnGui()
    {
        GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), Back, true);
        GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(LocalizationKey.NewServer));
        GuiMenuCommon.Draw.DrawMainWindow(LocalizationManager.ToLocalizedString(LocalizationKey.ServerInfo).ToUpper());

        DrawName();
        // The full-width slider, with its caption.
        DrawMapSlider(ContentLeft, MapTop, true, false);
        DrawGameTypeSlider();
        DrawGameTimeSlider();
        DrawPlayersSlider();

        // The server can only be asked for once the game server's lobby is reached.
        bool canCreate = NetworkManager.CanJoinMultiplayer;
        if (!canCreate)
        {
            DrawNote(LocalizationManager.ToLocalizedString(LocalizationKey.ConnectingToGamingArea));
        }

        GuiMenuCommon.Draw.DrawRightButtonOnMainWindow(OnCreateClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Create), canCreate);
    }

    public static void Update()
    {
        MapSlider.Update();
    }

    public static void ResetSliderPosition()
    {
        MapSlider.Reset();
    }

    /// <summary>
    /// The maps side by side, the chosen one framed; a click chooses Options.SelectedLevel. With
    /// its caption the slider names the map chosen above the icons; a narrow one fits the game
    /// center's page.
    /// </summary>
    public static void DrawMapSlider(int left, int top, bool isCaptionDrawn, bool isNarrow)
    {
        if (isCaptionDrawn)
        {
            FontHelper.SetFontSize(FontSize.Pt36);
            GUIStyle style = StyleHelper.LabelStyle;
            style.alignment = TextAnchor.UpperLeft;
            style.normal.textColor = ColorHelper.OrangeColor;
            string caption = LocalizationManager.ToLocalizedString(LocalizationKey.Map);
            // "Map" is drawn in orange at left + 5. The chosen map's name follows in white at left
            // + 15 plus the caption's width, leaving a 10 gap. The icons then start 45 lower.
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 5, top, 300, MapCaptionHeight, LeftNotScaleFrom, TopNotScaleFrom);
            LabelHelper.GuiLabel(rect, caption, style);

            style.normal.textColor = ColorHelper.AlmostWhiteColor;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 15 + StyleHelper.GetStringWidth(caption, style), top, 400, MapCaptionHeight, LeftNotScaleFrom, TopNotScaleFrom);
            LabelHelper.GuiLabel(rect, LevelHelper.GetFullNameOfMap(Options.SelectedLevel), style);
            top += MapCaptionHeight;
        }

        Level[] maps = Maps;
        int width = isNarrow ? NarrowMapSliderWidth : MapSliderWidth;
        // The content is maps.Length * 165 wide. For example, 5 maps make 825, which is wider than
        // the 680 window.
        MapSlider.BeginSlider(left, top, width, MapCellHeight, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, maps.Length * MapCellWidth, MapCellHeight,
            GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition);

        Texture frame = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCornersBold"];
        GUIStyle nameStyle = StyleHelper.LabelStyle;
        for (int i = 0; i < maps.Length; i++)
        {
            Level map = maps[i];
            int cellLeft = i * MapCellWidth;
            // Rects inside the slider use content coordinates with zero scale origins, so cell i
            // starts at i * 165.
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, cellLeft + (MapCellWidth - MapIconSize) / 2, 0, MapIconSize, MapIconSize, 0, 0);
            GUI.DrawTexture(rect, LevelHelper.GetSmallTextureOfMap(map));
            if (map == Options.SelectedLevel)
            {
                GUI.DrawTexture(rect, frame);
            }

            // The map travels in the parameter array and OnMapClick reads it back. The slider's
            // visible rect and scroll position are passed along with it.
            ButtonHelper.Button(rect, OnMapClick, new object[] { map }, MapSlider.VisibleRect, MapSlider.ScrollPosition);

            FontHelper.SetFontSize(FontSize.Pt24);
            nameStyle.alignment = TextAnchor.MiddleCenter;
            // The chosen map's short name is orange, matching its frame.
            nameStyle.normal.textColor = map == Options.SelectedLevel ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, cellLeft, MapIconSize + 5, MapCellWidth, MapCellHeight - MapIconSize - 5, 0, 0);
            LabelHelper.GuiLabel(rect, LevelHelper.GetShortNameOfMap(map), nameStyle);
        }

        MapSlider.EndSlider();
    }

    /// <summary>
    /// Typed on a desktop; on a mobile a tap opens the keyboard.
    /// </summary>
    private static void DrawName()
    {
        FontHelper.SetFontSize(FontSize.Pt36);
        GUIStyle style = StyleHelper.LabelStyle;
        style.alignment = TextAnchor.MiddleLeft;
        style.normal.textColor = ColorHelper.OrangeColor;
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, ContentLeft + 5, NameTop, 260, 45, LeftNotScaleFrom, TopNotScaleFrom);
        LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.ServerName), style);

        Texture box = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTextBox"];
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, ContentLeft + 270, NameTop, 400, 45, LeftNotScaleFrom, TopNotScaleFrom);
        GUI.DrawTexture(rect, box);

        FontHelper.SetFontSize(FontSize.Pt30);
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        // On a mobile OS the field is a label with a tap button, and the keyboard helper edits
        // serverName by ref. On a desktop, GUI.TextField edits it directly with the 20-character
        // limit.
        if (Version.IsMobileOs)
        {
            LabelHelper.GuiLabel(rect, serverName, style);
            ButtonHelper.Button(rect, OnNameClick);
            IphoneKeyboardHelper.DrawIphoneKeyboard(ref serverName, LocalizationManager.ToLocalizedString(LocalizationKey.ServerName), NameMaxLength);
        }
        else
        {
            serverName = GUI.TextField(rect, serverName, NameMaxLength, style);
        }

        // Runs every frame with the same 20-character limit, whichever input path wrote the text.
        serverName = StringHelper.ProcessString(serverName, false, NameMaxLength);
    }

    /// <summary>
    /// Two stops: the team game, and the deathmatch where everyone fights everyone.
    /// </summary>
    private static void DrawGameTypeSlider()
    {
        bool isFreeForAll = Options.GameType == GameType.FreeForAllMode;
        // The stored type maps to an end of the 0 to 1 track. After the drag, 0.5 or more means
        // FreeForAllMode; for example, a drag to 0.6 switches it.
        float position = isFreeForAll ? 1f : 0f;
        GuiMenuCommon.Draw.DrawSlider(ContentLeft, SlidersTop, LocalizationManager.ToLocalizedString(LocalizationKey.GameType),
            LocalizationManager.ToLocalizedString(isFreeForAll ? LocalizationKey.DeathMatch : LocalizationKey.TeamGame), ref position, 0f, 1f);
        Options.GameType = position >= 0.5f ? GameType.FreeForAllMode : GameType.DeathMatch;
    }

    /// <summary>
    /// From 3 to 10 minutes, in steps of 30 seconds.
    /// </summary>
    private static void DrawGameTimeSlider()
    {
        // Time before this frame's drag, for the label. For example, 250 reads 4:10.
        float position = Mathf.Clamp(Options.GameTime, MinGameTime, MaxGameTime);
        int minutes = (int)position / 60;
        int seconds = (int)position - minutes * 60;
        GuiMenuCommon.Draw.DrawSlider(SecondSliderLeft, SlidersTop, LocalizationManager.ToLocalizedString(LocalizationKey.Time),
            minutes + ":" + seconds.ToString("D2"), ref position, MinGameTime, MaxGameTime);
        // Integer division snaps down to 30 seconds. For example, a drag to 437.8 gives 437 / 30 =
        // 14, and 14 * 30 = 420, or 7:00.
        Options.GameTime = (int)position / 30 * 30;
    }

    /// <summary>
    /// The players the server takes besides its owner.
    /// </summary>
    private static void DrawPlayersSlider()
    {
        float position = Options.MaxPlayersWithoutServerCurrent;
        GuiMenuCommon.Draw.DrawSlider(ContentLeft, SlidersTop + 80, LocalizationManager.ToLocalizedString(LocalizationKey.Players),
            Options.MaxPlayersWithoutServerCurrent.ToString(), ref position, 1f, Options.MaxPlayersWithoutServer);
        // Rounded to whole players, then clamped. For example, 3.6 becomes 4.
        Options.MaxPlayersWithoutServerCurrent = Mathf.Clamp(Mathf.RoundToInt(position), 1, Options.MaxPlayersWithoutServer);
    }

    private static void DrawNote(string text)
    {
        FontHelper.SetFontSize(FontSize.Pt24);
        GUIStyle style = StyleHelper.LabelStyle;
        style.alignment = TextAnchor.MiddleRight;
        style.normal.textColor = ColorHelper.LightGreyColor;
        // The right column under the time slider, level with the players slider.
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, SecondSliderLeft, SlidersTop + 80, 340, 80, LeftNotScaleFrom, TopNotScaleFrom);
        LabelHelper.GuiLabel(rect, text, style);
    }

    private static void OnMapClick(object[] parameters)
    {
        // The Level boxed into the button's parameters by DrawMapSlider.
        Options.SelectedLevel = (Level)parameters[0];
    }

    private static void OnNameClick()
    {
        IphoneKeyboardHelper.ShowKeyboard(null);
    }

    /// <summary>
    /// A server without a name takes the pilot's.
    /// </summary>
    private static void OnCreateClick(object[] parameters)
    {
        // Cleaned again, this time with the flag set. A name that comes out empty falls back to
        // the pilot's.
        string name = StringHelper.ProcessString(serverName, true, NameMaxLength);
        Options.NewServerName = string.IsNullOrEmpty(name) ? Profile.Pilot.Name : name;
        GuiMenuCommon.CreateNewServer();
    }
}
