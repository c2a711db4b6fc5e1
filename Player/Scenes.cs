using System;
using UnityEngine;
using UnityEngine.Internal;

namespace Player
{
    // The scenes and prefabs that Unity would load from the project's assets: each a list of components.
    // Components are named, so that a class not yet in the build is skipped instead of breaking the start.
    public static class Scenes
    {
        public const string Menu = "Menu";

        public static void Register()
        {
            Engine.RegisterScene(Menu, () =>
            {
                Add(new GameObject("CommonGameObject"), "CommonGameObject", "CommonGuiObject");
                var camera = new GameObject("Main Camera");
                camera.tag = "MainCamera";
                camera.AddComponent<Camera>();
                Add(new GameObject("GuiMenuManager"), "GuiMenuManager");
            });
        }

        public static GameObject Add(GameObject gameObject, params string[] components)
        {
            foreach (var name in components)
            {
                var type = GameType(name);
                if (type != null)
                {
                    gameObject.AddComponent(type);
                }
                else
                {
                    Console.Error.WriteLine("(not in the build yet: " + name + ")");
                }
            }
            return gameObject;
        }

        public static Type GameType(string name)
        {
            return Type.GetType(name + ", Game");
        }
    }
}
