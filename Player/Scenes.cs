using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Internal;

namespace Player
{
    // The scenes and prefabs that Unity would load from the project's assets: each a list of components.
    public static class Scenes
    {
        public const string Menu = "Menu";

        public static void Register()
        {
            ProjectSettings.Register();
            Engine.RegisterScene(Menu, BuildMenu);
            Prefabs.Register();
            Scenery.Register();
            foreach (var name in Enum.GetNames(GameType("Level")))
            {
                string sceneName = name;
                Engine.RegisterScene(sceneName, () => BuildLevel(sceneName));
            }
        }

        // The object kept across scenes (with the sounds' listener), the camera on its pivot, the menu router with its music, the store's receiver.
        // The kept object is made at the first load only: back from a level the menu finds it, with what the level
        // left there (the dialog to open), as it would be had it come from a start scene of its own.
        private static void BuildMenu()
        {
            if (!Engine.SceneObjects.Any(o => o.name == "CommonGameObject" && o.transform.parent == null))
            {
                var common = Add(new GameObject("CommonGameObject"), "CommonGameObject", "CommonGuiObject", "Assets.Scripts.AudioSources");
                Set(common, "CommonGameObject", "Skin", ScriptableObject.CreateInstance<GUISkin>());
                // The ear of the game's sounds (AudioManager adds its sources there); kept with CommonGameObject in the levels.
                var listener = new GameObject("AudioListenerObject");
                listener.AddComponent<AudioListener>();
                listener.transform.parent = common.transform;
                Set(common, "CommonGameObject", "AudioListenerObject", listener);
            }
            var pivot = new GameObject("CameraPivot");
            var camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.transform.parent = pivot.transform;
            var menu = Add(new GameObject("GuiMenuManager"), "GuiMenuManager");
            Set(menu, "GuiMenuManager", "CameraObject", pivot);
            // The menu music, played on awake and looped; its volume is the settings' music volume (Profile.ProfileData.MusicVolume).
            var music = menu.AddComponent<AudioSource>();
            music.clip = Resources.Load<AudioClip>("Music/MenuMusic");
            music.loop = true;
            Add(new GameObject("SamsungIAP"), "SamsungIAP");
            TournamentRoot.BuildTournamentRoot();
        }

        // A map: its camera, the level's singletons, the sides' respawn points (the other side's three, taken at random),
        // its ammunition pickups, the HUD and its scenery.
        private static void BuildLevel(string name)
        {
            var camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            // The HUD first: its Start makes the labels that the player's helicopter, made in GameContent.Start, fills.
            var gui = Add(new GameObject("GuiManager"), "GuiManager", "GuiMenuInGameManager");
            Set(gui, "GuiManager", "JoystickPrefab", Resources.Load("GUI/Prefabs/Joystick"));
            var content = Add(new GameObject("GameContent"), "GameContent", "MissionManager", "ProjectileFactory");
            var respawn = Add(new GameObject("RespawnManager"), "RespawnManager");
            new GameObject("Team1").transform.parent = respawn.transform;
            foreach (var point in new[] { new Vector3(200f, 100f, 200f), new Vector3(-400f, 100f, 100f), new Vector3(100f, 100f, -400f) })
            {
                var team2 = new GameObject("Team2");
                team2.transform.parent = respawn.transform;
                team2.transform.position = point;
            }
            Prefabs.BonusObjectManager("BonusObjectManager");
            var tutorialGui = Add(new GameObject("TutorialGui"), "MissionTutorialGui");
            Set(content, "GameContent", "TutorialGuiObject", tutorialGui);
            Scenery.Build(name);
        }

        public static GameObject Add(GameObject gameObject, params string[] components)
        {
            foreach (var name in components)
            {
                gameObject.AddComponent(GameType(name));
            }
            return gameObject;
        }

        // Sets a field of a component, as the scene's inspector would.
        public static void Set(GameObject gameObject, string component, string field, object value)
        {
            var type = GameType(component);
            type.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(gameObject.GetComponent(type), value);
        }

        public static Type GameType(string name)
        {
            return Type.GetType(name + ", Game");
        }
    }
}
