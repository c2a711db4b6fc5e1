using System.Reflection;
using UnityEngine;
using UnityEngine.Internal;

namespace Player
{
    // The tournament screens of the menu scene: the NGUI root that GuiMenuMain.OnTournamentButtonClick shows over
    // the menu, and the prefabs its scripts load by path. Positions are NGUI pixels (origin at the screen centre,
    // y up); a widget's scale is its size, a label's its font size. The game's scripts are named, as in Scenes, so
    // that a class not yet in the build is skipped; the NGUI stand-ins are in the build.
    public static class TournamentRoot
    {
        private static readonly Color Dark = new Color(0.09f, 0.09f, 0.09f);

        // Tournaments (UIPanel, GuiTournamentMain, GuiTournamentUpdater, GuiTournamentLocalizer)
        //   Camera (disabled: GuiTournamentMain.Visible turns it on), Fonts/{Default, Unicode, Small} (UIFont)
        //   Panel Header (UIPanel): Background, Label Title, Button Home, Button History, Button Info (rules),
        //     Profile (GuiTournamentProfile: Profile Name, Silver, Gold, each with a Label)
        //   Status (GuiTournamentStatus: Label Status, Button Action)
        //   Panel Tournaments (UIPanel): Anchor Tournaments (the strip of "Tournament Info" cards), Paging
        //   Tournament View (GuiTournamentView): Anchor (UIPanel, UIAnchor)/View, Anchor Popup
        //   Panel Lobby (UIPanel): Anchor/Label Info
        //   Panel Loading (UIPanel, GuiTournamentLoading): Background, Anchor/Label Loading
        //   Panel Message (UIPanel, GuiTournamentMessage): Background, Anchor/{Label Message, Button Yes, Button No}
        //   Panel Block (UIPanel, GuiTournamentBlock): Background
        // A button is a UIButton with a BoxCollider and a ButtonBehavior, and children Background, Border, Label.
        public static GameObject BuildTournamentRoot()
        {
            RegisterPrefabs();

            // Built inactive, so that every script wakes once its children exist.
            var root = new GameObject("Tournaments");
            root.SetActive(false);
            var t = root.transform;
            root.AddComponent<UIPanel>();
            Child(t, "Camera", 0, 0).AddComponent<Camera>().enabled = false;
            var fonts = Child(t, "Fonts", 0, 0).transform;
            var defaultFont = Child(fonts, "Font Default", 0, 0).AddComponent<UIFont>();
            var unicodeFont = Child(fonts, "Font Arial Unicode", 0, 0).AddComponent<UIFont>();
            var smallFont = Child(fonts, "Font Small", 0, 0).AddComponent<UIFont>();

            var header = Child(t, "Panel Header", 0, 0);
            var headerPanel = header.AddComponent<UIPanel>();
            Sprite(header.transform, "Background", 0, 290, 960, 60, "Tournament Header", Dark);
            Label(header.transform, "Label Title", 0, 290, 28);
            var buttonHome = Button(header.transform, "Button Home", -390, 290, 150, 44);
            var buttonHistory = Button(header.transform, "Button History", 390, 290, 150, 44);
            var buttonInfo = Button(header.transform, "Button Info", 280, 290, 44, 44);
            buttonInfo.transform.FindChild("Label").GetComponent<UILabel>().text = "?";
            var profile = Child(header.transform, "Profile", 460, 250);
            foreach (var name in new[] { "Profile Name", "Silver", "Gold" })
            {
                Label(Child(profile.transform, name, 0, 0).transform, "Label", 0, 0, 18);
            }
            Add(profile, "GuiTournamentProfile");

            var status = Child(t, "Status", 0, -295);
            Sprite(status.transform, "Background", 0, 0, 960, 50, "Tournament Status", Dark);
            Label(status.transform, "Label Status", -120, 0, 20);
            Button(status.transform, "Button Action", 340, 0, 240, 40);
            var statusObject = Add(status, "GuiTournamentStatus");

            var tournaments = Child(t, "Panel Tournaments", 0, 0);
            var tournamentsPanel = tournaments.AddComponent<UIPanel>();
            var anchorTournaments = Child(tournaments.transform, "Anchor Tournaments", 0, 0).transform;
            var paging = Add(Child(tournaments.transform, "Paging", 0, -250), "GuiTournamentPaging");

            var view = Child(t, "Tournament View", 0, 0, 50);
            var viewAnchor = Child(view.transform, "Anchor", 0, 0);
            viewAnchor.AddComponent<UIPanel>().enabled = false;
            viewAnchor.AddComponent<UIAnchor>();
            Child(viewAnchor.transform, "View", 0, 0);
            Child(view.transform, "Anchor Popup", 0, 0);
            var tournamentView = Add(view, "GuiTournamentView");

            var lobby = Child(t, "Panel Lobby", 0, 0, 50);
            var lobbyPanel = lobby.AddComponent<UIPanel>();
            Label(Child(lobby.transform, "Anchor", 0, 0).transform, "Label Info", 0, 0, 24);

            var loading = Child(t, "Panel Loading", 0, 0, 50);
            loading.AddComponent<UIPanel>();
            Blocker(loading.transform, 0, -25, 960, 530, "Tournament Loading");
            Label(Child(loading.transform, "Anchor", 0, 0, -1).transform, "Label Loading", 0, 0, 28);
            Add(loading, "GuiTournamentLoading");

            var message = Child(t, "Panel Message", 0, 0, 50);
            message.AddComponent<UIPanel>();
            var messageAnchor = Child(message.transform, "Anchor", 0, 0).transform;
            Blocker(messageAnchor, 0, 0, 960, 640, "Tournament Message");
            Label(messageAnchor, "Label Message", 0, 50, 24).transform.localPosition = new Vector3(0, 50, -1);
            Button(messageAnchor, "Button Yes", -120, -60, 180, 48).transform.localPosition = new Vector3(-120, -60, -1);
            Button(messageAnchor, "Button No", 120, -60, 180, 48).transform.localPosition = new Vector3(120, -60, -1);
            Add(message, "GuiTournamentMessage");

            var block = Child(t, "Panel Block", 0, 0, -500);
            block.AddComponent<UIPanel>();
            Blocker(block.transform, 0, 0, 960, 640, "Tournament Block");
            Add(block, "GuiTournamentBlock");

            // The root's scripts come last, so that the others start first (scripts start in the order they
            // were added): GuiTournamentMain.Start disables the view, which then would not start before its
            // first use.
            var main = Add(root, "GuiTournamentMain");
            Add(root, "GuiTournamentUpdater");
            var localizer = Add(root, "GuiTournamentLocalizer");
            Set(localizer, "DefaultFont", defaultFont);
            Set(localizer, "ArialUnicode", unicodeFont);
            Set(localizer, "SmallFont", smallFont);
            Set(tournamentView, "TournamentMain", main);
            Set(main, "AnchorTournaments", anchorTournaments);
            Set(main, "ButtonHistory", buttonHistory.GetComponent<UIButton>());
            Set(main, "ButtonHome", buttonHome.GetComponent<UIButton>());
            Set(main, "ButtonTournamentInfo", Behaviour(buttonInfo));
            Set(main, "PagingTournaments", paging);
            Set(main, "PanelHeader", headerPanel);
            Set(main, "PanelLobby", lobbyPanel);
            Set(main, "PanelTournaments", tournamentsPanel);
            Set(main, "TournamentStatusObject", statusObject);
            Set(main, "TournamentView", tournamentView);

            root.SetActive(true);
            return root;
        }

        // The prefabs that the tournament scripts instantiate.
        public static void RegisterPrefabs()
        {
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Info", TournamentInfo);
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Sprite Paging", () =>
                Sprite(null, "Tournament Sprite Paging", 0, 0, 8, 8, "Paging Dot", Color.white).gameObject);
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Tree", TournamentTree);
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Game Icon Final", GameIcon);
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Players", TournamentPlayers);
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Players Backround", () =>
            {
                // Its user sets its scale to one: the sprite is a child.
                var background = new GameObject("Tournament Players Backround");
                Sprite(background.transform, "Background", 0, 0, 520, 290, "Tournament Players Background", Dark);
                return background;
            });
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Player Item", PlayerItem);
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Game Results", GameResults);
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Game Result Item", GameResultItem);
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Video", TournamentVideo);
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Video Rating", TournamentVideoRating);
            Engine.RegisterPrefab("GUI/Prefabs/Tournament Video Indicator", () =>
                Sprite(null, "Tournament Video Indicator", 0, 0, 34, 17, "Tournament Video Indicator", Color.white).gameObject);
        }

        // The replay's controls over a level (GuiTournamentVideo, made by MissionDescriptionVideo): its own UI
        // camera, the time, the seek slider and the play button at the bottom, the players' ratings at the top
        // left with the marker of the followed one, and the loading notice until a frame is read.
        private static GameObject TournamentVideo()
        {
            var video = new GameObject("Tournament Video");
            var t = video.transform;
            video.AddComponent<UIPanel>();
            Child(t, "Camera", 0, 0).AddComponent<Camera>();
            var play = Child(t, "Button Play", -440, -290);
            play.AddComponent<BoxCollider>().size = new Vector3(40, 40, 0);
            Sprite(play.transform, "Background", 0, 0, 40, 40, "Tournament Video Play", Color.white);
            var labelTime = Label(t, "Label Time", -375, -290, 20);
            var slider = Child(t, "Slider Time", 0, -290);
            slider.AddComponent<BoxCollider>().size = new Vector3(560, 20, 0);
            Sprite(slider.transform, "Background", 0, 0, 560, 8, "Tournament Video Slider", Color.white);
            var labelTimeLost = Label(t, "Label Time Lost", 375, -290, 20);
            var ratingPanel = Child(t, "Rating Panel", -470, 300).transform;
            var cameraIndicator = Sprite(ratingPanel, "Camera Indicator", 280, -25, 16, 16, "Tournament Video Camera", Color.white);
            var loading = Child(t, "Panel Loading", 0, 0, -1);
            var loadingPanel = loading.AddComponent<UIPanel>();
            Label(loading.transform, "Label Loading", 0, 0, 28).text = "Loading...";

            var gui = Add(video, "GuiTournamentVideo");
            Set(gui, "LabelTime", labelTime);
            Set(gui, "LabelTimeLost", labelTimeLost);
            Set(gui, "SliderTime", slider.AddComponent<UISlider>());
            Set(gui, "ButtonPlay", Add(play, "ButtonBehavior"));
            Set(gui, "RatingPanel", ratingPanel);
            Set(gui, "PlayerRatingObject", Resources.Load("GUI/Prefabs/Tournament Video Rating"));
            Set(gui, "PlayerRatingIndicator", Resources.Load("GUI/Prefabs/Tournament Video Indicator"));
            Set(gui, "CameraIndicatorTransform", cameraIndicator.transform);
            Set(gui, "PanelLoading", loadingPanel);
            return video;
        }

        // A player's row of the replay's ratings (GuiTournamentVideoRating): the bar, the nick; a click follows them.
        private static GameObject TournamentVideoRating()
        {
            var row = new GameObject("Tournament Video Rating");
            var t = row.transform;
            var bar = Child(t, "Rating", 130, -12).AddComponent<UIFilledSprite>();
            bar.spriteName = "Tournament Video Rating";
            bar.transform.localScale = new Vector3(260, 8, 1);
            Label(t, "Label Name", 130, 6, 16);
            var button = Child(t, "Button", 130, 0, -1);
            button.AddComponent<BoxCollider>().size = new Vector3(260, 40, 0);
            Add(button, "ButtonBehavior");
            Add(row, "GuiTournamentVideoRating");
            return row;
        }

        // A tournament's card (GuiTournamentViewInfo), a page of the strip; dragging it moves the strip.
        private static GameObject TournamentInfo()
        {
            var card = new GameObject("Tournament Info");
            var t = card.transform;
            card.AddComponent<UIDragObject>();
            card.AddComponent<BoxCollider>().size = new Vector3(640, 420, 0);
            Sprite(t, "Background", 0, 0, 640, 420, "Tournament Card", Dark);
            Label(t, "Label Name", 0, 170, 30);
            Label(t, "Label Status", 0, 125, 22);
            Label(t, "Label Registration Time", 0, 85, 20);
            Label(t, "Label Start Time", 0, 55, 20);
            Label(t, "Label Requirements", 0, 25, 20);
            Label(t, "Label Players", 0, -5, 20);
            Button(t, "Button Register", 0, -75, 260, 48).transform.localPosition = new Vector3(0, -75, -1);
            Button(t, "Button Players", -160, -150, 260, 48).transform.localPosition = new Vector3(-160, -150, -1);
            Button(t, "Button Tree", 160, -150, 260, 48).transform.localPosition = new Vector3(160, -150, -1);
            Add(card, "GuiTournamentViewInfo");
            return card;
        }

        // Rows of games, the final (Round 0) lowest; "Round 3" holds level 4 and "Round 5" level 5.
        private static GameObject TournamentTree()
        {
            var tree = new GameObject("Tournament Tree");
            var rows = new[] { "0", "1", "2", "3", "5" };
            for (var i = 0; i < rows.Length; i++)
            {
                var y = -170 + i * 85;
                Child(tree.transform, "Round " + rows[i], 0, y);
                Label(tree.transform, "Label Round " + rows[i], -410, y + 38, 16);
            }
            Add(tree, "GuiTournamentTree");
            return tree;
        }

        // A game of the tree (GuiTournamentGameIconSmall): its two players; a click opens its results.
        private static GameObject GameIcon()
        {
            var icon = new GameObject("Tournament Game Icon Final");
            var t = icon.transform;
            Sprite(t, "Sprite Border", 0, 0, 124, 54, "Tournament Game Border", Color.white, true).gameObject.AddComponent<TweenColor>().enabled = false;
            Label(t, "Label Name 1", 0, 11, 16).transform.localPosition = new Vector3(0, 11, -2);
            Label(t, "Label Name 2", 0, -11, 16).transform.localPosition = new Vector3(0, -11, -2);
            var button = Child(t, "Button", 0, 0, -1);
            button.AddComponent<BoxCollider>().size = new Vector3(120, 50, 0);
            button.AddComponent<UIButton>();
            button.AddComponent<UIDragObject>();
            Add(button, "ButtonBehavior");
            Add(icon, "GuiTournamentGameIconSmall");
            return icon;
        }

        // The list of players (GuiTournamentPlayers): pages of 3 columns by 10 rows under Items.
        private static GameObject TournamentPlayers()
        {
            var players = new GameObject("Tournament Players");
            Child(players.transform, "Items", -170, 130);
            var paging = Add(Child(players.transform, "Paging", 0, -160), "GuiTournamentPaging");
            var component = Add(players, "GuiTournamentPlayers");
            Set(component, "PagingPlayers", paging);
            return players;
        }

        // A player's cell (GuiToutnamentFacebookLink): name and avatar; a click on the avatar opens the page.
        private static GameObject PlayerItem()
        {
            var item = new GameObject("Tournament Player Item");
            var t = item.transform;
            var box = item.AddComponent<BoxCollider>();
            box.center = new Vector3(-70, 0, -1);
            box.size = new Vector3(22, 22, 0);
            Sprite(t, "Background", 0, 0, 166, 26, "Tournament Player Background", Dark).gameObject.AddComponent<UIDragObject>();
            Label(t, "Label Name", 10, 0, 16);
            var avatar = Child(t, "Avatar", -70, 0).AddComponent<UITexture>();
            avatar.transform.localScale = new Vector3(20, 20, 1);
            Set(Add(item, "GuiToutnamentFacebookLink"), "FacebookAvatar", avatar);
            return item;
        }

        // The results popup of a game (GuiTournamentViewGameResult); its background stops clicks to the tree.
        private static GameObject GameResults()
        {
            var popup = new GameObject("Tournament Game Results");
            var t = popup.transform;
            Blocker(t, 0, 0, 620, 420, "Tournament Game Results");
            Label(t, "Label Title", 0, 180, 26);
            Label(t, "Label Time", 0, 150, 18);
            Label(t, "Label Header Name", -120, 115, 16);
            Label(t, "Label Header Rating", 140, 115, 16);
            Child(t, "Items", 0, 80, -1);
            Add(popup, "GuiTournamentViewGameResult");
            return popup;
        }

        // A row of the results popup (GuiTournamentGameResultItem).
        private static GameObject GameResultItem()
        {
            var row = new GameObject("Tournament Game Result Item");
            var t = row.transform;
            var item = Add(row, "GuiTournamentGameResultItem");
            Set(item, "LabelPlace", Label(t, "Label Place", -270, 0, 16));
            var avatar = Child(t, "Avatar", -235, 0).AddComponent<UITexture>();
            avatar.transform.localScale = new Vector3(18, 18, 1);
            Set(item, "TextureAvatar", avatar);
            Set(item, "LabelName", Label(t, "Label Name", -120, 0, 16));
            Set(item, "SpriteRating", Sprite(t, "Sprite Rating", 140, 0, 80, 5, "Tournament Rating", Color.white));
            Set(item, "LabelFrags", Label(t, "Label Frags", 240, 0, 16));
            Set(item, "LabelDeath", Label(t, "Label Death", 280, 0, 16));
            var facebook = Child(t, "Button Facebook", -235, 0);
            facebook.AddComponent<BoxCollider>().size = new Vector3(20, 20, 0);
            Set(item, "ButtonFacebook", Add(facebook, "ButtonBehavior"));
            return row;
        }

        private static GameObject Child(Transform parent, string name, float x, float y, float z = 0)
        {
            var go = new GameObject(name);
            if (parent != null)
            {
                go.transform.SetParent(parent, false);
            }
            go.transform.localPosition = new Vector3(x, y, z);
            return go;
        }

        private static UILabel Label(Transform parent, string name, float x, float y, float size)
        {
            var label = Child(parent, name, x, y).AddComponent<UILabel>();
            label.transform.localScale = new Vector3(size, size, 1);
            return label;
        }

        private static UISprite Sprite(Transform parent, string name, float x, float y, float width, float height, string sprite, Color color, bool sliced = false)
        {
            var go = Child(parent, name, x, y);
            var widget = sliced ? go.AddComponent<UISlicedSprite>() : go.AddComponent<UISprite>();
            widget.spriteName = sprite;
            widget.color = color;
            go.transform.localScale = new Vector3(width, height, 1);
            return widget;
        }

        // A background that takes the clicks that fall on it, so that nothing behind it gets them.
        private static void Blocker(Transform parent, float x, float y, float width, float height, string sprite)
        {
            var background = Sprite(parent, "Background", x, y, width, height, sprite, Dark);
            background.gameObject.AddComponent<BoxCollider>().size = new Vector3(1, 1, 0);
        }

        private static GameObject Button(Transform parent, string name, float x, float y, float width, float height)
        {
            var button = Child(parent, name, x, y);
            button.AddComponent<BoxCollider>().size = new Vector3(width, height, 0);
            button.AddComponent<UIButton>();
            Add(button, "ButtonBehavior");
            Sprite(button.transform, "Background", 0, 0, width, height, "Tournament Button", new Color(0.2f, 0.2f, 0.2f), true);
            Child(button.transform, "Border", 0, 0);
            Label(button.transform, "Label", 0, 0, 20).transform.localPosition = new Vector3(0, 0, -1);
            return button;
        }

        private static Component Behaviour(GameObject button)
        {
            return button.GetComponent(Scenes.GameType("ButtonBehavior"));
        }

        private static Component Add(GameObject gameObject, string typeName)
        {
            return gameObject.AddComponent(Scenes.GameType(typeName));
        }

        // Sets a public field of a game script, named as the script names it.
        private static void Set(Component component, string member, object value)
        {
            component.GetType().GetField(member, BindingFlags.Public | BindingFlags.Instance).SetValue(component, value);
        }
    }
}
