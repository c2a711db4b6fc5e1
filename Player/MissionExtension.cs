using UnityEngine;
using UnityEngine.Internal;

namespace Player
{
    // The scripted missions' prefabs. MissionManagerMain instantiates MExtension/MMISSIONEXTENSION: the mission
    // manager with the libraries (MGameObjects) from which a script's units are made, by side, type and number
    // ("Vehicle1" of the enemy side is RUS_VEHICLES[0]); a script's base is Prefabs/MTent. Every library is set,
    // an empty one where no script names that type.
    public static class MissionExtension
    {
        private const string Manager = "Assets.Scripts.MManager.MMissionManager";
        private const string Libraries = "Assets.Scripts.MManager.MGameObjects";

        public static void Register()
        {
            Engine.RegisterPrefab("MExtension/MMISSIONEXTENSION", Extension);
            Engine.RegisterPrefab("Prefabs/MTent", () => Unit("MTent", "CustomMainTargetObject", false));
        }

        private static GameObject Extension()
        {
            var extension = Scenes.Add(new GameObject("MMISSIONEXTENSION"), Manager, Libraries);
            var none = new GameObject[0];
            foreach (var library in new[] { "RUS_TANKS", "RUS_VERTIBIRDS", "USA_TANKS", "USA_VERTIBIRDS", "NEUTRAL_VEHICLES", "NEUTRAL_AIRCRAFTS", "NEUTRAL_CINEMA" })
            {
                Scenes.Set(extension, Libraries, library, none);
            }
            // The vehicles are air defence (a gun or a rocket launcher); the ships and the submarine carry none.
            Scenes.Set(extension, Libraries, "RUS_VEHICLES", new[] { Unit("pvo rus", "CustomPvoRocketObject", true) });
            Scenes.Set(extension, Libraries, "USA_VEHICLES", new[] { Unit("pvo usa", "CustomPvoRocketObject", true) });
            Scenes.Set(extension, Libraries, "RUS_SEACRAFTS", new[] { Unit("boat rus", "SimpleShipObject", true) });
            Scenes.Set(extension, Libraries, "USA_SEACRAFTS", new[] { Unit("boat usa", "SimpleShipObject", true) });
            Scenes.Set(extension, Libraries, "RUS_SUBMARINES", new[] { Unit("submarine rus", "SimpleShipObject", true) });
            Scenes.Set(extension, Libraries, "USA_SUBMARINES", new[] { Unit("submarine usa", "SimpleShipObject", true) });
            Scenes.Set(extension, Libraries, "NEUTRAL_SPECIAL", new[] { Parachute() });
            return extension;
        }

        // A mission unit: its mission object, the body that the movers drive, and the "collider" child that hits
        // look up and ships keep in place.
        private static GameObject Unit(string name, string component, bool body)
        {
            var unit = Scenes.Add(new GameObject(name), component);
            if (body)
            {
                unit.AddComponent<Rigidbody>();
            }
            var collider = new GameObject("collider");
            collider.transform.parent = unit.transform;
            collider.AddComponent<BoxCollider>().size = new Vector3(20f, 10f, 20f);
            return unit;
        }

        // A load coming down by parachute: the actor's holder drops its units where the "Crate" lands.
        private static GameObject Parachute()
        {
            var parachute = new GameObject("parachute");
            parachute.layer = LayerMask.NameToLayer("Special");
            new GameObject("Crate").transform.parent = parachute.transform;
            return parachute;
        }
    }
}
