using System.Collections.Generic;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
    /// <summary>
    /// Layout offsets of the menu windows in the 960 x 640 reference screen. The NotScaleFrom
    /// values are the anchors around which a window keeps its proportions on other screens.
    /// </summary>
    public static class Consts
    {
        // The big window: 720 wide at (120, 63), anchored at the middle of the screen.
        public const int MainWindowLeftNotScaleFrom = 480;
        public const int MainWindowTopNotScaleFrom = 320;

        // The small window: 730 wide at (MainWindowSmallLeft, 59), anchored at its own middle.
        public const int MainWindowSmallLeft = 115;
        public const int MainWindowSmallLeftNotScaleFrom = 480;
        public const int MainWindowSmallTopNotScaleFrom = 280;

        // Buttons on the lower edge of the windows, from the window's left and top. The left slot
        // of the right-left pair sits as far left of the central one as the right button sits
        // right of it.
        public const int MainWindowRightButtonLeftOffset = 540;
        public const int MainWindowRightButtonTopOffset = 497;
        public const int MainWindowRightLeftCentralButtonLeftOffset = 370;
        public const int MainWindowRightLeftLeftButtonLeftOffset = 2 * MainWindowRightLeftCentralButtonLeftOffset - MainWindowRightButtonLeftOffset;
        public const int MainWindowLeftButtonLeftOffset = 10;
        public const int MainWindowSmallRightButtonLeftOffset = 545;
        public const int MainWindowSmallRightButtonTopOffset = 412;
        public const int MainWindowBottomButtonNameTopOffset = 8;

        // A profile row (also the body of a confirmation): lines and buttons from the row's corner.
        public const int ProfileItemFirstLineTopOffset = 12;
        public const int ProfileItemSecondLineTopOffset = 52;
        public const int ProfileItemFirstParameterLeftOffset = 20;
        public const int ProfileItemRightButtonLeftOffset = 480;
        public const int ProfileItemRightLeftButtonLeftOffset = 310;
        public const int ProfileScrollLeft = 130;

        public const int StatisticsItemSmallHeight = 60;

        // The slider of the bottom icons starts this far above the icons' row at 514.
        public const int CornersTopTouchSliderOffset = 10;

        /// <summary>
        /// Features marked "new" until the player has tried them: mission type names and "Skins". A
        /// value of 0 clears the mark.
        /// </summary>
        public static readonly Dictionary<string, int> NewFeaturesInGameDictionary = new Dictionary<string, int>
        {
            { "MissionDescriptionAttackHongKongParachutes", 1 },
            { "MissionDescriptionDefendHongKongBase", 1 },
            { "MissionDescriptionCaptureIndustrySubmarine", 1 },
            { "MissionDescriptionhoover", 1 },
            { "MissionDescriptiongreatIndustry_mission4", 1 },
            { "MissionDescriptionHongKong", 1 },
            { "Skins", 1 },
        };
    }
}
